/*
 * Holds the XML root element for the sender and contact-person data in the SV header namespace.
 * XmlSerializer writes each public string field as a child element in declaration order, and it
 * leaves out null fields.
 */
namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlRootAttribute("Kommunikationsdaten", Namespace="http://www.gkv-datenaustausch.de/XMLSchema/SV_Header_AGTOSV/1.0", IsNullable=false)]
    [Serializable()]
    public class Kommunikationsdaten {

        public string Prod_ID;

        public string Mod_ID;

        public string Name_Dateiersteller;

        public string Name_Dateiersteller_2;

        public string Name_Dateiersteller_3;

        public string PLZ_Betrieb;

        public string Ort_Betrieb;

        public string Strasse_Betrieb;

        public string Hausnummer_Betrieb;

        public string Anrede_Ansprechpartner;

        public string Name_Ansprechpartner;

        public string Telefonnummer_Ansprechpartner;

        public string Faxnummer_Ansprechpartner;

        public string EMail_Ansprechpartner;
    }
}
