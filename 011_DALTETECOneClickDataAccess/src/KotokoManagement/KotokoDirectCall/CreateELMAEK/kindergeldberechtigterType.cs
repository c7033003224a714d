namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.CreateELMAEK
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.itzbund.de/ELAN/eKIST/01")]
    public partial class kindergeldberechtigterType
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AnzahlKinder;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Familienstand;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Staatsangehoerigkeit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Wohnsitzstaat;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Gemeindeschluessel;

        /// <remarks/>
        public zahlungswegType Zahlungen;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Kind", IsNullable=false)]
        public kinderTypeKind[] Kinder;
    }
}
