namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.CreateELMAEK
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="kindergeldberechtigterType")]
    public partial class kindergeldberechtigterType1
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
        public zahlungswegType1 Zahlungen;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Kind", IsNullable=false)]
        public kinderTypeKind1[] Kinder;
    }
}
