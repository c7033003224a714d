namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.CreateELMAEK
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.itzbund.de/ELAN/eKIST/01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.itzbund.de/ELAN/eKIST/01", IsNullable=false)]
    public partial class eKIST
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Meldung", typeof(meldungsType))]
        public object Item;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public versionType version;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("de")]
        public string sprache = "de";
    }
}
