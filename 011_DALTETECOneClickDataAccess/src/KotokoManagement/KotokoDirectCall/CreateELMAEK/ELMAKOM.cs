namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.CreateELMAEK
{
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.itzbund.de/ELAN/01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.itzbund.de/ELAN/01", IsNullable=false)]
    public partial class ELMAKOM
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ELMAKOMELMAHeader ELMAHeader;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ELMAKOMELMAVerfahren ELMAVerfahren;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ELMAKOMVersion = "1.0";
    }
}
