/*
 * Turns a temp file of ISAM data entries into rvBEA XML, either as a complete file with a header
 * or as XML fragments written back into the temp file. StartProcedur reads the entries, and the
 * first entry decides which ISAM file (LOFY, LODY or LOGY) is read for all of them. Each entry's
 * record then becomes a DXRR registration or a DXEB response element. The AB_AUTO value chosen in
 * the constructor decides whether those elements are gathered in dsList and serialized to a
 * destination file, or stored in each entry's data field and saved back. Each step sets the shared
 * error field on failure, and later steps check it and return early. SetKotokoErrorReturnValue
 * copies that field into AB_GUT, so it reflects the run only after StartProcedur has finished.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;
namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    internal class CreateRvbeaXml : KotokoDirectCallBase
    {
        /// <summary>
        /// These strings become the Versionsnummer attributes. DXEB_VERSNR 1.1.0 matches the V1_1_0
        /// namespace declared on RvbeaAntwort_Typ.
        /// </summary>
        private const string AGTOSV_VERSNR = "1.0.0";
        private const string HEADER_VERSNR = "1.0.0";
        private const string DXRR_VERSNR = "1.0.0";
        private const string DXEB_VERSNR = "1.1.0";
        private const string ANFGR_VERSNR = "1.0.0";

        /// <summary>
        /// The output file is written as Latin-1. The temp file is read and written back with
        /// encodingOfTempfile, so both directions of that round trip use the same encoding.
        /// </summary>
        private readonly Encoding encodingXmlSerialize = Encoding.GetEncoding("ISO-8859-1");
        private readonly Encoding encodingOfTempfile = Encoding.Default;

        private readonly CallMode callMode;
        private readonly string tempPath;
        private readonly string generalPath;
        private readonly string nameTempFile;
        private readonly long prodId;
        private readonly long modId;
        private readonly String destDirectory;
        private readonly string destFilename;
        private readonly DateTime creationDateWithoutMs;
        private readonly long EM_EBNR;
        private readonly Int64 EM_DNR;
        private readonly long AE_BBNR;
        private readonly String AE_BEZ;
        private readonly long AE_PLZ;
        private readonly String AE_ORT;
        private readonly String AE_STR;
        private readonly String AE_HAUSNR;
        private readonly long AE_ANANRE;
        private readonly String AE_ANPA;
        private readonly String AE_ANTEL;
        private readonly String AE_ANFAX;
        private readonly String AE_EMAIL;

        /// <summary>
        /// Starts as None because None is the first enum member. Every later step checks this field
        /// against None before it continues.
        /// </summary>
        private Errors error;
        /// <summary>
        /// Filled only in CreateXmlFile mode. It becomes the body items just before serialization.
        /// </summary>
        private List<object> dsList = new List<object>();
        private IsamDataInfo[] isamDataInfos;

        public CreateRvbeaXml(LegacyKotoko ktk)
        {
            Ktk = ktk;
            // An AB_AUTO value other than 0 or 1 leaves callMode at its default, which is
            // CreateXmlDataStringForKPP, the first enum member.
            switch (ktk.AB_AUTO)
            {
                case 0:
                    this.callMode = CallMode.CreateXmlFile;
                    break;
                case 1:
                    this.callMode = CallMode.CreateXmlDataStringForKPP;
                    break;
            }
            this.tempPath = ktk.AB_PFAD_TEMP;
            this.generalPath = ktk.AB_PFAD_GENERAL;
            this.nameTempFile = ktk.AB_AA_1;
            this.prodId = Convert.ToInt64(ktk.AB_NN_2);
            this.modId = Convert.ToInt64(ktk.AB_NN_3);
            // The format has 20 digits. ParseExact throws a FormatException if AB_AA_5 has any
            // other shape.
            string format = "yyyyMMddHHmmssffffff";
            DateTime dataTime = DateTime.ParseExact(ktk.AB_AA_5, format
                , CultureInfo.InvariantCulture);
            // The DateTime is rebuilt from year to second only, so the six parsed fraction digits
            // are dropped from the header's creation date.
            this.creationDateWithoutMs = new DateTime(dataTime.Year, dataTime.Month, dataTime.Day, dataTime.Hour,
                dataTime.Minute, dataTime.Second);
            this.AE_BBNR = Convert.ToInt64(ktk.AB_NN_8);
            // The destination and sender/receiver fields are read only for file mode. In KPP mode
            // they keep their defaults, and no header is built from them.
            if (callMode == CallMode.CreateXmlFile)
            {
                this.destDirectory = ktk.AB_ZUSATZ_MASKE;
                this.destFilename = ktk.AB_AA_4;
                this.AE_BEZ = ktk.AB_AA_9;
                this.AE_PLZ = Convert.ToInt64(ktk.AB_NN_10);
                this.AE_ORT = ktk.AB_AA_11;
                this.AE_STR = ktk.AB_AA_12;
                this.AE_HAUSNR = ktk.AB_AA_13;
                this.AE_ANANRE = Convert.ToInt64(ktk.AB_NN_14);
                this.AE_ANPA = ktk.AB_AA_15;
                this.AE_ANTEL = ktk.AB_AA_16;
                this.AE_ANFAX = ktk.AB_AA_17;
                this.AE_EMAIL = ktk.AB_AA_18 + ktk.AB_AA_19;
                this.EM_EBNR = Convert.ToInt64(ktk.AB_NN_6);
                this.EM_DNR = Convert.ToInt64(ktk.AB_NN_7);
            }
        }

        public override void StartProcedur()
        {
            // A null result is the only failure this code detects here. CreationRvbeaXml is never
            // reached in that case.
            isamDataInfos = IsamDataInfoFactory.ReadIsamDataInfos(Path.Combine(tempPath, nameTempFile),
                encodingOfTempfile);
            if (isamDataInfos == null)
            {
                error = Errors.TempDataFileError;
                return;
            }

            CreationRvbeaXml();
        }

        public override void SetKotokoErrorReturnValue()
        {
            Ktk.AB_GUT = (int)error;
        }

        /// <summary>
        /// Takes the ISAM file name from the first entry alone, so an empty entry array would throw
        /// here. On a failed parse the error is set, and the caller returns before using the
        /// returned value.
        /// </summary>
        private UsingIsamFile BestimmeZuLesendeIsamDatei()
        {
            UsingIsamFile usingIsamFile = UsingIsamFile.LOFY;

            if (!Enum.TryParse(isamDataInfos[0].isamDatei, out usingIsamFile))
            {
                error = Errors.TempDataFileError;
            }

            return usingIsamFile;
        }

        private void CreationRvbeaXml()
        {
            RvbeaAGTOSV rvbeaXml = new RvbeaAGTOSV();
            rvbeaXml.Versionsnummer = AGTOSV_VERSNR;

            // Only the file output carries a Sendung header. The KPP fragments are bare elements.
            if (callMode == CallMode.CreateXmlFile)
            {
                rvbeaXml.SendungHeaderAGTOSV = CreateRvbeaSendungsHeader();
            }

            rvbeaXml.Sendungs_Body = new RvbeaAGTOSVSendungs_Body();
            rvbeaXml.Sendungs_Body.Item = new Rvbea_AGTORV();
            UsingIsamFile usingIsamFile = BestimmeZuLesendeIsamDatei();
            if (error != Errors.None)
            {
                return;
            }

            // All entries are read from the one file chosen by the first entry. LODY and LOGY both
            // produce DXEB responses, and LOFY produces DXRR registrations.
            switch (usingIsamFile)
            {
                case UsingIsamFile.LOFY:
                    CreationDXRR(usingIsamFile);
                    break;
                case UsingIsamFile.LODY:
                case UsingIsamFile.LOGY:
                    CreationDXEB(usingIsamFile);
                    break;
            }

            if (error != Errors.None)
            {
                return;
            }

            switch (callMode)
            {
                // In this mode the entries, whose data fields now hold XML strings, overwrite the
                // same temp file they were read from.
                case CallMode.CreateXmlDataStringForKPP:
                    if (!IsamDataInfoFactory.WriteIsamDataTempFile(isamDataInfos,
                            Path.Combine(tempPath, nameTempFile), encodingOfTempfile))
                    {
                        error = Errors.TempDataFileError;
                    }

                    break;
                case CallMode.CreateXmlFile:
                    rvbeaXml.Sendungs_Body.Item.Items = dsList.ToArray();
                    SerializeXml(rvbeaXml);
                    break;
            }
        }

        private void CreationDXRR(UsingIsamFile isamFileEnum)
        {
            for (int i = 0; i < isamDataInfos.Length; i++)
            {
                // A repository is opened and disposed for every entry rather than once per loop.
                using (IsamRepositoryGeneral isamRepository =
                       new IsamRepositoryGeneral(generalPath, isamFileEnum.ToString()))
                {
                    long[] keys = isamDataInfos[i].keys;
                    // The LOFY record is looked up by the first key as FY-BNR, within the entry's
                    // company number.
                    CobRecord isamFile = isamRepository.Read(
                        new Dictionary<string, object>
                        {
                            { "FY-BNR", keys[0] }
                        }, isamDataInfos[i].firmenNr);
                    // A null Ds means the record was not read. The loop stops at that point, and
                    // the set error then prevents the temp file write or the serialization.
                    if (isamFile.Ds == null)
                    {
                        error = Errors.IsamSqlAccessError;
                        break;
                    }

                    long inscribed = isamFile.GetLong("FY-GML57-STAT");
                    // Only statuses 1 and 3 produce an element. For any other status the entry is
                    // skipped, and in KPP mode its data field keeps its incoming value.
                    if (inscribed != 1 && inscribed != 3)
                    {
                        continue;
                    }

                    // The entry's incoming data string serves as Ds_Id before it is replaced by
                    // the serialized XML.
                    RvbeaRegistrierungs_Typ rvbRRType = CreateDXRRXmlTag(isamDataInfos[i].data, isamFile);
                    switch (callMode)
                    {
                        case CallMode.CreateXmlDataStringForKPP:
                            isamDataInfos[i].data = XmlTools.SerializeObjectToXmlNode(rvbRRType).OuterXml ?? "";
                            break;
                        case CallMode.CreateXmlFile:
                            dsList.Add(rvbRRType);
                            break;
                    }
                }
            }
        }

        private void CreationDXEB(UsingIsamFile isamFileEnum)
        {
            for (int i = 0; i < isamDataInfos.Length; i++)
            {
                using (IsamRepositoryGeneral isamRepository =
                       new IsamRepositoryGeneral(generalPath, isamFileEnum.ToString()))
                {
                    long[] keys = isamDataInfos[i].keys;
                    // A placeholder only; both switch branches below replace it with the record
                    // they read.
                    CobRecord isamFile = new CobRecord();
                    switch (isamFileEnum)
                    {
                        case UsingIsamFile.LODY:
                            // LODY records are keyed by DY-KEY-ID alone and read with company
                            // number 0. LOGY records use two keys, personnel number and month,
                            // within the entry's company.
                            isamFile = isamRepository.Read(
                                new Dictionary<string, object>
                                {
                                    { "DY-KEY-ID", keys[0] }
                                }, 0);
                            break;
                        case UsingIsamFile.LOGY:
                            isamFile = isamRepository.Read(
                                new Dictionary<string, object>
                                {
                                    { "GY-PNR", keys[0] }, { "GY-ANFMON", keys[1] }
                                }, isamDataInfos[i].firmenNr);
                            break;
                    }

                    if (isamFile.Ds == null)
                    {
                        error = Errors.IsamSqlAccessError;
                        break;
                    }

                    RvbeaAntwort_Typ rvbEbType = CreateDXEBXmlTag(isamDataInfos[i].data, isamFile, isamFileEnum);
                    switch (callMode)
                    {
                        case CallMode.CreateXmlDataStringForKPP:
                            isamDataInfos[i].data = XmlTools.SerializeObjectToXmlNode(rvbEbType).OuterXml ?? "";
                            break;
                        case CallMode.CreateXmlFile:
                            dsList.Add(rvbEbType);
                            break;
                    }
                }
            }
        }

        private void SerializeXml(RvbeaAGTOSV rvbeaXml)
        {
            try
            {
                // FileInfo.Create overwrites an existing file of that name. The directory is
                // created first if it is missing.
                FileInfo fileInfo = new FileInfo(Path.Combine(this.destDirectory, this.destFilename));
                if (!Directory.Exists(this.destDirectory))
                {
                    Directory.CreateDirectory(this.destDirectory);
                }

                // The XmlSerializer writes through this ISO-8859-1 StreamWriter, so the XML
                // declaration names that encoding.
                using (var stream = new StreamWriter(fileInfo.Create(), encodingXmlSerialize))
                {
                    var xmlSerializer = new XmlSerializer(typeof(RvbeaAGTOSV));
                    xmlSerializer.Serialize(stream, rvbeaXml);
                }
            }
            catch
            {
                // Any exception, whether from directory creation, file creation or serialization,
                // is reported as XmlSerializeError.
                error = Errors.XmlSerializeError;
            }
        }

        private SendungHeaderAGTOSV CreateRvbeaSendungsHeader()
        {
            SendungHeaderAGTOSV header = new SendungHeaderAGTOSV
            {
                Versionsnummer = HEADER_VERSNR,
                Vorlaufsatz = new Vorlaufsatz()
            };
            Vorlaufsatz vorlaufsatzData = header.Vorlaufsatz;
            vorlaufsatzData.Verfahrensmerkmal = "ARV";
            // D8 zero-pads the number to eight digits; for example 1234567 becomes "01234567".
            // Longer numbers are not cut.
            vorlaufsatzData.Absendernummer = String.Format("{0:D8}", AE_BBNR);
            vorlaufsatzData.Empfaengernummer = String.Format("{0:D8}", EM_EBNR);
            vorlaufsatzData.Datum_Erstellung = creationDateWithoutMs;
            // The file sequence number is the stored number plus one, without padding; for example
            // 41 becomes "42".
            vorlaufsatzData.Dateifolgenummer = (EM_DNR + 1).ToString();
            header.Kommunikationsdaten = new Kommunikationsdaten();
            Kommunikationsdaten kommunikationsdaten = header.Kommunikationsdaten;
            kommunikationsdaten.Prod_ID = String.Format("{0:D7}", prodId);
            kommunikationsdaten.Mod_ID = String.Format("{0:D8}", modId);
            kommunikationsdaten.Name_Dateiersteller = AE_BEZ;
            kommunikationsdaten.Name_Dateiersteller_2 = "";
            kommunikationsdaten.Name_Dateiersteller_3 = "";
            // D5 keeps leading zeros of postal codes; for example 1067 becomes "01067".
            kommunikationsdaten.PLZ_Betrieb = String.Format("{0:D5}", AE_PLZ);
            kommunikationsdaten.Ort_Betrieb = AE_ORT;
            kommunikationsdaten.Strasse_Betrieb = AE_STR;
            kommunikationsdaten.Hausnummer_Betrieb = AE_HAUSNR;
            // Only the value 1 gives "M". Every other value, including 0, gives "W".
            kommunikationsdaten.Anrede_Ansprechpartner = AE_ANANRE == 1 ? "M" : "W";
            kommunikationsdaten.Name_Ansprechpartner = AE_ANPA;
            kommunikationsdaten.Telefonnummer_Ansprechpartner = AE_ANTEL;
            kommunikationsdaten.Faxnummer_Ansprechpartner = AE_ANFAX;
            kommunikationsdaten.EMail_Ansprechpartner = AE_EMAIL;
            return header;
        }

        /// <summary>
        /// Builds one DXRR element with exactly one Registrierung entry for the GML57
        /// sub-procedure.
        /// </summary>
        private RvbeaRegistrierungs_Typ CreateDXRRXmlTag(string dsId, CobRecord lofy)
        {
            RvbeaRegistrierungs_Typ rvbRRType = new RvbeaRegistrierungs_Typ();
            rvbRRType.Versionsnummer = DXRR_VERSNR;

            rvbRRType.Steuerungsdaten = new RvbeaSteuerungsdaten_Typ();
            RvbeaSteuerungsdaten_Typ steuerungsdaten = rvbRRType.Steuerungsdaten;
            steuerungsdaten.Ds_Id = dsId;
            steuerungsdaten.Bbnras = String.Format("{0:D8}", lofy.GetLong("FY-BNR-ABRST"));
            steuerungsdaten.Bbnrvu = String.Format("{0:D8}", lofy.GetLong("FY-BNR"));
            rvbRRType.Registrierung = new RvbeaAnAbmeldungs_Typ[1];

            RvbeaAnAbmeldungs_Typ reg = new RvbeaAnAbmeldungs_Typ();
            reg.Hauptverfahren = "rvBEA";
            reg.Teilverfahren = "GML57";
            long inscribed = lofy.GetLong("FY-GML57-STAT");
            // From CreationDXRR only statuses 1 and 3 reach this point, so 1 maps to "J" and 3 to
            // "N".
            reg.Teilnahme = inscribed == 1 ? "J" : "N";
            rvbRRType.Registrierung[0] = reg;
            return rvbRRType;
        }

        private RvbeaAntwort_Typ CreateDXEBXmlTag(string dsId, CobRecord isamFile, UsingIsamFile isamFileEnum)
        {
            // Any value other than LODY falls through to the LOGY mapping. CreationDXEB passes
            // only these two values.
            if (isamFileEnum == UsingIsamFile.LODY)
            {
                RvbeaAntwort_Typ rvbEbType1 = new RvbeaAntwort_Typ();
                rvbEbType1.Versionsnummer = DXEB_VERSNR;
                rvbEbType1.Steuerungsdaten = new RvbeaSteuerungsdaten_EB_Typ();
                RvbeaSteuerungsdaten_EB_Typ steuerungsdaten1 = rvbEbType1.Steuerungsdaten;
                steuerungsdaten1.Ds_Id = dsId;
                steuerungsdaten1.Bbnras = String.Format("{0:D8}", isamFile.GetLong("DY-BBNRAS"));
                steuerungsdaten1.Bbnrvu = String.Format("{0:D8}", isamFile.GetLong("DY-BBNRVU"));
                steuerungsdaten1.Bezugs_Id = isamFile.GetStr("DY-RV-ANFID");
                steuerungsdaten1.Vsnr = isamFile.GetStr("DY-SVNR");
                // The LODY key id, zero-padded to twelve digits, becomes the Azvu reference.
                steuerungsdaten1.Azvu = String.Format("{0:D12}", isamFile.GetLong("DY-KEY-ID"));
                steuerungsdaten1.Anfgr = "GML57";
                steuerungsdaten1.Anfgr_Vers = ANFGR_VERSNR;
                rvbEbType1.Entgeltbescheinigungen = new RvbeaAntwort_TypEntgeltbescheinigungen();
                // D2 pads the single HINDGR code; for example 7 becomes "07". It is the only item
                // in Entgeltbescheinigungen.
                String entgBescheinigung1 = String.Format("{0:D2}", isamFile.GetLong("DY-DXEB-HINDGR"));
                rvbEbType1.Entgeltbescheinigungen.Items = new object[]
                {
                    entgBescheinigung1
                };
                return rvbEbType1;
            }

            // isamFileEnum == UsingIsamFile.LOGY
            RvbeaAntwort_Typ rvbEbType2 = new RvbeaAntwort_Typ();
            rvbEbType2.Versionsnummer = DXEB_VERSNR;
            rvbEbType2.Steuerungsdaten = new RvbeaSteuerungsdaten_EB_Typ();
            RvbeaSteuerungsdaten_EB_Typ steuerungsdaten2 = rvbEbType2.Steuerungsdaten;
            steuerungsdaten2.Ds_Id = dsId;
            steuerungsdaten2.Bbnras = String.Format("{0:D8}", isamFile.GetLong("GY-BBNRAB"));
            steuerungsdaten2.Bbnrvu = String.Format("{0:D8}", isamFile.GetLong("GY-BBNRVU"));
            steuerungsdaten2.Bezugs_Id = isamFile.GetStr("GY-BEZ-ID");
            steuerungsdaten2.Vsnr = isamFile.GetStr("GY-SVNR");
            // Azvu joins the company number padded to 5 digits, the personnel number padded to 6,
            // and the month as a six-digit JJJJMM integer. For example, company 12 and personnel
            // 345 give "00012000345" followed by the six month digits.
            steuerungsdaten2.Azvu = String.Format("{0:D5}{1:D6}{2:D6}", isamFile.FirmenNr, isamFile.GetLong("GY-PNR"),
                isamFile.GetDate("GY-ANFMON").AsInt(IsamDateFormats.JJJJMM));
            steuerungsdaten2.Anfgr = "GML57";
            steuerungsdaten2.Anfgr_Vers = ANFGR_VERSNR;
            rvbEbType2.Entgeltbescheinigungen = new RvbeaAntwort_TypEntgeltbescheinigungen();
            String entgBescheinigung2 = String.Format("{0:D2}", isamFile.GetLong("GY-DXEB-HINDGR"));
            rvbEbType2.Entgeltbescheinigungen.Items = new object[]
            {
                entgBescheinigung2
            };
            return rvbEbType2;
        }

        /// <summary>
        /// CreateXmlDataStringForKPP corresponds to AB_AUTO 1 and CreateXmlFile to AB_AUTO 0.
        /// </summary>
        private enum CallMode
        {
            CreateXmlDataStringForKPP,
            CreateXmlFile
        }

        /// <summary>
        /// Cast to int for AB_GUT: None gives 0, TempDataFileError 1, IsamSqlAccessError 2 and
        /// XmlSerializeError 3.
        /// </summary>
        private enum Errors
        {
            None,
            TempDataFileError,
            IsamSqlAccessError,
            XmlSerializeError
        }

        /// <summary>
        /// Each member name is parsed from an entry's isamDatei string, and its ToString result is
        /// the file name passed to IsamRepositoryGeneral.
        /// </summary>
        private enum UsingIsamFile
        {
            LOFY,
            LODY,
            LOGY
        }
    }
}
