namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Ausnahme/1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Ausnahme/1.2", IsNullable=false)]
    public class A1_Ausnahmevereinbarung
    {

        public A1_AusnahmevereinbarungSteuerungsdaten Steuerungsdaten;

        public A1_AusnahmevereinbarungAngaben_zur_Person_AV Angaben_zur_Person_AV;

        public A1_AusnahmevereinbarungAngaben_Arbeitgeber_Deutschland_AV Angaben_Arbeitgeber_Deutschland_AV;

        public A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_Ausland Angaben_zur_Beschaeftigung_im_Ausland;

        public A1_AusnahmevereinbarungErgaenzende_Angaben Ergaenzende_Angaben;

        public string Antragspflichtversicherung_RV;

        public A1_AusnahmevereinbarungErklaerung Erklaerung;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Versionsnummer;

        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("aus", "http://www.gkv-datenaustausch.de/XMLSchema/A1_Ausnahme/1.2"),
                    new System.Xml.XmlQualifiedName("btst", "http://www.gkv-datenaustausch.de/Grundsaetze_Technik/XML/Basistypen_Simple"),
                    new System.Xml.XmlQualifiedName("btct", "http://www.gkv-datenaustausch.de/Grundsaetze_Technik/XML/Basistypen_Complex")});
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Ausnahme/1.2")]
    public class A1_AusnahmevereinbarungAngaben_Arbeitgeber_Deutschland_AVAngaben_Arbeitsverhaeltnis
    {
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Beginn_Beschaeftigung;

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Beschreibung_Taetigkeit;

        public string Geltung_deutsche_Rechtsvorschriften_vor_Entsendung;

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Aussage_Arbeitsvertrag;

        public string Berichtspflichten;

        public string Fortfuehrung_Altersvorsorge;

        public string Einsatzzeiten_gelten_als_Beschaeftigungszeiten;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Ende_Beschaeftigung;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ende_BeschaeftigungSpecified;
    }
}
