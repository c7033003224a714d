/*
 * Builds an ELMA eKIST XML report from a temp file of ISAM record references and writes it to a
 * destination file. The constructor copies every setting from the legacy Kotoko object.
 * StartProcedur reads the temp file into isamDataInfos, and CreationELMAEKXml then builds the
 * object tree top-down: header, procedure, message, report data, and one record per ISAM entry,
 * each read from the LOKX store. It finally serializes the tree. Failures are not thrown out of
 * StartProcedur; they set error, which SetKotokoErrorReturnValue copies into Ktk.AB_GUT, so it
 * must be called after StartProcedur.
 */
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.Common;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.CreateELMAEK
{
    class CreateELMAEKXml : KotokoDirectCallBase
    {
        /// <summary>
        /// Written as a number to AB_GUT: None=0, TempDataFileError=1, IsamSqlAccessError=2,
        /// XmlSerializeError=3.
        /// </summary>
        private enum Errors
        {
            None,
            TempDataFileError,
            IsamSqlAccessError,
            XmlSerializeError
        };

        private const string ELMAKOM_VERSNR = "1.0";
        private const string EKIST_VERSNR = "000001";
        private const string EKIST_SPRACHE = "de";
        private readonly string tempPath;
        private readonly string generalPath;
        private readonly string nameTempFile;
        private readonly string destDirectory;
        private readonly string destFilename;
        private readonly string datenArt;
        private readonly string authStNr;
        private readonly Int64 accountId;
        private readonly DateTime creationDateWithoutMs;
        private readonly string kundenID;
        private readonly Guid headerUUID;
        private readonly string verarbLauf;
        private readonly Guid meldungUUID;
        private readonly string bzStNr;
        private readonly string melderKey;
        private readonly string dienstleisterKey;
        private readonly Int64 meldeMonat;
        private readonly Int64 meldeJahr;
        private readonly Encoding encodingXmlSerialize = Encoding.UTF8;
        /// <summary>
        /// Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET Core,
        /// so reading the temp file depends on the runtime.
        /// </summary>
        private readonly Encoding encodingOfTempfile = Encoding.Default;

        /// <summary>
        /// Stays None on success; each failing step sets it and returns, so at most one value is
        /// set per run.
        /// </summary>
        private Errors error;
        /// <summary>
        /// Filled by StartProcedur; each entry becomes one Datensatz, in order.
        /// </summary>
        private IsamDataInfo[] isamDataInfos;
        private List<Object> dsList = new List<Object>();

        public CreateELMAEKXml(Contracts.LegacyKotoko ktk)
        {
            Ktk = ktk;
            tempPath = ktk.AB_PFAD_TEMP;
            generalPath = ktk.AB_PFAD_GENERAL;
            nameTempFile = ktk.AB_AA_1;
            destDirectory = ktk.AB_ZUSATZ_MASKE;
            destFilename = ktk.AB_AA_2;
            datenArt = ktk.AB_AA_3;
            authStNr = ktk.AB_AA_4;
            // The constructor has no error handling: a value that Convert, ParseExact or the Guid
            // constructor cannot parse throws out of it instead of setting error.
            accountId = Convert.ToInt64(ktk.AB_NN_5);
            const string CREATION_DATE_FORMAT = "yyyyMMddHHmmssffffff";
            // Expects exactly 20 digits: a 4-digit year, then month, day, hour, minute and second,
            // then six fraction digits.
            var creationDate = DateTime.ParseExact(ktk.AB_AA_6, CREATION_DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
            // Drops the fractional seconds, so the serialized ErstellungsDatum carries none; the
            // DateTime Kind is Unspecified.
            creationDateWithoutMs = new DateTime(creationDate.Year, creationDate.Month, creationDate.Day, creationDate.Hour, creationDate.Minute, creationDate.Second);
            // For example, fields "A", "B" and "C" give "A_B C".
            kundenID = ktk.AB_AA_15 + "_" + ktk.AB_AA_16 + " " + ktk.AB_AA_17;
            headerUUID = new Guid(ktk.AB_AA_8);
            verarbLauf = ktk.AB_AA_9;
            meldungUUID = new Guid(ktk.AB_AA_10);
            bzStNr = authStNr;
            melderKey = ktk.AB_AA_11;
            dienstleisterKey = ktk.AB_AA_12;
            meldeMonat = Convert.ToInt64(ktk.AB_NN_13);
            meldeJahr = Convert.ToInt64(ktk.AB_NN_14);
        }

        public override void StartProcedur()
        {
            // A null result counts as an unreadable temp file; nothing is built or written.
            isamDataInfos = IsamDataInfoFactory.ReadIsamDataInfos(Path.Combine(tempPath, nameTempFile), encodingOfTempfile);
            if (isamDataInfos == null)
            {
                error = Errors.TempDataFileError;
                return;
            }
            CreationELMAEKXml();
        }

        public override void SetKotokoErrorReturnValue()
        {
            Ktk.AB_GUT = (long)error;
        }

        #region private Methoden

        /// <summary>
        /// Any exception while building the tree (ISAM read, missing record, too few keys, bad
        /// Guid) maps to IsamSqlAccessError and skips serialization, so no output file is created.
        /// </summary>
        private void CreationELMAEKXml()
        {
            ELMAEK elmaEK;
            try
            {
                elmaEK = new ELMAEK()
                {
                    Item = CreateElmakom()
                };
            }
            catch (Exception)
            {
                error = Errors.IsamSqlAccessError;
                return;
            }
            SerializeXml(elmaEK);
        }

        private ELMAKOM CreateElmakom()
        {
            return new ELMAKOM()
            {
                ELMAHeader = CreateElmaHeader(),
                ELMAVerfahren = CreateElmaVerfahren()
            };
        }

        private ELMAKOMELMAHeader CreateElmaHeader()
        {
            // AccountID is zero-padded to ten digits, for example 12345 becomes "0000012345".
            return new ELMAKOMELMAHeader()
            {
                DatenArt = ELMAKOMELMAHeaderDatenArt.ELMA_EK,
                AuthSteuernummer = authStNr,
                AccountID = string.Format("{0:D10}", accountId),
                ErstellungsDatum = creationDateWithoutMs,
                KundeneigeneID = kundenID,
                UUID = headerUUID.ToString("D"),
                Verarbeitungslauf = Verarbeitungslauf1.PRODUKTIONSLAUF,
                VerarbeitungslaufSpecified = false // aus dem ELMA Github-Projekt: es gibt nur Produktionsläufe, ergo: nie Feld Verarbeitungslauf schreiben
            };
        }

        private ELMAKOMELMAVerfahren CreateElmaVerfahren()
        {
            return new ELMAKOMELMAVerfahren()
            {
                Item = new eKIST()
                {
                    version = versionType.Item000001,
                    Item = CreateMeldung()
                }
            };
        }

        private meldungsType CreateMeldung()
        {
            // A blank Dienstleisterschluessel becomes null, so XmlSerializer omits that element
            // instead of writing an empty one.
            return new meldungsType()
            {
                UUID = meldungUUID.ToString("D"),
                Melder = new melderType()
                {
                    BZStNummer = bzStNr,
                    Melderschluessel = melderKey,
                    Dienstleisterschluessel = string.IsNullOrWhiteSpace(dienstleisterKey)? null : dienstleisterKey
                },
                Meldedaten = CreateMeldedaten()
            };
        }

        private meldedatenType CreateMeldedaten()
        {
            // Month and year are written unpadded, for example 3 becomes "3".
            return new meldedatenType()
            {
                // Wahl der Lieferungsart: hier immer Erstlieferung, da Daten immer für eine spezifische Kasse (FA+BBKaNr.) bestimmt sind
                Item = new meldedatenTypeErstlieferung()
                {
                    Meldezeitraum = new meldezeitraumType()
                    {
                        Monat = meldeMonat.ToString(),
                        Jahr = meldeJahr.ToString()
                    },
                    Datensaetze = CreateDatensaetze()
                }
            };
        }

        /// <summary>
        /// An empty isamDataInfos array yields an empty Datensaetze array.
        /// </summary>
        private datensaetzeTypeDatensatz[] CreateDatensaetze()
        {
            List<datensaetzeTypeDatensatz> datensaetze = new List<datensaetzeTypeDatensatz>();
            foreach (IsamDataInfo isamInfo in isamDataInfos)
            {
                datensaetze.Add(CreateDatensatz(isamInfo));
            }
            return datensaetze.ToArray();
        }

        private datensaetzeTypeDatensatz CreateDatensatz(IsamDataInfo isamInfo)
        {
            // The first four entries of isamInfo.keys map in order to the LOKX key fields. Fewer
            // than four throws IndexOutOfRangeException, which CreationELMAEKXml turns into
            // IsamSqlAccessError.
            Dictionary<String, Object> keyDict = new Dictionary<String, Object>()
            {
                {"KX-PNR", isamInfo.keys[0]},
                {"KX-DATUM", isamInfo.keys[1] },
                {"KX-KOMO", isamInfo.keys[2] },
                {"KX-LFN", isamInfo.keys[3] }
            };
            CobRecord lokx;
            // A repository is opened per record and disposed right after its single read.
            using (IsamRepositoryGeneral isamRepositoryGeneral = new IsamRepositoryGeneral(generalPath, "LOKX"))
            {
                lokx = isamRepositoryGeneral.Read(keyDict, isamInfo.firmenNr);
            }
            // A missing LOKX record aborts the whole report: the exception is caught in
            // CreationELMAEKXml as IsamSqlAccessError.
            if (lokx.Ds == null)
            {
                throw new NullReferenceException();
            }
            // The "D" format gives 36 characters with hyphens and no braces.
            return new datensaetzeTypeDatensatz()
            {
                UUID = new Guid(isamInfo.data).ToString("D"),
                Kindergeldberechtigter = CreateKindergeldberechtigter(lokx)
            };
        }

        private kindergeldberechtigterType CreateKindergeldberechtigter(CobRecord lokx)
        {
            // AnzahlKinder and Familienstand are written unpadded, while the D3/D8 formats
            // zero-pad, for example 4 becomes "004".
            return new kindergeldberechtigterType()
            {
                AnzahlKinder = lokx.GetLong("KX-ANZ-KI").ToString(),
                Familienstand = lokx.GetLong("KX-FAMST").ToString(),
                Staatsangehoerigkeit = $"{lokx.GetLong("KX-STAAT"):D3}",      // linksbuendig mit 3 Stellen auffuellen
                Wohnsitzstaat = $"{lokx.GetLong("KX-WOHNS"):D3}",             // linksbuendig mit 3 Stellen auffuellen
                Gemeindeschluessel = $"{lokx.GetLong("KX-GEMSCHL"):D8}",      // linksbuendig mit 8 Stellen auffuellen
                Zahlungen = new zahlungswegType()
                {
                    Ausgezahlt = lokx.GetDec("KX-AUGEZ"),
                    Aufgerechnet = lokx.GetDec("KX-AUFRECH"),
                    AbgezweigtErstattet = lokx.GetDec("KX-ABGZ-ERS"),
                    Saldo = lokx.GetDec("KX-SALDO")
                },
                Kinder = CreateKinder(lokx)
            };
        }
        private kinderTypeKind[] CreateKinder(CobRecord lokx)
        {
            List<kinderTypeKind> kinder = new List<kinderTypeKind>();
            // The child count drives numbered field names from 1 to n; for example, 2 reads
            // KX-KI-O-1 through KX-KI-S-2. A count of 0 or less yields an empty Kinder array.
            int anzahlKinder = (int) lokx.GetLong("KX-ANZ-KI");
            for (int i = 1; i <= anzahlKinder; i++)
            {
                string keyOrdnungszahl = $"KX-KI-O-{i}";
                string keyGeschlecht = $"KX-KI-G-{i}";
                string keyAlter = $"KX-KI-A-{i}";
                string keyWohnsitzstaat = $"KX-KI-W-{i}";
                string keyStaatsangehoerigkeit = $"KX-KI-S-{i}";
                // Geschlecht maps 1 to Item1 and 2 to Item2; every other value becomes Item3.
                kinderTypeKind kind = new kinderTypeKind()
                {
                    Ordnungszahl = lokx.GetLong(keyOrdnungszahl).ToString(),
                    Geschlecht = lokx.GetLong(keyGeschlecht) == 1 ? geschlechtType.Item1 :
                                 lokx.GetLong(keyGeschlecht) == 2 ? geschlechtType.Item2 : geschlechtType.Item3,
                    Alter = lokx.GetLong(keyAlter).ToString(),
                    Wohnsitzstaat = $"{lokx.GetLong(keyWohnsitzstaat):D3}",
                    Staatsangehoerigkeit = $"{lokx.GetLong(keyStaatsangehoerigkeit):D3}",
                };
                kinder.Add(kind);
            }
            return kinder.ToArray();
        }

        /// <summary>
        /// Creates the destination directory if missing, and FileInfo.Create overwrites an existing
        /// file. Any exception here sets XmlSerializeError.
        /// </summary>
        private void SerializeXml(ELMAEK elmaekXml)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(Path.Combine(destDirectory, destFilename));
                if (!Directory.Exists(destDirectory))
                {
                    Directory.CreateDirectory(destDirectory);
                }
                // Encoding.UTF8 writes a byte-order mark, and XmlSerializer takes the XML
                // declaration's encoding from this writer.
                using (StreamWriter writer = new StreamWriter(fileInfo.Create(), encodingXmlSerialize))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ELMAEK));
                    serializer.Serialize(writer, elmaekXml);
                }
            }
            catch
            {
                error = Errors.XmlSerializeError;
            }
        }

        #endregion
    }
}
