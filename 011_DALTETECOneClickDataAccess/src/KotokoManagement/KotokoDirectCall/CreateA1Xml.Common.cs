/*
 * Holds the builders shared by both A1 record kinds, plus the full builder for the
 * exception-agreement record (A1_Ausnahmevereinbarung). Each builder reads named fields from the
 * CobRecord it is given and returns a newly built XML data object. None of them changes instance
 * state; they only read the shared header values. Optional text fields are set only when they are
 * not blank, so the serializer leaves them out. Numeric codes become fixed-width zero-padded
 * strings. Repeated groups (addresses, work sites, earlier postings) are collected in lists, and
 * each optional extra entry is added only when its flag field equals 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

// ReSharper disable once CheckNamespace
namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    internal partial class CreateA1Xml
    {
        // Common part of the XML generator A1 - A1/AA  (ehemals DME-Programm)

        // ReSharper disable once InconsistentNaming
        private A1_Ausnahmevereinbarung CreateA1AusnahmevereinbarungXmlTag(string dsId, CobRecord lora)
        {
            // The exception-agreement record is built section by section: control data, person,
            // employer in Germany, employment contract, work abroad, supplementary details,
            // pension-insurance flag and declaration.
            A1_Ausnahmevereinbarung ausnahmeVereinb = new A1_Ausnahmevereinbarung
            {
                Versionsnummer = A1_AUSNVRB_VERSNR, Steuerungsdaten = new A1_AusnahmevereinbarungSteuerungsdaten()
            };

            // Steuerungsdaten
            A1_AusnahmevereinbarungSteuerungsdaten steuerungsdaten = new A1_AusnahmevereinbarungSteuerungsdaten
            {
                Absendernummer = $"{AE_BBNR:D8}",
                Empfaengernummer = $"{lora.GetLong("RA-EMPF-NR"):D8}",
                Datum_Erstellung = creationDateWithoutMs,
                Prod_ID = $"{prodId:D7}",
                Mod_ID = $"{modId:D8}",
                Datensatz_ID = dsId,
                Aktenzeichen_Verursacher = $"{lora.FirmenNr:D5}{lora.GetLong("RA-PNR"):D6}{lora.GetLong("RA-LFN"):D8}"
            };
            // As in the posting application, only status 4 sets the cancellation mark; any other
            // status leaves it null and absent from the XML.
            if (lora.GetLong("RA-STATUS") == 4)
            {
                steuerungsdaten.Stornokennzeichen = "J";
            }

            ausnahmeVereinb.Steuerungsdaten = steuerungsdaten;

            // Angaben zur Person
            ausnahmeVereinb.Angaben_zur_Person_AV = new A1_AusnahmevereinbarungAngaben_zur_Person_AV
            {
                Name = new A1_AusnahmevereinbarungAngaben_zur_Person_AVName()
                {
                    Grundangabe_Name = CreateNameXmlTag(lora, "RA-GESCH", "RA-VNAM", "RA-NAME", "RA-NAVOR", "RA-NAZU",
                        "RA-TITEL"),
                    Namens_Ergaenzungen = CreateNameErgaenzungXmlTag(lora)
                },
                Anschrift = CreateA1AusahmevereinbAdressen(lora)
            };

            // Angaben zum Arbeitgeber in Deutschland
            ausnahmeVereinb.Angaben_Arbeitgeber_Deutschland_AV =
                new A1_AusnahmevereinbarungAngaben_Arbeitgeber_Deutschland_AV
                {
                    Grunddaten = new A1_AusnahmevereinbarungAngaben_Arbeitgeber_Deutschland_AVGrunddaten()
                };

            // grunddaten refers to the object just attached, so the assignments below fill the
            // employer section in place.
            A1_AusnahmevereinbarungAngaben_Arbeitgeber_Deutschland_AVGrunddaten grunddaten =
                ausnahmeVereinb.Angaben_Arbeitgeber_Deutschland_AV.Grunddaten;
            grunddaten.Firmenname = lora.GetStr("RA-AG-NAME");
            // The employer address comes from the same RA-AG-* fields that the supplementary
            // section reuses when RA-SCHRWECHS is 1.
            grunddaten.Firmenanschrift = CreateAnschriftXmlTag(lora, "RA-AG-STR", "RA-AG-HNR", "RA-AG-ZUS",
                "RA-AG-PLZ", "RA-AG-ORT", "RA-AG-LAND-S");
            grunddaten.Telefonnummer = lora.GetStr("RA-AG-TEL");
            // ReSharper disable once PossibleInvalidOperationException
            // Prüfung vor dem Schreiben auf IsNullOrWhiteSpace
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-AG-FAX")))
            {
                grunddaten.Faxnummer = lora.GetStr("RA-AG-FAX");
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-AG-EMAIL")))
            {
                grunddaten.E_Mail_Adresse = lora.GetStr("RA-AG-EMAIL");
            }
            // The legal-form code is written unpadded, so 3 becomes "3".
            grunddaten.Rechtsform_AG = lora.GetLong("RA-AG-RFORM").ToString();
            grunddaten.Betriebsnummer_VU = $"{lora.GetLong("RA-AG-BNR"):D8}";

            ausnahmeVereinb.Angaben_Arbeitgeber_Deutschland_AV.Angaben_Geschaeftstaetigkeit = new A1_AusnahmevereinbarungAngaben_Arbeitgeber_Deutschland_AVAngaben_Geschaeftstaetigkeit
            {
                Nennenswerte_Taetigkeit_Deutschland = lora.GetLong("RA-D-UMSATZ") == 1 ? "J" : "N",
                Weiteres_Personal = lora.GetLong("RA-D-AN-ANTEIL") == 1 ? "J" : "N"
            };

            ausnahmeVereinb.Angaben_Arbeitgeber_Deutschland_AV.Wirtschaftssektor =
                $"{lora.GetLong("RA-AG-WIRTSEKT"):D2}";

            // Angaben zum Arbeitsvertrag
            ausnahmeVereinb.Angaben_Arbeitgeber_Deutschland_AV.Angaben_Arbeitsverhaeltnis = new A1_AusnahmevereinbarungAngaben_Arbeitgeber_Deutschland_AVAngaben_Arbeitsverhaeltnis
            {
                Beginn_Beschaeftigung = (DateTime) lora.GetDate("RA-BESCH-SEIT").ToDateTime(),
                Beschreibung_Taetigkeit = $"{lora.GetLong("RA-TAET"):D5}",
                Geltung_deutsche_Rechtsvorschriften_vor_Entsendung =
                    lora.GetLong("RA-GELT-SV-RECHTSV") == 1 ? "J" : "N",
                Aussage_Arbeitsvertrag = lora.GetLong("RA-ARBV").ToString(),
                Berichtspflichten = lora.GetLong("RA-BERPFL-D-AG") == 1 ? "J" : "N",
                Fortfuehrung_Altersvorsorge = lora.GetLong("RA-ALTVORS-D-AG") == 1 ? "J" : "N",
                Einsatzzeiten_gelten_als_Beschaeftigungszeiten =
                    lora.GetLong("RA-EINSZ-D-BESCHZ") == 1 ? "J" : "N"
            };
            // The end of employment is optional. A zero date in the record means there is none,
            // and then neither the date nor its Specified flag is set, so the element is omitted.
            IsamDate endBe = lora.GetDate("RA-BESCH-ENDE");
            if (!endBe.IsZeroDate())
            {
                // ReSharper disable once PossibleInvalidOperationException
                ausnahmeVereinb.Angaben_Arbeitgeber_Deutschland_AV.Angaben_Arbeitsverhaeltnis.Ende_Beschaeftigung =
                    (DateTime) endBe.ToDateTime();
                ausnahmeVereinb.Angaben_Arbeitgeber_Deutschland_AV.Angaben_Arbeitsverhaeltnis.Ende_BeschaeftigungSpecified =
                    true;
            }

            // Angaben zur Beschaeftigung im Ausland            
            ausnahmeVereinb.Angaben_zur_Beschaeftigung_im_Ausland = CreateBeschImAuslandXmlTag(lora);

            // Ergaenzende Angaben              
            ausnahmeVereinb.Ergaenzende_Angaben = new A1_AusnahmevereinbarungErgaenzende_Angaben();
            A1_AusnahmevereinbarungErgaenzende_Angaben ergaenzendeAngaben = ausnahmeVereinb.Ergaenzende_Angaben;
            // The correspondence choice is written as its raw number. Only the value 1 selects the
            // employer as the authorised office; any other value, including 0, uses the separate
            // RA-BVMS-* name and address.
            long schWechsel = lora.GetLong("RA-SCHRWECHS");
            ergaenzendeAngaben.Ansprechpartner_Schriftwechsel = schWechsel.ToString();
            if (schWechsel == 1)
            {
                ergaenzendeAngaben.Bevollmaechtigte_Stelle = lora.GetStr("RA-AG-NAME");
                ergaenzendeAngaben.Anschrift = CreateAnschrift_ohne_LDKZ_Ctp(lora, "RA-AG-STR", "RA-AG-HNR", "RA-AG-ZUS",
                    "RA-AG-PLZ", "RA-AG-ORT");
            }
            else
            {
                ergaenzendeAngaben.Bevollmaechtigte_Stelle = lora.GetStr("RA-BVMS-NAME");
                ergaenzendeAngaben.Anschrift = CreateAnschrift_ohne_LDKZ_Ctp(lora, "RA-BVMS-STR", "RA-BVMS-HNR", "RA-BVMS-ZUS",
                    "RA-BVMS-PLZ", "RA-BVMS-ORT");
            }

            // The contact person is always created. Its gender comes from GetGeschlechtKz, so an
            // unknown code becomes "X" and never empty.
            ergaenzendeAngaben.Ansprechpartner = new A1_AusnahmevereinbarungErgaenzende_AngabenAnsprechpartner
            {
                Angaben_Ansprechpartner = new Ansprechpartner_Ctp
                {
                    Geschlecht = GetGeschlechtKz(lora.GetLong("RA-ANSP-GESCH")),
                    Vorname = lora.GetStr("RA-ANSP-VNAM"),
                    Familienname = lora.GetStr("RA-ANSP-NAME")
                }
            };
            // The name prefix, suffix and title are each added only when not blank; otherwise they
            // stay null and are omitted.
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-ANSP-NAVOR")))
            {
                ergaenzendeAngaben.Ansprechpartner.Angaben_Ansprechpartner.Vorsatzwort = lora.GetStr("RA-ANSP-NAVOR");
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-ANSP-NAZU")))
            {
                ergaenzendeAngaben.Ansprechpartner.Angaben_Ansprechpartner.Namenszusatz = lora.GetStr("RA-ANSP-NAZU");
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-ANSP-TITEL")))
            {
                ergaenzendeAngaben.Ansprechpartner.Angaben_Ansprechpartner.Namenstitel = lora.GetStr("RA-ANSP-TITEL");
            }
            // The telephone number is copied even when blank; only fax and e-mail are left out
            // when empty.
            ergaenzendeAngaben.Ansprechpartner.Angaben_Ansprechpartner.Telefonnummer = lora.GetStr("RA-ANSP-TEL");
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-ANSP-FAX")))
            {
                ergaenzendeAngaben.Ansprechpartner.Angaben_Ansprechpartner.Faxnummer = lora.GetStr("RA-ANSP-FAX");
            }            
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-ANSP-EMAIL")))
            {
                ergaenzendeAngaben.Ansprechpartner.Angaben_Ansprechpartner.E_Mail = lora.GetStr("RA-ANSP-EMAIL");
            }            
            ergaenzendeAngaben.Ansprechpartner.Aktenzeichen = lora.GetStr("RA-ANSP-AZ-SW");

            ausnahmeVereinb.Ergaenzende_Angaben.Einzugsstelle = new Daten_SVTraeger_Ctp();

            // einzugsstelleDaten refers to the collection-office object just attached, so the
            // lines below fill it in place.
            Daten_SVTraeger_Ctp einzugsstelleDaten = ausnahmeVereinb.Ergaenzende_Angaben.Einzugsstelle;
            einzugsstelleDaten.Name_Traeger = lora.GetStr("RA-KK-BEZ");
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-KK-STR")))
            {
                einzugsstelleDaten.Strasse = lora.GetStr("RA-KK-STR");
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-KK-HNR")))
            {
                // The house number and its suffix are joined with no separator, so "12" and "a"
                // give "12a". The suffix is only used when the house number itself is not blank.
                einzugsstelleDaten.Hausnummer = $"{lora.GetStr("RA-KK-HNR")}{lora.GetStr("RA-KK-HNR-ZUS")}";
            }
            // The postcode is stored as a number and padded to five digits, so 1234 becomes
            // "01234".
            einzugsstelleDaten.Postleitzahl = $"{lora.GetLong("RA-KK-PLZ"):D5}";
            einzugsstelleDaten.Ort = lora.GetStr("RA-KK-ORT");

            // Antragspflichtversicherung RV
            ausnahmeVereinb.Antragspflichtversicherung_RV = lora.GetLong("RA-ANTR-PFLV-RV") == 1 ? "J" : "N";

            // Each declaration flag is "J" only when its field is exactly 1.
            ausnahmeVereinb.Erklaerung = new A1_AusnahmevereinbarungErklaerung
            {
                Tatsaechliche_Verhaeltnisse = lora.GetLong("RA-AG-ERKL") == 1 ? "J" : "N",
                Erfuellung_Meldepflichten = lora.GetLong("RA-AG-AV-INF-PFL-1") == 1 ? "J" : "N",
                Mitteilung_Aenderung = lora.GetLong("RA-AG-AV-INF-PFL-2") == 1 ? "J" : "N",
                Mitteilung_weitere_Auslandbeschaeftigung =
                    lora.GetLong("RA-AG-AV-INF-PFL-3") == 1 ? "J" : "N",
                Erklaerung_Arbeitnehmer_vorhanden = lora.GetLong("RA-AG-AV-INF-PFL-4") == 1 ? "J" : "N"
            };

            return ausnahmeVereinb;
        }

        // ReSharper disable once InconsistentNaming
        private Anschrift_ohne_LDKZ_Ctp CreateAnschrift_ohne_LDKZ_Ctp(CobRecord lora, string fn1, string fn2, string fn3,
            string fn4, string fn5)
        {
            // Builds an address without a country key. Street, house number and supplement are set
            // only when not blank. Postcode and town are always copied as stored, even when blank,
            // because they are not optional here.
            Anschrift_ohne_LDKZ_Ctp anschrift = new Anschrift_ohne_LDKZ_Ctp();

            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn1)))
            {
                anschrift.Strasse = lora.GetStr(fn1);
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn2)))
            {
                anschrift.Hausnummer = lora.GetStr(fn2);
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn3)))
            {
                anschrift.Adresszusatz = lora.GetStr(fn3);
            }

            anschrift.Postleitzahl = lora.GetStr(fn4);
            anschrift.Ort = lora.GetStr(fn5);

            return anschrift;
        }

        private
            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_Ausland
            CreateBeschImAuslandXmlTag(CobRecord lora)
        {
            // Builds the work-abroad section: base data for the application period, up to four
            // earlier employments abroad, one to three work sites, and the group-company flag.
            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_Ausland baimA =
                new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_Ausland
                {
                    Grundangaben_Auslandsbeschaeftigung =
                        new
                            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandGrundangaben_Auslandsbeschaeftigung()
                };

            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandGrundangaben_Auslandsbeschaeftigung
                grundangaben = baimA.Grundangaben_Auslandsbeschaeftigung;
            // Both period dates are cast to DateTime without a zero-date check, so the record must
            // hold convertible values for them.
            grundangaben.Beginn_Antragszeitraum = (DateTime) lora.GetDate("RA-ANTRZ-BEG").ToDateTime();
            grundangaben.Ende_Antragszeitraum = (DateTime) lora.GetDate("RA-ANTRZ-ENDE").ToDateTime();
            grundangaben.Beschreibung_Taetigkeit_Ausland = $"{lora.GetLong("RA-TAET-AUSL"):D5}";
            // The same RA-BESCHD-LETZT-2J flag also controls whether the earlier-employment list
            // below gets any entries.
            grundangaben.Vorherige_Taetigkeit_Mitgliedsstaat =
                lora.GetLong("RA-BESCHD-LETZT-2J") == 1 ? "J" : "N";
            grundangaben.Gesamtdauer_oberhalb_5_Jahre = lora.GetLong("RA-GESD-MEHR-5J") == 1 ? "J" : "N";
            // The justification text is read once and set only when it is not blank.
            var begruendung = lora.GetStr("RA-GD-D-RECHTSV");
            if (!string.IsNullOrWhiteSpace(begruendung))
            {
                grundangaben.Begruendung = begruendung;
            }

            //Angaben zur Auslandsbeschaeftigung
            List<A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung> angaben =
                new List<A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung>();

            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung aAuslB =
                new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung();
            // Slot 1 of the earlier employments depends only on RA-BESCHD-LETZT-2J being 1.
            if (lora.GetLong("RA-BESCHD-LETZT-2J") == 1)
            {
                aAuslB = CreateBeschImAuslObjekt(lora, "RA-VBS1-EINSZ-BEG", "RA-VBS1-EINSZ-ENDE",
                    "RA-VBS1-NAME", "RA-VBS1-ORT", "RA-VBS1-LAND-S");

                angaben.Add(aAuslB);
            }

            // Slots 2 to 4 each need RA-BESCHD-LETZT-2J and their own RA-MIT-VBSn flag. The slots
            // are independent, so VBS2 = 0 and VBS3 = 1 give two entries (slot 1 and slot 3) in
            // slot order.
            if (lora.GetLong("RA-BESCHD-LETZT-2J") == 1 && lora.GetLong("RA-MIT-VBS2") == 1)
            {
                aAuslB = new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung();
                aAuslB = CreateBeschImAuslObjekt(lora, "RA-VBS2-EINSZ-BEG", "RA-VBS2-EINSZ-ENDE",
                    "RA-VBS2-NAME", "RA-VBS2-ORT", "RA-VBS2-LAND-S");

                angaben.Add(aAuslB);
            }

            if (lora.GetLong("RA-BESCHD-LETZT-2J") == 1 && lora.GetLong("RA-MIT-VBS3") == 1)
            {
                aAuslB = new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung();
                aAuslB = CreateBeschImAuslObjekt(lora, "RA-VBS3-EINSZ-BEG", "RA-VBS3-EINSZ-ENDE",
                    "RA-VBS3-NAME", "RA-VBS3-ORT", "RA-VBS3-LAND-S");

                angaben.Add(aAuslB);
            }

            if (lora.GetLong("RA-BESCHD-LETZT-2J") == 1 && lora.GetLong("RA-MIT-VBS4") == 1)
            {
                aAuslB = new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung();
                aAuslB = CreateBeschImAuslObjekt(lora, "RA-VBS4-EINSZ-BEG", "RA-VBS4-EINSZ-ENDE",
                    "RA-VBS4-NAME", "RA-VBS4-ORT", "RA-VBS4-LAND-S");

                angaben.Add(aAuslB);
            }

            // With no earlier employments the property is set to null, not an empty array, so the
            // element is omitted from the XML.
            baimA.Angaben_Auslandsbeschaeftigung = angaben.Any() ? angaben.ToArray() : null;
            
            //Einsatzorte
            List<A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandEinsatzorte> einsatzorteList =
                new List<A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandEinsatzorte>();
            // The first work site is always written from the RA-EORT1-* fields, so the array has
            // at least one entry.
            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandEinsatzorte einsatzort = new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandEinsatzorte();
            einsatzort.Name_Beschaeftigungstelle = lora.GetStr("RA-EORT1-NAME");
            einsatzort.Anschrift = CreateAnschriftXmlTag(lora, "RA-EORT1-STR", "RA-EORT1-HNR",
                "RA-EORT1-ZUS",
                "RA-EORT1-PLZ", "RA-EORT1-ORT", "RA-EORT1-LAND-S");
            
            einsatzorteList.Add(einsatzort);

            // Sites 2 and 3 are added independently by their own flags, giving one to three sites.
            if (lora.GetLong("RA-MIT-EORT2") == 1)
            {
                einsatzort = new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandEinsatzorte();
                einsatzort.Name_Beschaeftigungstelle = lora.GetStr("RA-EORT2-NAME");
                einsatzort.Anschrift = CreateAnschriftXmlTag(lora, "RA-EORT2-STR", "RA-EORT2-HNR",
                    "RA-EORT2-ZUS",
                    "RA-EORT2-PLZ", "RA-EORT2-ORT", "RA-EORT2-LAND-S");

                einsatzorteList.Add(einsatzort);
            }

            if (lora.GetLong("RA-MIT-EORT3") == 1)
            {
                einsatzort = new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandEinsatzorte();
                einsatzort.Name_Beschaeftigungstelle = lora.GetStr("RA-EORT3-NAME");
                einsatzort.Anschrift = CreateAnschriftXmlTag(lora, "RA-EORT3-STR", "RA-EORT3-HNR",
                    "RA-EORT3-ZUS",
                    "RA-EORT3-PLZ", "RA-EORT3-ORT", "RA-EORT3-LAND-S");

                einsatzorteList.Add(einsatzort);
            }

            baimA.Einsatzorte = einsatzorteList.ToArray();
                

            // Ergaenzende Angaben im AuslandsVerhaeltnis
            baimA.Rahmenbedingungen = new A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandRahmenbedingungen
            {
                Beschaeftigung_bei_verbundenen_Unternehmen = lora.GetLong("RA-UVERBUND") == 1 ? "J" : "N"
            };

            return baimA;
        }

        private
            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung
            CreateBeschImAuslObjekt(CobRecord lora,
                string fn1, string fn2, string fn3, string fn4, string fn5)
        {
            // Builds one earlier-employment entry from five field names: begin date, end date,
            // name, town and country. Both dates are cast without a zero-date check.
            A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung
                angaben =
                    new
                        A1_AusnahmevereinbarungAngaben_zur_Beschaeftigung_im_AuslandAngaben_Auslandsbeschaeftigung
                        {
                            Beginn_Einsatzzeitraum = (DateTime) lora.GetDate(fn1).ToDateTime(),
                            Ende_Einsatzzeitraum = (DateTime) lora.GetDate(fn2).ToDateTime(),
                            Name_Beschaeftigungsstelle = lora.GetStr(fn3),
                            Ort_Beschaeftigungsstelle_Ausland = lora.GetStr(fn4),
                            Land_Beschaeftigungsstelle = lora.GetStr(fn5)
                        };

            return angaben;
        }

        private Angaben_Name_Ctp CreateNameXmlTag(CobRecord lora,
            string fn1, string fn2, string fn3, string fn4, string fn5, string fn6)
        {
            // Gender is copied from the given field as a raw string and is not mapped through
            // GetGeschlechtKz. Family name and first name are always set; prefix, suffix and title
            // are set only when not blank.
            Angaben_Name_Ctp nameObject = new Angaben_Name_Ctp
            {
                Geschlecht = lora.GetStr(fn1),
                Vorname = lora.GetStr(fn2),
                Familienname = lora.GetStr(fn3)
            };
            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn4)))
            {
                nameObject.Vorsatzwort = lora.GetStr(fn4);
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn5)))
            {
                nameObject.Namenszusatz = lora.GetStr(fn5);
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn6)))
            {
                nameObject.Namenstitel = lora.GetStr(fn6);
            }

            return nameObject;
        }

        private Name_Ergaenzung_Ctp CreateNameErgaenzungXmlTag(CobRecord lora)
        {
            // The birth name and insurance number are optional. The date, place, country and
            // nationality of birth are always set, and the birth date is cast without a zero-date
            // check.
            Name_Ergaenzung_Ctp nameObject = new Name_Ergaenzung_Ctp();
            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-GEBNAME")))
            {
                nameObject.Geburtsname = lora.GetStr("RA-GEBNAME");
            }
            nameObject.Geburtsdatum = (DateTime) lora.GetDate("RA-GEBDAT").ToDateTime();
            nameObject.Geburtsort = lora.GetStr("RA-GEBORT");
            // Country codes are padded to three digits, so 4 becomes "004". The nationality below
            // uses the same rule.
            nameObject.Geburtsland = $"{lora.GetLong("RA-GEBLAND"):D3}";

            if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-SVNR")))
            {
                nameObject.Versicherungsnummer = lora.GetStr("RA-SVNR");
            }

            nameObject.Staatsangehoerigkeit = $"{lora.GetLong("RA-STAAT"):D3}";

            return nameObject;
        }

        private Anschrift_Ctp CreateAnschriftXmlTag(CobRecord lora,
            string fn1, string fn2, string fn3, string fn4, string fn5, string fn6)
        {
            // Like CreateAnschrift_ohne_LDKZ_Ctp, but it also copies the country key. Postcode,
            // town and country key are copied even when blank.
            Anschrift_Ctp anschrift = new Anschrift_Ctp();

            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn1)))
            {
                anschrift.Strasse = lora.GetStr(fn1);
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn2)))
            {
                anschrift.Hausnummer = lora.GetStr(fn2);
            }
            if (!string.IsNullOrWhiteSpace(lora.GetStr(fn3)))
            {
                anschrift.Adresszusatz = lora.GetStr(fn3);
            }
            anschrift.Postleitzahl = lora.GetStr(fn4);
            anschrift.Ort = lora.GetStr(fn5);
            anschrift.Laenderschluessel = lora.GetStr(fn6);

            return anschrift;
        }

        private A1_Antrag_EntsendungAngaben_zur_Person_A1Anschrift[] CreateA1AntragEntsAdressen(CobRecord lora)
        {
            // za = Zustellanschrift
            List<A1_Antrag_EntsendungAngaben_zur_Person_A1Anschrift> zaAngaben =
                new List<A1_Antrag_EntsendungAngaben_zur_Person_A1Anschrift>();
            // Builds the person's address list: the first address is always present, and a second
            // is added when RA-MIT-ADR2 is 1.
            A1_Antrag_EntsendungAngaben_zur_Person_A1Anschrift zaObj =
                new A1_Antrag_EntsendungAngaben_zur_Person_A1Anschrift();

            // An address kind of 1 casts to the enum value 0. Any other stored value, including 0,
            // casts to enum value 1.
            zaObj.Art_der_Anschrift = (Art_Anschrift_Typ) (lora.GetLong("RA-ADR1-ART") == 1 ? 0 : 1);
            zaObj.Anschrift = CreateAnschriftXmlTag(lora, "RA-ADR1-STR", "RA-ADR1-HNR",
                "RA-ADR1-ZUS", "RA-ADR1-PLZ", "RA-ADR1-ORT", "RA-ADR1-LAND-S");

            zaAngaben.Add(zaObj);

            if (lora.GetLong("RA-MIT-ADR2") == 1)
            {
                zaObj = new A1_Antrag_EntsendungAngaben_zur_Person_A1Anschrift();
                zaObj.Art_der_Anschrift = (Art_Anschrift_Typ) (lora.GetLong("RA-ADR2-ART") == 1 ? 0 : 1);
                zaObj.Anschrift = CreateAnschriftXmlTag(lora, "RA-ADR2-STR", "RA-ADR2-HNR",
                    "RA-ADR2-ZUS",
                    "RA-ADR2-PLZ", "RA-ADR2-ORT", "RA-ADR2-LAND-S");

                zaAngaben.Add(zaObj);
            }
            return zaAngaben.ToArray();
        }

        private A1_AusnahmevereinbarungAngaben_zur_Person_AVAnschrift[] CreateA1AusahmevereinbAdressen(CobRecord lora)
        {
            // za = Zustellanschrift
            List<A1_AusnahmevereinbarungAngaben_zur_Person_AVAnschrift> zaAngaben =
                new List<A1_AusnahmevereinbarungAngaben_zur_Person_AVAnschrift>();
            // This mirrors CreateA1AntragEntsAdressen, with the same fields and mapping, for the
            // exception-agreement address type.
            A1_AusnahmevereinbarungAngaben_zur_Person_AVAnschrift zaObj =
                new A1_AusnahmevereinbarungAngaben_zur_Person_AVAnschrift();

            zaObj.Art_der_Anschrift = (Art_Anschrift_Typ) (lora.GetLong("RA-ADR1-ART") == 1 ? 0 : 1);
            zaObj.Anschrift = CreateAnschriftXmlTag(lora, "RA-ADR1-STR", "RA-ADR1-HNR",
                "RA-ADR1-ZUS", "RA-ADR1-PLZ", "RA-ADR1-ORT", "RA-ADR1-LAND-S");

            zaAngaben.Add(zaObj);

            if (lora.GetLong("RA-MIT-ADR2") == 1)
            {
                zaObj = new A1_AusnahmevereinbarungAngaben_zur_Person_AVAnschrift();
                zaObj.Art_der_Anschrift = (Art_Anschrift_Typ) (lora.GetLong("RA-ADR2-ART") == 1 ? 0 : 1);
                zaObj.Anschrift = CreateAnschriftXmlTag(lora, "RA-ADR2-STR", "RA-ADR2-HNR",
                    "RA-ADR2-ZUS",
                    "RA-ADR2-PLZ", "RA-ADR2-ORT", "RA-ADR2-LAND-S");

                zaAngaben.Add(zaObj);
            }

            return zaAngaben.ToArray();
        }

        private A1_Antrag_EntsendungAngaben_zur_Person_A1Zustaendigkeit_DRV_ABV CreateDRV_ABV_XmlTag(
            CobRecord lora)
        {
            // Chooses which insurance-responsibility variant goes into the Item choice property,
            // based on RA-KV-ART and RA-BVNR.
            A1_Antrag_EntsendungAngaben_zur_Person_A1Zustaendigkeit_DRV_ABV
                zustaendigkeit_drv_abv
                    = new A1_Antrag_EntsendungAngaben_zur_Person_A1Zustaendigkeit_DRV_ABV();
            
            // With RA-KV-ART 1 and no RA-BVNR number (0), the DRV variant is built, holding the
            // private insurer and the collection office.
            if (lora.GetLong("RA-KV-ART") == 1 && lora.GetLong("RA-BVNR") == 0)
            {
                // Angaben zur PKV

                A1_Antrag_EntsendungAngaben_zur_Person_A1Zustaendigkeit_DRV_ABVZustaendigkeit_DRV
                    zustaendigkeit
                        = new A1_Antrag_EntsendungAngaben_zur_Person_A1Zustaendigkeit_DRV_ABVZustaendigkeit_DRV();

                zustaendigkeit.Angaben_PKV = new Daten_SVTraeger_Ctp();
                // The insurer name and street are passed through StringHelper.Truncate with limits
                // 30 and 33. House number, postcode and town are not.
                zustaendigkeit.Angaben_PKV.Name_Traeger = StringHelper.Truncate(lora.GetStr("RA-PKV-BEZ"), 30);
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-PKV-STR")))
                {
                    zustaendigkeit.Angaben_PKV.Strasse = StringHelper.Truncate(lora.GetStr("RA-PKV-STR"), 33);
                }
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-PKV-HNR")))
                {
                    zustaendigkeit.Angaben_PKV.Hausnummer = lora.GetStr("RA-PKV-HNR");
                }
                zustaendigkeit.Angaben_PKV.Postleitzahl = $"{lora.GetLong("RA-PKV-PLZ"):D5}";
                zustaendigkeit.Angaben_PKV.Ort = lora.GetStr("RA-PKV-ORT");

                // Angaben zur Einzugsstelle

                zustaendigkeit.Einzugsstelle = new Daten_SVTraeger_Ctp();
                zustaendigkeit.Einzugsstelle.Name_Traeger = lora.GetStr("RA-KK-BEZ");
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-KK-STR")))
                {
                    zustaendigkeit.Einzugsstelle.Strasse = lora.GetStr("RA-KK-STR");
                }
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-KK-HNR")))
                {
                    zustaendigkeit.Einzugsstelle.Hausnummer = $"{lora.GetStr("RA-KK-HNR")}{lora.GetStr("RA-KK-HNR-ZUS")}";
                }
                zustaendigkeit.Einzugsstelle.Postleitzahl = $"{lora.GetLong("RA-KK-PLZ"):D5}";
                zustaendigkeit.Einzugsstelle.Ort = lora.GetStr("RA-KK-ORT");

                zustaendigkeit_drv_abv.Item = zustaendigkeit;
            }
            else if (lora.GetLong("RA-KV-ART") == 1 && lora.GetLong("RA-BVNR") > 0)
            {
                // Da BVNR RA-BVNR ist 8-stelligen Betriebsnummern vorhanden sind/ist
                A1_Antrag_EntsendungAngaben_zur_Person_A1Zustaendigkeit_DRV_ABVZustaendigkeit_ABV
                    zustaendigkeit
                        = new A1_Antrag_EntsendungAngaben_zur_Person_A1Zustaendigkeit_DRV_ABVZustaendigkeit_ABV();

                // Angaben zum ABV 
                zustaendigkeit.Angabe_ABV = new Daten_SVTraeger_Ctp();
                // The ABV name and street go through the same 30 and 33 limits as the insurer
                // fields.
                zustaendigkeit.Angabe_ABV.Name_Traeger = StringHelper.Truncate(lora.GetStr("RA-BVE-BEZ"), 30);
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-BVE-STR")))
                {
                    zustaendigkeit.Angabe_ABV.Strasse = StringHelper.Truncate(lora.GetStr("RA-BVE-STR"), 33);
                }
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-BVE-HNR")))
                {
                    zustaendigkeit.Angabe_ABV.Hausnummer = lora.GetStr("RA-BVE-HNR");
                }
                zustaendigkeit.Angabe_ABV.Postleitzahl = $"{lora.GetLong("RA-BVE-PLZ"):D5}";
                zustaendigkeit.Angabe_ABV.Ort = lora.GetStr("RA-BVE-ORT");

                // Mitgliedsnummer

                zustaendigkeit.Mitgliedsnummer = lora.GetStr("RA-BV-MNR");

                // Angaben zur PKV

                zustaendigkeit.Angaben_PKV = new Daten_SVTraeger_Ctp();
                zustaendigkeit.Angaben_PKV.Name_Traeger = StringHelper.Truncate(lora.GetStr("RA-PKV-BEZ"), 30);
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-PKV-STR")))
                {
                    zustaendigkeit.Angaben_PKV.Strasse = StringHelper.Truncate(lora.GetStr("RA-PKV-STR"), 33);
                }
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-PKV-HNR")))
                {
                    zustaendigkeit.Angaben_PKV.Hausnummer = lora.GetStr("RA-PKV-HNR");
                }
                zustaendigkeit.Angaben_PKV.Postleitzahl = $"{lora.GetLong("RA-PKV-PLZ"):D5}";
                zustaendigkeit.Angaben_PKV.Ort = lora.GetStr("RA-PKV-ORT");

                // Angaben zur Einzugsstelle

                zustaendigkeit.Einzugsstelle = new Daten_SVTraeger_Ctp();
                zustaendigkeit.Einzugsstelle.Name_Traeger = lora.GetStr("RA-KK-BEZ");
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-KK-STR")))
                {
                    zustaendigkeit.Einzugsstelle.Strasse = lora.GetStr("RA-KK-STR");
                }
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-KK-HNR")))
                {
                    zustaendigkeit.Einzugsstelle.Hausnummer = $"{lora.GetStr("RA-KK-HNR")}{lora.GetStr("RA-KK-HNR-ZUS")}";
                }
                zustaendigkeit.Einzugsstelle.Postleitzahl = $"{lora.GetLong("RA-KK-PLZ"):D5}";
                zustaendigkeit.Einzugsstelle.Ort = lora.GetStr("RA-KK-ORT");

                zustaendigkeit_drv_abv.Item = zustaendigkeit;
            }
            else
            {
                // In every other case (RA-KV-ART not 1, or RA-BVNR negative) the method returns
                // null, and the caller stores null in Zustaendigkeit_DRV_ABV.
                zustaendigkeit_drv_abv = null;
            }

            return zustaendigkeit_drv_abv;
        }

        // Begion Angaben_zur_Beschaeftigungsstelle

        private
            A1_Antrag_EntsendungAngaben_EntsendungAngaben_zur_Beschaeftigungsstelle
            CreateAngabenBeschaeftXmlTag(CobRecord lora)
        {
            // Items is filled with mixed objects. For RA-BS-ART 1 it holds one to three
            // Beschaeftigungsstelle entries, each marked "1". For RA-BS-ART 2 it holds the single
            // string "2". For any other value it holds nothing.
            A1_Antrag_EntsendungAngaben_EntsendungAngaben_zur_Beschaeftigungsstelle beschaft =
                new A1_Antrag_EntsendungAngaben_EntsendungAngaben_zur_Beschaeftigungsstelle();
            List<object> items = new List<object>();

            if (lora.GetLong("RA-BS-ART") == 1)
            {
                A1_Antrag_EntsendungAngaben_EntsendungAngaben_zur_BeschaeftigungsstelleBeschaeftigungsstelle
                    beschaeftigungsstelle =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_zur_BeschaeftigungsstelleBeschaeftigungsstelle
                            {
                                Beschaeftigungsstelle = "1",
                                Name_Beschaeftigungsstelle = lora.GetStr("RA-BS1-NAME"),
                                Anschrift_Beschaeftigungsstelle = CreateAnschriftXmlTag(lora, "RA-BS1-STR",
                                    "RA-BS1-HNR", "RA-BS1-ZUS", "RA-BS1-PLZ", "RA-BS1-ORT", "RA-BS1-LAND-S")
                            };
                items.Add(beschaeftigungsstelle);

                // Workplaces 2 and 3 depend only on their own RA-MIT-BSn flags, so workplace 3 can
                // follow workplace 1 directly.
                if (lora.GetLong("RA-MIT-BS2") == 1)
                {
                    beschaeftigungsstelle =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_zur_BeschaeftigungsstelleBeschaeftigungsstelle
                            {
                                Beschaeftigungsstelle = "1",
                                Name_Beschaeftigungsstelle = lora.GetStr("RA-BS2-NAME"),
                                Anschrift_Beschaeftigungsstelle = CreateAnschriftXmlTag(lora, "RA-BS2-STR",
                                    "RA-BS2-HNR", "RA-BS2-ZUS", "RA-BS2-PLZ", "RA-BS2-ORT", "RA-BS2-LAND-S")
                            };
                    items.Add(beschaeftigungsstelle);
                }

                if (lora.GetLong("RA-MIT-BS3") == 1)
                {
                    beschaeftigungsstelle =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_zur_BeschaeftigungsstelleBeschaeftigungsstelle
                            {
                                Beschaeftigungsstelle = "1",
                                Name_Beschaeftigungsstelle = lora.GetStr("RA-BS3-NAME"),
                                Anschrift_Beschaeftigungsstelle = CreateAnschriftXmlTag(lora, "RA-BS3-STR",
                                    "RA-BS3-HNR", "RA-BS3-ZUS", "RA-BS3-PLZ", "RA-BS3-ORT", "RA-BS3-LAND-S")
                            };
                    items.Add(beschaeftigungsstelle);
                }
            }
            else if (lora.GetLong("RA-BS-ART") == 2)
            {
                items.Add("2");
            }

            // The Items array is never null; with an unknown RA-BS-ART it is empty.
            beschaft.Items = items.ToArray();

            return beschaft;
        }

        // End Angaben_zur_Beschaeftigungsstelle

        // Begin Angaben_Entsendung_Arbeitnehmer
        private A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_Arbeitnehmer CreateAngabenEntsendungANXmlTag(
            CobRecord lora)
        {
            // Builds the employee-posting section: earlier posting periods, the hand-over flag,
            // and details of a replaced person.
            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_Arbeitnehmer aegAn =
                new A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_Arbeitnehmer();

            // Posting periods are collected only when RA-BISH-EINSATZ is 1; otherwise
            // Zeitraum_Entsendung stays null.
            aegAn.Einsatz_in_den_letzten_2_Monaten = lora.GetLong("RA-BISH-EINSATZ") == 1 ? "J" : "N";
            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung[]
                zeitraumEntsendung = null;
            // ReSharper disable once PossibleInvalidOperationException
            if (aegAn.Einsatz_in_den_letzten_2_Monaten == "J")
            {
                List<A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung
                >
                    zealEntsendungList
                        = new List<
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung
                        >();
                A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung
                    zealEntsendung =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung();

                // Besch von
                IsamDate besch = lora.GetDate("RA-BESCH-VON-1");
                // Each of the five period slots counts only when its begin date is not a zero
                // date. The end date is then cast without its own check.
                if (!besch.IsZeroDate())
                {
                    zealEntsendung.Beginn_Entsendung = (DateTime) lora.GetDate("RA-BESCH-VON-1").ToDateTime();
                    zealEntsendung.Ende_Entsendung = (DateTime) lora.GetDate("RA-BESCH-BIS-1").ToDateTime();
                    zealEntsendungList.Add(zealEntsendung);
                }

                // Besch von - 2
                besch = lora.GetDate("RA-BESCH-VON-2");
                // The slots are checked independently, so an empty slot 2 does not stop slots 3 to
                // 5 from being added.
                if (!besch.IsZeroDate())
                {
                    zealEntsendung =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung();

                    zealEntsendung.Beginn_Entsendung = (DateTime) besch.ToDateTime();
                    zealEntsendung.Ende_Entsendung = (DateTime) lora.GetDate("RA-BESCH-BIS-2").ToDateTime();
                    zealEntsendungList.Add(zealEntsendung);
                }

                // Besch von - 3
                besch = lora.GetDate("RA-BESCH-VON-3");
                if (!besch.IsZeroDate())
                {
                    zealEntsendung =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung();

                    zealEntsendung.Beginn_Entsendung = (DateTime) besch.ToDateTime();
                    zealEntsendung.Ende_Entsendung = (DateTime) lora.GetDate("RA-BESCH-BIS-3").ToDateTime();
                    zealEntsendungList.Add(zealEntsendung);
                }

                // Besch von - 4
                besch = lora.GetDate("RA-BESCH-VON-4");
                if (!besch.IsZeroDate())
                {
                    zealEntsendung =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung();

                    zealEntsendung.Beginn_Entsendung = (DateTime) besch.ToDateTime();
                    zealEntsendung.Ende_Entsendung = (DateTime) lora.GetDate("RA-BESCH-BIS-4").ToDateTime();
                    zealEntsendungList.Add(zealEntsendung);
                }

                // Besch von - 5
                besch = lora.GetDate("RA-BESCH-VON-5");
                if (!besch.IsZeroDate())
                {
                    zealEntsendung =
                        new
                            A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerZeitraum_Entsendung();

                    zealEntsendung.Beginn_Entsendung = (DateTime) besch.ToDateTime();
                    zealEntsendung.Ende_Entsendung = (DateTime) lora.GetDate("RA-BESCH-BIS-5").ToDateTime();
                    zealEntsendungList.Add(zealEntsendung);
                }

                // If the flag is "J" but every slot is empty, zeitraumEntsendung stays null
                // instead of becoming an empty array.
                if (zealEntsendungList.Any())
                {
                    zeitraumEntsendung = zealEntsendungList.ToArray();
                }
            }

            aegAn.Zeitraum_Entsendung = zeitraumEntsendung;
            aegAn.AN_Ueberlassung_von_Entsendebetrieb =
                lora.GetLong("RA-ENTSEND-UEBERL") == 1 ? "J" : "N";
            aegAn.Abloesung_anderer_AN = lora.GetLong("RA-VORG-ABLOES") == 1 ? "J" : "N";

            // Details of the replaced person are filled only when RA-VORG-ABLOES is 1. Then all
            // five dates are cast without zero-date checks, so the record must hold them.
            if (aegAn.Abloesung_anderer_AN == "J")
            {
                // Angaben abgelöste Person
                aegAn.Angaben_abgeloeste_Person =
                    new A1_Antrag_EntsendungAngaben_EntsendungAngaben_Entsendung_ArbeitnehmerAngaben_abgeloeste_Person
                    {
                        Name = new Angaben_Name_Ctp
                        {
                            Geschlecht = GetGeschlechtKz(lora.GetLong("RA-VORG-GESCH")),
                            Vorname = lora.GetStr("RA-VORG-VNAM"),
                            Familienname = lora.GetStr("RA-VORG-NAME")
                        }
                    };

                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-VORG-NAVOR")))
                {
                    aegAn.Angaben_abgeloeste_Person.Name.Vorsatzwort = lora.GetStr("RA-VORG-NAVOR");
                }
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-VORG-NAZU")))
                {
                    aegAn.Angaben_abgeloeste_Person.Name.Namenszusatz = lora.GetStr("RA-VORG-NAZU");
                }
                if (!string.IsNullOrWhiteSpace(lora.GetStr("RA-VORG-TITEL")))
                {
                    aegAn.Angaben_abgeloeste_Person.Name.Namenstitel = lora.GetStr("RA-VORG-TITEL");
                }

                // ReSharper disable once PossibleInvalidOperationException
                aegAn.Angaben_abgeloeste_Person.Geburtsdatum = (DateTime) lora.GetDate("RA-VORG-GEBDAT").ToDateTime();

                // ReSharper disable once PossibleInvalidOperationException
                aegAn.Angaben_abgeloeste_Person.Beginn_geplanter_Entsendezeitraum =
                    (DateTime) lora.GetDate("RA-PLAN-ENTS-DATVON").ToDateTime();
                // ReSharper disable once PossibleInvalidOperationException
                aegAn.Angaben_abgeloeste_Person.Ende_geplanter_Entsendezeitraum =
                    (DateTime) lora.GetDate("RA-PLAN-ENTS-DATBIS").ToDateTime();
                // ReSharper disable once PossibleInvalidOperationException
                aegAn.Angaben_abgeloeste_Person.Beginn_tatsaechlicher_Entsendezeitraum =
                    (DateTime) lora.GetDate("RA-TATS-ENTS-DATVON").ToDateTime();
                // ReSharper disable once PossibleInvalidOperationException
                aegAn.Angaben_abgeloeste_Person.Ende_tatsaechlicher_Entsendezeitraum =
                    (DateTime) lora.GetDate("RA-TATS-ENTS-DATBIS").ToDateTime();
                // The reason code for the replacement is written unpadded.
                aegAn.Angaben_abgeloeste_Person.Grund_Abloesung = lora.GetLong("RA-VORG-ABLOES-GD").ToString();
            }

            return aegAn;
        }

        // End Angaben_Entsendung_Arbeitnehmer

        private static string GetGeschlechtKz(long gesch)
        {
            // Maps a numeric gender code to a letter: 1 gives "M", 2 gives "W", 3 gives "X" and 4
            // gives "D".
            switch (gesch)
            {
                case 1:
                    return "M";
                case 2:
                    return "W";
                case 3:
                    return "X";
                case 4:
                    return "D";
                // Any other code, such as 0, 5 or a negative value, also gives "X", so the result
                // is never empty.
                default:
                    // nicht angegeben, weil unbestimmt
                    return "X";
            }
        }
    }
}
