using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gkv-datenaustausch.de/XMLSchema/Steuerungssatz_A1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gkv-datenaustausch.de/XMLSchema/Steuerungssatz_A1", IsNullable=false)]
    public class Antraege {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("A1_Antrag_Entsendung", typeof(A1_Antrag_Entsendung), Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Antrag/1.3")]
        [System.Xml.Serialization.XmlElementAttribute("A1_Ausnahmevereinbarung", typeof(A1_Ausnahmevereinbarung), Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Ausnahme/1.2")]
        public object[] Items;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Antrag/1.3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Antrag/1.3", IsNullable=false)]
    public class A1_Antrag_Entsendung {
        
        /// <remarks/>
        public A1_Antrag_EntsendungSteuerungsdaten Steuerungsdaten;
        
        /// <remarks/>
        public A1_Antrag_EntsendungAngaben_zur_Person_A1 Angaben_zur_Person_A1;
        
        /// <remarks/>
        public A1_Antrag_EntsendungAngaben_Entsendung Angaben_Entsendung;
        
        /// <remarks/>
        public A1_Antrag_EntsendungAngabe_Beschaeftigung_Deutschland Angabe_Beschaeftigung_Deutschland;
        
        /// <remarks/>
        public A1_Antrag_EntsendungAngaben_Arbeitgeber_Deutschland_A1 Angaben_Arbeitgeber_Deutschland_A1;
        
        /// <remarks/>
        public A1_Antrag_EntsendungErklaerung_Arbeitgeber Erklaerung_Arbeitgeber;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Versionsnummer;

        /// <remarks/>
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("ant", "http://www.gkv-datenaustausch.de/XMLSchema/A1_Antrag/1.3"),
                    new System.Xml.XmlQualifiedName("btst", "http://www.gkv-datenaustausch.de/Grundsaetze_Technik/XML/Basistypen_Simple"),
                    new System.Xml.XmlQualifiedName("btct", "http://www.gkv-datenaustausch.de/Grundsaetze_Technik/XML/Basistypen_Complex")});
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Antrag/1.3")]
    public class A1_Antrag_EntsendungAngaben_EntsendungGrunddaten_Entsendung {
        
        /// <remarks/>
        public string Mitgliedsstaat_der_Entsendung;
        
        /// <remarks/>
        public string Befristung_Entsendung;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Beginn_Entsendung;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Beginn_EntsendungSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Ende_Entsendung;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ende_EntsendungSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Taetigkeitsbeschreibung_Ausland;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.gkv-datenaustausch.de/XMLSchema/A1_Antrag/1.3")]
    public class A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerAngaben_abgeloeste_Person {
        
        /// <remarks/>
        public Angaben_Name_Ctp Name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Geburtsdatum;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Beginn_geplanter_Entsendezeitraum;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Ende_geplanter_Entsendezeitraum;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Beginn_tatsaechlicher_Entsendezeitraum;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Ende_tatsaechlicher_Entsendezeitraum;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Grund_Abloesung;
    }
}
