/*
 * Runs A1 XML generation for one call described by a LegacyKotoko parameter block. The constructor
 * copies paths, ids, the creation time and sender data out of that block. StartProcedur reads
 * record keys from a temp file, and CreationA1Xml reads each matching LORA record and builds an
 * Entsendung or an Ausnahmevereinbarung object with the partial-class builders. Depending on the
 * call mode, each result is either written back into the temp file as one XML string per entry, or
 * collected into one AGTOSV document with a header and serialized to a file. Failures are only
 * stored in the error field, and the caller sees them once SetKotokoErrorReturnValue copies that
 * field into AB_GUT.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

// ReSharper disable once CheckNamespace
namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    internal partial class CreateA1Xml: KotokoDirectCallBase
    {
        // ReSharper disable once ClassNeverInstantiated.Local
        // callMode 0: Created an XML Object and, create a string which will store into Tempfile
        // callMode 1: Created an XML File
        private enum CallMode
        {
            /// <summary>
            /// In this mode each record's XML string replaces its entry's data in the temp file,
            /// and no sendung header is built.
            /// </summary>
            CreateXmlDataStringForKPP,
            CreateXmlFile
        }

        // ReSharper disable once ClassNeverInstantiated.Local
        private enum Errors
        {
            /// <summary>
            /// SetKotokoErrorReturnValue writes the enum as an int: None is 0, TempDataFileError 1,
            /// IsamSqlAccessError 2 and XmlSerializeError 3. Reordering the members changes the
            /// codes the caller receives.
            /// </summary>
            None,
            TempDataFileError,
            IsamSqlAccessError,
            XmlSerializeError
        }

        // Versionsnummer Attributes
        private const string AGTOSV_VERSNR = "1.0.0";
        /// <summary>
        /// These strings become the Versionsnummer attributes of the envelope, the header and the
        /// two record kinds.
        /// </summary>
        private const string HEADER_VERSNR = "1.0.0";
        private const string A1_ANTRAG_ENTS_VERSNR = "1.3.0";
        private const string A1_AUSNVRB_VERSNR = "1.2.0";

        // base values of all Xml
        private readonly CallMode callMode;
        private readonly string tempPath;
        private readonly string generalPath;
        private readonly string nameTempFile;
        /// <summary>
        /// The output XML file is written in ISO-8859-1.
        /// </summary>
        private readonly Encoding encodingXmlSerialize = Encoding.GetEncoding("ISO-8859-1");
        /// <summary>
        /// The same encoding is used both to read the temp file and to write it back, so its
        /// entries keep their byte form across the two steps.
        /// </summary>
        private readonly Encoding encodingOfTempfile = Encoding.Default;
        private readonly long prodId;
        private readonly long modId;
        private readonly string destDirectory;
        private readonly string destFilename;
        /// <summary>
        /// The creation time comes from the parameter block with its fractional seconds removed. It
        /// is shared by the header and every record's control data.
        /// </summary>
        private readonly DateTime creationDateWithoutMs;

        /// <summary>
        /// The error stays None unless a step fails; a later failure overwrites an earlier code.
        /// </summary>
        private Errors error;
        /// <summary>
        /// Collects the record objects in file mode, in the order of the temp-file entries; it is
        /// empty in KPP mode.
        /// </summary>
        private List<object> dsList = new List<object>();

        //GeneralData
        private readonly long EM_EBNR;
        /// <summary>
        /// These receiver and sender fields are set only in file mode and otherwise keep default
        /// values. Only CreateA1SendungsHeader reads them, and it runs only in file mode.
        /// </summary>
        private readonly long EM_DNR;
        private readonly long AE_BBNR;
        private readonly string AE_BEZ;
        private readonly long AE_PLZ;
        private readonly string AE_ORT;
        private readonly string AE_STR;
        private readonly string AE_HAUSNR;
        private readonly long AE_ANANRE;
        private readonly string AE_ANPA;
        private readonly string AE_ANTEL;
        private readonly string AE_ANFAX;
        private readonly string AE_EMAIL;

        private IsamDataInfo[] isamDataInfos;

        /// <summary>
        /// Copies and converts the parameter block fields. The Convert.ToInt64 and ParseExact calls
        /// throw if a field does not hold a valid number or timestamp.
        /// </summary>
        public CreateA1Xml(LegacyKotoko ktk)
        {
            Ktk = ktk;

            // Prüft den Zustand der Aufrufkennzeichens
            callMode = ktk.AB_AUTO > 0
                ? CallMode.CreateXmlDataStringForKPP
                : CallMode.CreateXmlFile;

            tempPath = ktk.AB_PFAD_TEMP;
            generalPath = ktk.AB_PFAD_GENERAL;
            nameTempFile = ktk.AB_AA_1;
            prodId = Convert.ToInt64(ktk.AB_NN_2);
            modId = Convert.ToInt64(ktk.AB_NN_3);
            string format = "yyyyMMddHHmmssffffff";
            // The timestamp must match the 20-character format exactly, with six fraction digits,
            // or ParseExact throws a FormatException.
            DateTime parseDate = DateTime.ParseExact(ktk.AB_AA_5, format, CultureInfo.InvariantCulture);
            // The date is rebuilt from its parts down to whole seconds, which drops the fraction.
            creationDateWithoutMs = new DateTime(parseDate.Year, parseDate.Month, parseDate.Day, parseDate.Hour,
                parseDate.Minute,
                parseDate.Second);
            // The sender number is read in both modes because every record's control data uses it.
            AE_BBNR = Convert.ToInt64(ktk.AB_NN_8);

            if (callMode == CallMode.CreateXmlFile)
            {
                destDirectory = ktk.AB_ZUSATZ_MASKE;
                destFilename = ktk.AB_AA_4;
                AE_BEZ = ktk.AB_AA_9;
                AE_PLZ = Convert.ToInt64(ktk.AB_NN_10);
                AE_ORT = ktk.AB_AA_11;
                AE_STR = ktk.AB_AA_12;
                AE_HAUSNR = ktk.AB_AA_13;
                AE_ANANRE = Convert.ToInt64(ktk.AB_NN_14);
                AE_ANPA = ktk.AB_AA_15;
                AE_ANTEL = ktk.AB_AA_16;
                AE_ANFAX = ktk.AB_AA_17;
                // The e-mail address is joined from two parameter fields with no separator.
                AE_EMAIL = string.Concat(ktk.AB_AA_18, ktk.AB_AA_19);
                EM_EBNR = Convert.ToInt64(ktk.AB_NN_6);
                EM_DNR = Convert.ToInt64(ktk.AB_NN_7);
            }
        }

        public override void StartProcedur()
        {
            // Reads the key entries that drive the loop in CreationA1Xml. A null result means the
            // temp file could not be read, and no XML is produced.
            isamDataInfos = IsamDataInfoFactory.ReadIsamDataInfos(Path.Combine(tempPath, nameTempFile),
                encodingOfTempfile);           
            if (isamDataInfos == null)
            {
                error = Errors.TempDataFileError;
                return;
            }

            CreationA1Xml();
        }

        public override void SetKotokoErrorReturnValue()
        {
            // Copies the numeric error code into AB_GUT, so it must run after StartProcedur to
            // report that run's result.
            Ktk.AB_GUT = (int)error;
        }


        //create the Xml Object
        private void CreationA1Xml()
        {
            // The envelope is created in both modes, but it is serialized only in file mode.
            AGTOSV A1AXml = new AGTOSV {Versionsnummer = AGTOSV_VERSNR};
            // Wenn die Response direkt in eine XML Datei schreiben soll
            //     dann musss der SendungsHeader aufgebaut werden
            if (callMode == CallMode.CreateXmlFile)
            {
                A1AXml.SendungHeaderAGTOSV = CreateA1SendungsHeader();
            }

            A1AXml.Sendungs_Body = new AGTOSVSendungs_Body {Item = new Antraege()};

            for (int i = 0; i < isamDataInfos.Length; i++)
            {
                // The repository is opened and disposed once per entry.
                using (IsamRepositoryGeneral lora = new IsamRepositoryGeneral(generalPath, "LORA"))
                {
                    // keys[0] is used as RA-PNR and keys[1] as RA-LFN, together with the entry's
                    // company number, so each key array needs at least two values.
                    long[] keyValues = isamDataInfos[i].keys;
                    CobRecord recLora = lora.Read(
                        new Dictionary<string, object>
                        {
                            {"RA-PNR", keyValues[0]},
                            {"RA-LFN", keyValues[1]}
                        }, isamDataInfos[i].firmenNr);
                    // A missing record stops the whole run right away. In KPP mode the temp file
                    // is then not rewritten, and in file mode nothing is serialized.
                    if (recLora.Ds == null)
                    {
                        error = Errors.IsamSqlAccessError;
                        return;
                    }

                    // Record kind 0 builds a posting application and kind 1 an exception
                    // agreement. Any other kind is skipped: its temp entry keeps its old data and
                    // nothing is added to dsList.
                    switch (recLora.GetLong("RA-ART"))
                    {
                        case 0:
                            A1_Antrag_Entsendung aZumAXml =
                                CreateA1AntragEntsendungXmlTag(isamDataInfos[i].data, recLora);
                            switch (callMode)
                            {
                                case CallMode.CreateXmlDataStringForKPP:
                                    // The serialized XML string replaces the entry's data, and
                                    // OuterXml is guarded to an empty string.
                                    isamDataInfos[i].data = XmlTools.SerializeObjectToXmlNode(aZumAXml).OuterXml ?? "";
                                    break;
                                case CallMode.CreateXmlFile:
                                    dsList.Add(aZumAXml);
                                    break;
                            }

                            break;
                        case 1:
                            A1_Ausnahmevereinbarung aZuAVXml =
                                CreateA1AusnahmevereinbarungXmlTag(isamDataInfos[i].data, recLora);
                            switch (callMode)
                            {
                                case CallMode.CreateXmlDataStringForKPP:
                                    isamDataInfos[i].data = XmlTools.SerializeObjectToXmlNode(aZuAVXml).OuterXml ?? "";
                                    break;
                                case CallMode.CreateXmlFile:
                                    dsList.Add(aZuAVXml);
                                    break;
                            }

                            break;
                    }
                }
            }

            switch (callMode)
            {
                case CallMode.CreateXmlDataStringForKPP:
                    // All entries, including skipped ones, are written back; a failed write sets
                    // TempDataFileError.
                    if (!IsamDataInfoFactory.WriteIsamDataTempFile(isamDataInfos, Path.Combine(tempPath, nameTempFile),
                        encodingOfTempfile))
                    {
                        error = Errors.TempDataFileError;
                    }

                    break;
                case CallMode.CreateXmlFile:
                    // The collected objects become the items of the Antraege body in record order.
                    A1AXml.Sendungs_Body.Item.Items = dsList.ToArray();
                    SerializeXml(A1AXml);
                    break;
            }
        }

        private void SerializeXml(AGTOSV A1AXml)
        {
            try
            {
                // The target directory is created if it is missing.
                FileInfo destfile = new FileInfo(Path.Combine(destDirectory, destFilename));
                if (!Directory.Exists(destDirectory))
                {
                    Directory.CreateDirectory(destDirectory);
                }

                // FileInfo.Create overwrites an existing file of the same name.
                using (var sw = new StreamWriter(destfile.Create(), encodingXmlSerialize))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(AGTOSV));
                    xmlSerializer.Serialize(sw, A1AXml);
                }
            }
            catch
            {
                // Any exception from path handling, file creation or serialization is caught and
                // recorded only as XmlSerializeError.
                error = Errors.XmlSerializeError;
            }
        }

        private SendungHeaderAGTOSV CreateA1SendungsHeader()
        {
            SendungHeaderAGTOSV header = new SendungHeaderAGTOSV {Versionsnummer = HEADER_VERSNR};
            // The file sequence number is the stored number plus one, so 41 becomes "42". The
            // receiver number is padded to eight digits.
            Vorlaufsatz vorlauf = new Vorlaufsatz
            {
                Verfahrensmerkmal = "A1A",
                Absendernummer = $"{AE_BBNR:D8}",
                Empfaengernummer = $"{EM_EBNR:D8}",
                Datum_Erstellung = creationDateWithoutMs,
                Dateifolgenummer = (EM_DNR + 1).ToString()
            };
            header.Vorlaufsatz = vorlauf;
            // Only an AE_ANANRE value of 1 gives "M"; any other value gives "W". The second and
            // third creator-name fields are written as empty strings.
            Kommunikationsdaten kommunikationsdaten = new Kommunikationsdaten
            {
                Prod_ID = $"{prodId:D7}",
                Mod_ID = $"{modId:D8}",
                Name_Dateiersteller = AE_BEZ,
                Name_Dateiersteller_2 = "",
                Name_Dateiersteller_3 = "",
                PLZ_Betrieb = $"{AE_PLZ:D5}",
                Ort_Betrieb = AE_ORT,
                Strasse_Betrieb = AE_STR,
                Hausnummer_Betrieb = AE_HAUSNR,
                Anrede_Ansprechpartner = AE_ANANRE == 1 ? "M" : "W",
                Name_Ansprechpartner = AE_ANPA,
                Telefonnummer_Ansprechpartner = AE_ANTEL,
                Faxnummer_Ansprechpartner = AE_ANFAX,
                EMail_Ansprechpartner = AE_EMAIL
            };
            header.Kommunikationsdaten = kommunikationsdaten;

            return header;
        }
    }
}
