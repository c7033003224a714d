namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("SendungHeaderAGTOSV", Namespace="http://www.gkv-datenaustausch.de/XMLSchema/SV_Header_AGTOSV/1.0")]
    public class SendungHeaderAGTOSV {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Vorlaufsatz")]
        public Vorlaufsatz Vorlaufsatz;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Kommunikationsdaten")]
        public Kommunikationsdaten Kommunikationsdaten;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Versionsnummer;
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Vorlaufsatz", Namespace="http://www.gkv-datenaustausch.de/XMLSchema/SV_Header_AGTOSV/1.0")]
    public class Vorlaufsatz {
        
        /// <remarks/>
        public string Verfahrensmerkmal;
        
        /// <remarks/>
        public string Absendernummer;
        
        /// <remarks/>
        public string Empfaengernummer;
        
        /// <remarks/>
        public System.DateTime Datum_Erstellung;
        
        /// <remarks/>
        public string Dateifolgenummer;
    }
}
