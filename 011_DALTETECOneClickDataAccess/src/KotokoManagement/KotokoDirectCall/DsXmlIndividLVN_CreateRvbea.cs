using System;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall {
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlRootAttribute("DXEB", Namespace="http://www.rvbea.de/XMLSchema/RVBEA_Antwort_V1_1_0", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rvbea.de/XMLSchema/RVBEA_Antwort_V1_1_0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RvbeaAntwort_Typ {
        
        public RvbeaSteuerungsdaten_EB_Typ Steuerungsdaten;
        
        public RvbeaAntwort_TypEntgeltbescheinigungen Entgeltbescheinigungen;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Versionsnummer;
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("ant", "http://www.rvbea.de/XMLSchema/RVBEA_Antwort_V1_1_0"),
                    new System.Xml.XmlQualifiedName("complex", "http://www.rvbea.de/XMLSchema/RVBEA_Basistypen_Complex_V1_0_0")});
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rvbea.de/XMLSchema/RVBEA_Antwort_V1_1_0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RvbeaEbwerte_Typ {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Eb_Bbegtag;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Eb_BbegtagSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Eb_Bendtag;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Eb_BendtagSpecified;
        
        public string Persgr;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Bygr;
        
        public string Bbv_Kipv;
        
        public string Kennzgle;
        
        public string Nbbnrkk;
        
        public string Kennzrk;
        
        public string Kennzmf;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Stkl;
        
        public decimal Fkt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FktSpecified;
        
        public decimal Kinfrb;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KinfrbSpecified;
        
        public string Kzkist;
        
        public decimal Stfbja;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StfbjaSpecified;
        
        public decimal Stfbmo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StfbmoSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Sttg;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Svtg;
        
        public decimal Ebv_Brutto;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ebv_BruttoSpecified;
        
        public decimal Ebv_Stbrlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ebv_StbrlfSpecified;
        
        public decimal Ebv_Stbrso;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ebv_StbrsoSpecified;
        
        public decimal Ebv_Svbrlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ebv_SvbrlfSpecified;
        
        public decimal Ebv_Svbre;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ebv_SvbreSpecified;
        
        public decimal Lstlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LstlfSpecified;
        
        public decimal Lstso;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LstsoSpecified;
        
        public decimal Solilf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SolilfSpecified;
        
        public decimal Soliso;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SolisoSpecified;
        
        public decimal Kistlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KistlfSpecified;
        
        public decimal Kistso;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KistsoSpecified;
        
        public decimal Kv_Bruttolf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kv_BruttolfSpecified;
        
        public decimal Kv_Bruttoe;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kv_BruttoeSpecified;
        
        public decimal Rv_Bruttolf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rv_BruttolfSpecified;
        
        public decimal Rv_Bruttoe;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Rv_BruttoeSpecified;
        
        public decimal Av_Bruttolf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Av_BruttolfSpecified;
        
        public decimal Av_Bruttoe;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Av_BruttoeSpecified;
        
        public decimal Pv_Bruttolf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Pv_BruttolfSpecified;
        
        public decimal Pv_Bruttoe;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Pv_BruttoeSpecified;
        
        public decimal Kvlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KvlfSpecified;
        
        public decimal Kve;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KveSpecified;
        
        public decimal Rvlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RvlfSpecified;
        
        public decimal Rve;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RveSpecified;
        
        public decimal Avlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvlfSpecified;
        
        public decimal Ave;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AveSpecified;
        
        public decimal Pvlf;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PvlfSpecified;
        
        public decimal Pve;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PveSpecified;
        
        public decimal Ebv_Netto;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ebv_NettoSpecified;
        
        public decimal Anbfkv;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnbfkvSpecified;
        
        public decimal Agzfkv;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgzfkvSpecified;
        
        public decimal Agzrv;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgzrvSpecified;
        
        public decimal Anbfpv;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnbfpvSpecified;
        
        public decimal Agzfpv;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AgzfpvSpecified;
        
        public decimal Sonett;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SonettSpecified;
        
        public decimal Austrag;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AustragSpecified;
        
        public decimal Meldbru;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MeldbruSpecified;
    }
}
