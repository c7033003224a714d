/*
 * Receives a document stack message and acts on it only when its table marks it as payroll.
 * Accepted stacks have their files, the raw message and the metadata stored under a folder per
 * organization and per message, followed by a notification. HandleMessage skips a 4-byte prefix,
 * unpacks the rest into a per-message temp folder and parses the resulting XML with
 * GetDocumentStackContent, which fills the main table and the file list through DataTableToList.
 * Organization and file names come from the message and are joined with CombineWithinDirectory,
 * which throws when the result would leave its base folder. Any exception makes HandleMessage
 * return false, and the temp folder is deleted in a finally block on every path out of the try.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Dorrinex.Service.MessageGateway.Contract;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.HybridLohn;
using DALTETEC.OneClick.Contracts.LMG.DocumentStack;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.HybridLohn;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;
using DALTETEC.OneClick.Zip;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class DocumentStackHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Title that marks a stack as payroll, compared case-insensitively.
        /// </summary>
        private const string LohnUndGehalt = "Lohn/Gehalt";
        /// <summary>
        /// Alternative key, compared with the table's DocumentType when the title does not match.
        /// </summary>
        private const string DocumentType = "3";
        private readonly string _documentStackDir;
        private readonly string _documentStackTempDir;
        /// <summary>
        /// Creates the document stack folder under DataPath and its Temp subfolder, so both exist
        /// before any message is handled.
        /// </summary>
        public DocumentStackHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
            _documentStackDir = Path.Combine(DataPath, Constants.Documentstack);

            if (!Directory.Exists(_documentStackDir))
            {
                Directory.CreateDirectory(_documentStackDir);
            }
            
            _documentStackTempDir = Path.Combine(_documentStackDir,Constants.Temp);
            if (!Directory.Exists(_documentStackTempDir))
            {
                Directory.CreateDirectory(_documentStackTempDir);
            }
        }
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            // Each message gets its own temp folder. A null MessageId is replaced with an empty
            // string, and Path.Combine then yields the Temp folder itself.
            var fullDocumentStackTempDir = DirectoryHelper.CreateDirectory(
                Path.Combine(_documentStackTempDir,
                    lmgMessageContext.Description.MessageId??""));
            try
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Debug("DocumentenStack wird verarbeitet");
                
                // The first 4 bytes are skipped, so a 104-byte content gives a 100-byte payload.
                // Content shorter than 4 bytes gives a negative array size, which throws and ends
                // as a false result in the catch below.
                byte[] dataContent = new byte[lmgMessageContext.Content.Length - 4];
                var fullFilePath = Path.Combine(fullDocumentStackTempDir, lmgMessageContext.Description.MessageId + ".content");
                var fullOutputPath = Path.Combine(fullDocumentStackTempDir, lmgMessageContext.Description.MessageId + ".xml");

                Array.Copy(lmgMessageContext.Content, 4,
                    dataContent, 0, lmgMessageContext.Content.Length - 4);
                // der Inhalt von der Nachricht wird zuerste ins Filesystem geschrieben
                ZipHelper.UnGzipLmgMessageContent(fullFilePath, fullOutputPath, dataContent);

                // The unpacked XML is found by scanning the temp folder for the first *.xml file,
                // not by using fullOutputPath directly.
                var localFile = new DirectoryInfo(fullDocumentStackTempDir).GetFiles("*.xml").FirstOrDefault();
                if (localFile != null && File.Exists(localFile.FullName))
                {
                    dataContent = File.ReadAllBytes(localFile.FullName);
                }
                else
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn("Die Datei im Zip-Archiv konnte nicht gefunden werden.");
                    // Nothing unpacked means nothing to store, so the stored or default result is
                    // returned without setting an error.
                    return GetLastError().GetHandleResult();
                }

                // um den Content zu lesen, in den byteArray muss Protokollkopf weg werden
                using (MemoryStream msIn = new MemoryStream(dataContent))
                {
                        // At this point dataContent holds the bytes of the unpacked XML file, not
                        // the gzip payload.
                        DocumentStackContext? dsc = GetDocumentStackContent(msIn);

                        // A stack without files is dropped with the current result, and nothing is
                        // written.
                        if (dsc == null || dsc.Files.Count <= 0)
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn("DocumentenStack ist leer oder nicht vorhanden.");
                            return GetLastError().GetHandleResult();
                        }

                        if (dsc.Table == null)
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn("DocumentenStack Table ist leer oder nicht vorhanden.");
                            return GetLastError().GetHandleResult();
                        }
                        // The stack is accepted when Title is non-empty and either Title is
                        // Lohn/Gehalt or DocumentType is 3; an empty Title is always rejected.
                        // Example: Title Rechnung with DocumentType 3 passes, while Title Rechnung
                        // with DocumentType 1 is rejected.
                        if (string.IsNullOrEmpty(dsc.Table.Title) || (!dsc.Table.Title.Equals(LohnUndGehalt, StringComparison.CurrentCultureIgnoreCase) &&
                                               !dsc.Table.DocumentType.Equals(DocumentType, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            var warnMsg = "DocumentenStack haben anderen Title "+dsc.Table.Title+" wie erwartet Lohn/Gehalt-->Nachricht wird deswegen nicht gelöscht";
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn(warnMsg);
                            // Only messages from the portal get a distinct stored result, carrying
                            // false and DocumentStackMsgIsNotForDaltetec; other sources return the
                            // current result unchanged.
                            if (lmgMessageContext.MessageSource == LmgMessageSourceTypes.MessageFromPortal)
                            {
                                LastError = new SocialNetworkMemberUpdateHandleResult(false, LmgMessageHandleErrorTypes.DocumentStackMsgIsNotForDaltetec);
                                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn("Diese Nachricht sollte vom Portal nicht gelöscht werden.");
                            }
                            return GetLastError().GetHandleResult();
                        }

                        // Organization comes from the message, so it is joined through
                        // CombineWithinDirectory. A value such as ..\x throws
                        // InvalidDataException, which the catch turns into false.
                        var docStackDir = DirectoryHelper.CreateDirectory(
                            CombineWithinDirectory(_documentStackDir,
                                dsc.Table.Organization));

                        // This per-message folder under the organization folder receives the
                        // single files, the raw content, the header and the metadata XML.
                        var fullDocumentStackDir = DirectoryHelper.CreateDirectory(
                            Path.Combine(docStackDir,
                                lmgMessageContext.Description?.MessageId));
                        // jetzt wird die einzelne Datei gespeichert.
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack)
                            .Debug("DocumentenStack:Einzelne Dateien werden auch gespeichert.");

                        foreach (var file in dsc.Files)
                        {
                            // Each file name from the stack is checked the same way, so no file is
                            // written outside the message folder.
                            var filePath = CombineWithinDirectory(fullDocumentStackDir, file.Filename);

                            // Only the writer's BaseStream is used, so the bytes are copied
                            // unchanged and no text is encoded.
                            using (var streamWriter = new StreamWriter(filePath))
                            {
                                using (var memoryStream = new MemoryStream(file.Stream))
                                {
                                    memoryStream.CopyTo(streamWriter.BaseStream);
                                }
                            }
                        }

                        // jetzt wird die orginalMsg gespeichert.
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack)
                            .Debug("DocumentenStack: Orginal LMg Msg werden auch gespeichert.");

                        // fullFilePath is named after the MessageId, so these files become
                        // MessageId.content and MessageId.header.
                        var localContentFile = Path.Combine(fullDocumentStackDir, Path.GetFileNameWithoutExtension(fullFilePath) + ".content");

                        var localHeaderFile = Path.Combine(fullDocumentStackDir, Path.GetFileNameWithoutExtension(fullFilePath) + ".header");

                        // The full original content is kept, including the 4 bytes skipped above.
                        File.WriteAllBytes(localContentFile, lmgMessageContext.Content);
                        GenericXmlSerializer.SerializeIt<MessageDescription>(lmgMessageContext.Description, localHeaderFile);

                        //zum Schluss werden die Meta-Nachricht gespeichert.//
                        //zuerste auch die unnötige Infos weglöschen
                        var temp = Path.Combine(fullDocumentStackDir, lmgMessageContext.Description?.MessageId + ".xml");
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack)
                            .Debug("DocumentenStack: Meta-Informationen werden gespeichert.");

                        // Each file's bytes are cleared before serializing, because the contents
                        // are already on disk from the loop above and the metadata XML needs only
                        // the other fields.
                        dsc.Files.ToList().ForEach(x=>x.Stream = Array.Empty<byte>());
                        GenericXmlSerializer.SerializeIt<DocumentStackContext>(dsc, temp);
                        // jetztzum Schluss wird ein Notification angelegt.//
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack)
                            .Debug("DocumentenStack: eine Benachrichtigung wird generiert.");
                        var msg = CreateMsg("Sie haben neue Dokumente erhalten.", NotificationMessageTypes.DokumentenStack);
                        // The payload is built from the cleared stack and the MessageId, with an
                        // empty first argument.
                        msg.PayLoad = GetPayLoad("", dsc, lmgMessageContext?.Description?.MessageId);
                        CreateNotification(msg);
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack)
                            .Debug("DocumentenStack wurde verarbeitet");
                    
                }
            }
           
                
             catch (Exception ex)
            {
                // Any failure, including a path rejected by CombineWithinDirectory or a short
                // content, is logged and reported as false; the finally block still runs.
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Error).Error(ex);
                return false;
            }
            finally
            {
                try
                {
                    // The temp folder is removed recursively. A failed delete is only logged and
                    // does not change the value already being returned.
                    DirectoryInfo di = new DirectoryInfo(fullDocumentStackTempDir);
                    if (di.Exists)
                    {
                        di.Delete(true);
                    }
                }
                catch (Exception e)
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Error).Error("Fehler beim TempVerzeichnis-Aufräumen:");
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Error).Error(e);
                }
            }
            // Reached after a fully stored stack; returns the stored result or a newly created
            // NoError result.
            return GetLastError().GetHandleResult();
        }

        /// <summary>
        /// Joins relativePath to baseDir and throws InvalidDataException unless the full result is
        /// baseDir itself or lies below it. Example: base C:\Data\DS with Org1 gives
        /// C:\Data\DS\Org1 and passes, while ..\Other gives C:\Data\Other and throws. Requiring a
        /// separator after the base stops C:\Data\DSX from matching as a prefix. A rooted
        /// relativePath replaces the base in Path.Combine and is rejected unless it points inside
        /// baseDir. The combined path is returned, not the normalized one.
        /// </summary>
        private static string CombineWithinDirectory(string baseDir, string relativePath)
        {
            var combined = Path.Combine(baseDir, relativePath);
            var basePath = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var fullPath = Path.GetFullPath(combined).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!fullPath.Equals(basePath, StringComparison.OrdinalIgnoreCase) &&
                !fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Der Pfad '" + relativePath + "' liegt außerhalb von '" + baseDir + "'.");
            }
            return combined;
        }

        /// <summary>
        /// Reads the XML as a DiffGram into a DataSet, with DTD processing prohibited and no
        /// resolver. A table named Table, in any letter case, supplies its first row as the main
        /// table. Every other table is mapped to the file list, so if there are several, the last
        /// one read wins. The returned object is never null, but Table or Files keep whatever a new
        /// DocumentStackContext holds when the XML lacks those tables.
        /// </summary>
        public DocumentStackContext? GetDocumentStackContent(Stream stream)
        {
            DataSet dataSet = new DataSet();
            using (var xmlReader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                dataSet.ReadXml(xmlReader, XmlReadMode.DiffGram); // Erstellung einer Tabelle
            }
            DocumentStackContext documentStackContext = new DocumentStackContext();


            foreach (DataTable table in dataSet.Tables)
            {
                // Writes each table name to the console as a trace.
                Console.WriteLine("Tabelle: " + table.TableName);
                if (table.TableName.Equals("Table",StringComparison.CurrentCultureIgnoreCase))
                {
                    documentStackContext.Table = DataTableToList<MainTable>(table).FirstOrDefault();
                }
                else
                {
                    documentStackContext.Files = DataTableToList<FilesTable>(table);
                }
            }

            return documentStackContext;
        }

        /// <summary>
        /// Maps each row to a new T by its public properties. The column name is the PropertyName
        /// of a ProtoBufFieldMap attribute when present, otherwise the property name. Missing
        /// columns and DBNull cells leave the property at its default. A conversion failure is
        /// logged, and the row is still added with that property unset.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            var fields = typeof(T).GetProperties();
            foreach (DataRow row in table.Rows)
            {
                T record = new T();
                foreach (var fieldInfo in fields)
                {
                    var protoBufFieldMap = fieldInfo.GetCustomAttributes<ProtoBufFieldMapAttribute>().FirstOrDefault();
                    string fieldName = protoBufFieldMap == null ? fieldInfo.Name : protoBufFieldMap.PropertyName;
                    if (table.Columns.Contains(fieldName) && row[fieldName] != DBNull.Value)
                    {
                        try
                        {
                            if (fieldName.Equals("MetaData", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // MetaData holds escaped XML, so it is unescaped first and then
                                // deserialized into AccountingMetadata.
                                string unescapedXml = XmlTools.UnescapeXml(row[fieldName].ToString());
                                fieldInfo.SetValue(record,
                                    GenericXmlSerializer.DeserializeByString<AccountingMetadata>(unescapedXml));
                            }
                            else if (fieldName.Equals("Stream", StringComparison.CurrentCultureIgnoreCase))
                                //byte[]
                            {
                                // Stream cells are assigned as they are, without conversion.
                                fieldInfo.SetValue(record, row[fieldName]);
                            }
                            else
                            {
                                // All other values go through their string form and are converted
                                // by BasisConverter using the property type's name, such as String
                                // or Int32.
                                fieldInfo.SetValue(record,
                                    BasisConverter.GetValue(row[fieldName].ToString(),
                                        fieldInfo.PropertyType.Name, ""));
                            }
                        }
                        catch (Exception e)
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Error).Error(e);
                        }
                    }
                }

                list.Add(record);
            }

            return list;
        }
        /// <summary>
        /// Returns the stored result, creating and storing a NoError result the first time none is
        /// set.
        /// </summary>
        public override ILmgMessageHandleResult GetLastError()
        {
            return this.LastError ?? (this.LastError =
                new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError));
        }

    }
}
