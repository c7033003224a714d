namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.CreateELMAEK
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.itzbund.de/ELAN/01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.itzbund.de/ELAN/01", IsNullable=false)]
    public partial class ELMAEK
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ELMAKOM", typeof(ELMAKOM))]
        public object Item;

        /// <remarks/>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("n0", "http://www.itzbund.de/ELAN/01"),
                    new System.Xml.XmlQualifiedName("ek", "http://www.itzbund.de/ELAN/eKIST/01")});
    }
}
