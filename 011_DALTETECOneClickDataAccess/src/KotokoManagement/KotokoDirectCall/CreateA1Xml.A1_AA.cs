/*
 * Builds one A1 posting application (A1_Antrag_Entsendung) from a single record, reading each
 * value through the record's GetLong, GetStr and GetDate accessors. The sections are filled in
 * this order: control data, person, posting, employment in Germany, employer and employer
 * declaration. The control data reuse the sender number, product and module ids and the creation
 * time held by the CreateA1Xml instance. The name, address, responsibility, workplace and
 * earlier-posting sections come from builders in the common part of the class. Numeric fields
 * become zero-padded strings, and flag fields become "J" when they equal 1 and "N" otherwise.
 */
using System;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

// ReSharper disable once CheckNamespace
namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    internal partial class CreateA1Xml
    {
        // ReSharper disable once InconsistentNaming
        private A1_Antrag_Entsendung CreateA1AntragEntsendungXmlTag(string dsId, CobRecord lora)
        {
            // The object is only filled here and never serialized; CreationA1Xml decides whether
            // it is stored as an XML string in the temp data or added to the sendung body.
            A1_Antrag_Entsendung antragE = new A1_Antrag_Entsendung {Versionsnummer = A1_ANTRAG_ENTS_VERSNR};
            // The file number joins three zero-padded parts. For example, FirmenNr 12, PNR 345 and
            // LFN 7 give "00012" + "000345" + "00000007" = "0001200034500000007". The D formats
            // only pad, so a value wider than its width is written in full and the total length
            // grows.
            A1_Antrag_EntsendungSteuerungsdaten steuerungsdaten = new A1_Antrag_EntsendungSteuerungsdaten
            {
                Absendernummer = $"{AE_BBNR:D8}",
                Empfaengernummer = $"{lora.GetLong("RA-EMPF-NR"):D8}",
                Datum_Erstellung = creationDateWithoutMs,
                Prod_ID = $"{prodId:D7}",
                Mod_ID = $"{modId:D8}",
                Datensatz_ID = dsId,
                Aktenzeichen_Verursacher = $"{lora.FirmenNr:D5}{lora.GetLong("RA-PNR"):D6}{lora.GetLong("RA-LFN"):D8}"
            };
            // Status 4 is the only value that sets the cancellation mark. For any other status
            // Stornokennzeichen stays null, so the element is left out of the XML rather than
            // written as "N".
            if (lora.GetLong("RA-STATUS") == 4)
            {
                steuerungsdaten.Stornokennzeichen = "J";
            }

            antragE.Steuerungsdaten = steuerungsdaten;

            // Angaben zur Person
            antragE.Angaben_zur_Person_A1 = new A1_Antrag_EntsendungAngaben_zur_Person_A1
            {
                Name = new A1_Antrag_EntsendungAngaben_zur_Person_A1Name
                {
                    Grundangabe_Name = CreateNameXmlTag(lora, "RA-GESCH", "RA-VNAM", "RA-NAME", "RA-NAVOR", "RA-NAZU",
                        "RA-TITEL"),
                    Namens_Ergaenzungen = CreateNameErgaenzungXmlTag(lora)
                },
                Anschrift = CreateA1AntragEntsAdressen(lora),
                Zustaendigkeit_DRV_ABV = CreateDRV_ABV_XmlTag(lora)
            };

            // Angaben zur Entsendung
            antragE.Angaben_Entsendung = new A1_Antrag_EntsendungAngaben_Entsendung();
            // Any RA-ENTSEND-BEFR value other than 1, including 0, counts as an open-ended posting
            // ("N").
            A1_Antrag_EntsendungAngaben_EntsendungGrunddaten_Entsendung grunddaten_entsendung =
                new A1_Antrag_EntsendungAngaben_EntsendungGrunddaten_Entsendung
                {
                    Mitgliedsstaat_der_Entsendung = lora.GetStr("RA-ENTSEND-NACH-S"),
                    Befristung_Entsendung = lora.GetLong("RA-ENTSEND-BEFR") == 1 ? "J" : "N"
                };
            // ReSharper disable once PossibleInvalidOperationException
            // Datum ist vorhanden, wenn Befristung = "J"
            if (grunddaten_entsendung.Befristung_Entsendung == "J")
            {
                // The posting dates are read only for a limited posting. Each date needs its
                // Specified flag set to true as well, because XmlSerializer writes a value-type
                // element only when the matching ...Specified property is true.
                grunddaten_entsendung.Beginn_Entsendung =
                    (DateTime) lora.GetDate("RA-ENTSEND-VON").ToDateTime();
                grunddaten_entsendung.Beginn_EntsendungSpecified = true;
                grunddaten_entsendung.Ende_Entsendung =
                    (DateTime) lora.GetDate("RA-ENTSEND-BIS").ToDateTime();
                grunddaten_entsendung.Ende_EntsendungSpecified = true;
            }
            // The activity code is padded to five digits, so 42 becomes "00042".
            grunddaten_entsendung.Taetigkeitsbeschreibung_Ausland =
                $"{lora.GetLong("RA-ENTSEND-TAET"):D5}";
            antragE.Angaben_Entsendung.Grunddaten_Entsendung =  grunddaten_entsendung;                

            // Both sub-sections come from the shared builders. With RA-BS-ART values other than 1
            // or 2 the workplace section holds an empty Items array.
            antragE.Angaben_Entsendung.Angaben_zur_Beschaeftigungsstelle = CreateAngabenBeschaeftXmlTag(lora);
            antragE.Angaben_Entsendung.Angaben_Entsendung_Arbeitnehmer = CreateAngabenEntsendungANXmlTag(lora);

            // Angabe Beschaeftigung in Deutschland
            antragE.Angabe_Beschaeftigung_Deutschland = new A1_Antrag_EntsendungAngabe_Beschaeftigung_Deutschland
            {
                Angaben_Arbeitsverhaeltnis = new A1_Antrag_EntsendungAngabe_Beschaeftigung_DeutschlandAngaben_Arbeitsverhaeltnis
                {
                    Beginn_Beschaeftigung = (DateTime) lora.GetDate("RA-BESCH-SEIT").ToDateTime(),
                    Taetigkeit_in_Deutschland = $"{lora.GetLong("RA-TAET"):D5}",
                    Geltung = lora.GetLong("RA-SV-BEITRZAHL") == 1 ? "J" : "N",
                    Entgeltanspruch_gegen_AG_Deutschland = lora.GetLong("RA-ENTG-ANSPR-D-AG") == 1 ? "J" : "N"
                },
                Verantwortlichkeit_AG = new A1_Antrag_EntsendungAngabe_Beschaeftigung_DeutschlandVerantwortlichkeit_AG
                {
                    Anwerbung_AN = lora.GetLong("RA-AG-ENTSCH-AN-ANW") == 1 ? "J" : "N",
                    Entscheidung_Arbeitsvertrag = lora.GetLong("RA-AG-ENTSCH-ARBV") == 1 ? "J" : "N",
                    Entlassung = lora.GetLong("RA-AG-ENTSCH-ENTL") == 1 ? "J" : "N",
                    Entscheidung_Ausuebung_Aufgaben = lora.GetLong("RA-AG-ENTSCH-AN-AUF") == 1 ? "J" : "N"
                }
            };

            // Angaben zum Arbeitgeber
            antragE.Angaben_Arbeitgeber_Deutschland_A1 = new A1_Antrag_EntsendungAngaben_Arbeitgeber_Deutschland_A1
            {
                Grunddaten = new A1_Antrag_EntsendungAngaben_Arbeitgeber_Deutschland_A1Grunddaten
                {
                    Name_Arbeitgeber = lora.GetStr("RA-AG-NAME"),
                    Anschrift_Arbeitgeber = CreateAnschriftXmlTag(lora, "RA-AG-STR", "RA-AG-HNR", "RA-AG-ZUS",
                        "RA-AG-PLZ", "RA-AG-ORT", "RA-AG-LAND-S"),
                    Telefonnummer = lora.GetStr("RA-AG-TEL")
                }
            };
            // ReSharper disable once PossibleInvalidOperationException
            // Prüfung vor dem Schreiben auf IsNullOrWhiteSpace
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-AG-FAX")))
            {
                // A blank fax number or e-mail address stays null, so its element is left out of
                // the XML.
                antragE.Angaben_Arbeitgeber_Deutschland_A1.Grunddaten.Faxnummer = lora.GetStr("RA-AG-FAX");
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-AG-EMAIL")))
            {
                antragE.Angaben_Arbeitgeber_Deutschland_A1.Grunddaten.EMail_Adresse = lora.GetStr("RA-AG-EMAIL");
            }            
            // The legal-form code is written unpadded, so 3 becomes "3". This differs from the
            // zero-padded company number on the next line.
            antragE.Angaben_Arbeitgeber_Deutschland_A1.Grunddaten.Rechtsform_AG = lora.GetLong("RA-AG-RFORM").ToString();
            antragE.Angaben_Arbeitgeber_Deutschland_A1.Grunddaten.Betriebsnummer_VU = $"{lora.GetLong("RA-AG-BNR"):D8}";

            // A contact person is attached only when the gender code is positive. A code of 0
            // leaves Kontaktperson_Arbeitgeber null.
            if (lora.GetLong("RA-KON-GESCH") > 0)
            {
                antragE.Angaben_Arbeitgeber_Deutschland_A1.Kontaktperson_Arbeitgeber = new A1_Antrag_EntsendungAngaben_Arbeitgeber_Deutschland_A1Kontaktperson_Arbeitgeber
                {
                    Geschlecht = GetGeschlechtKz(lora.GetLong("RA-KON-GESCH")),
                    Vorname = lora.GetStr("RA-KON-VNAM"),
                    Familienname = lora.GetStr("RA-KON-NAME")
                };
            }
           
            antragE.Angaben_Arbeitgeber_Deutschland_A1.Angaben_Geschaeftstaetigkeit = new A1_Antrag_EntsendungAngaben_Arbeitgeber_Deutschland_A1Angaben_Geschaeftstaetigkeit
            {
                Nennenswerte_Taetigkeit_Deutschland = lora.GetLong("RA-D-UMSATZ") == 1 ? "J" : "N",
                Weiteres_Personal = lora.GetLong("RA-D-AN-ANTEIL") == 1 ? "J" : "N"
            };

            // The sector is padded to two digits, so 7 becomes "07".
            antragE.Angaben_Arbeitgeber_Deutschland_A1.Wirtschaftssektor = $"{lora.GetLong("RA-AG-WIRTSEKT"):D2}";

            // Erklaerung des Arbeitgebers
            antragE.Erklaerung_Arbeitgeber = new A1_Antrag_EntsendungErklaerung_Arbeitgeber
            {
                Tatsaechliche_Verhaeltnisse = lora.GetLong("RA-AG-ERKL") == 1 ? "J" : "N",
                Informationspflicht_bei_nicht_erfolgter_Entsendung = lora.GetLong("RA-AG-ES-INF-PFL-1") == 1 ? "J" : "N",
                Informationspflicht_bei_Unterbrechung = lora.GetLong("RA-AG-ES-INF-PFL-2") == 1 ? "J" : "N",
                Informationspflichten_bei_anderen_Arbeitgeber_oder_Versetzung = lora.GetLong("RA-AG-ES-INF-PFL-3") == 1
                    ? "J"
                    : "N",
                Informationspflicht_bei_weiterer_Auslandsbeschaeftigung =
                    lora.GetLong("RA-AG-ES-INF-PFL-4") == 1 ? "J" : "N"
            };

            return antragE;
        }
    }
}
