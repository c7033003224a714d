/*
 * Takes a document-stack message, skips the first four bytes of its content, gunzips the rest into
 * a per-message working folder and reads the XML found there as a DataSet diffgram.
 * GetDocumentStackContent maps the table named "Table" onto one MainTable and the other table onto
 * the list of FilesTable rows, using DataTableToList, which fills properties by reflection. The
 * stack is stored only if it holds files and its main table passes the title and type check.
 * Stored stacks go into a folder per organization and message: each file, the raw message content,
 * its serialized header and the metadata XML with the file bytes blanked. A notification carrying
 * a payload built from the stack is then created. The working folder is removed in finally, and
 * results come from GetLastError, which defaults to a no-error result.
 */
using Logging = Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.HybridLohn;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.DocumentStack;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;
using DALTETEC.OneClick.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using AccountingMetadata = DALTETEC.OneClick.Contracts.LMG.DocumentStack.AccountingMetadata;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class DocumentStackHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Title the main table must carry for the stack to be stored; compared ignoring case.
        /// </summary>
        private const string LohnUndGehalt = "Lohn/Gehalt";
        /// <summary>
        /// DocumentType value that is accepted in place of a matching title, as long as the title
        /// is not empty.
        /// </summary>
        private const string DocumentType = "3";

        /// <summary>
        /// Root under DataPath where stacks are kept, with one subfolder per organization and,
        /// below it, one per message id.
        /// </summary>
        private readonly string _documentStackDir;
        /// <summary>
        /// Parent of the per-message working folders; each of these is deleted once its message is
        /// handled.
        /// </summary>
        private readonly string _documentStackTempDir;

        /// <summary>
        /// Both directories are created here, so HandleMessage can rely on them existing; DataPath
        /// comes from the base class.
        /// </summary>
        public DocumentStackHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
            _documentStackDir = Path.Combine(DataPath, Constants.Documentstack);
            if (!Directory.Exists(_documentStackDir))
            {
                Directory.CreateDirectory(_documentStackDir);
            }

            _documentStackTempDir = Path.Combine(_documentStackDir, Constants.Temp);
            if (!Directory.Exists(_documentStackTempDir))
            {
                Directory.CreateDirectory(_documentStackTempDir);
            }
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            // A null MessageId becomes "", and the working folder's contents are deleted in the
            // finally block below.
            var documentStackMsgTempDir = DirectoryHelper.CreateDirectory(Path.Combine(_documentStackTempDir, lmgMessageContext.Description.MessageId??""));

            try
            {
                Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Debug("DocumentenStack wird verarbeitet");
                // The first four bytes of Content are skipped and the rest is treated as gzip
                // data. For example, 1004 bytes of content give a 1000-byte buffer copied from
                // offset 4. Content shorter than four bytes gives a negative array size, which
                // throws; the catch then returns false.
                var xmlContent = new byte[lmgMessageContext.Content.Length - 4];
                var msgContentTempFilePath = Path.Combine(documentStackMsgTempDir, lmgMessageContext.Description.MessageId + ".content");
                var xmlFilePath = Path.Combine(documentStackMsgTempDir, lmgMessageContext.Description.MessageId + ".xml");

                Array.Copy(lmgMessageContext.Content, 4, xmlContent, 0, lmgMessageContext.Content.Length - 4);
                
                // The XML is then looked up by extension in the working folder, not through
                // xmlFilePath.
                ZipHelper.UnGzipLmgMessageContent(msgContentTempFilePath, xmlFilePath, xmlContent);

                var att = new DirectoryInfo(documentStackMsgTempDir).GetFiles("*.xml").FirstOrDefault();
                if (att != null && File.Exists(att.FullName))
                {
                    // From here on xmlContent holds the decompressed XML instead of the gzip
                    // bytes.
                    xmlContent = File.ReadAllBytes(att.FullName);
                }
                else
                {
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Warn("Die Datei im Zip-Archiv konnte nicht gefunden werden.");
                    // When no XML is found, handling ends with the current last result, which is
                    // success unless LastError was set earlier on this instance.
                    return GetLastError().GetHandleResult();
                }

                using (var mems = new MemoryStream(xmlContent))
                {
                    var documentStackContext = GetDocumentStackContent(mems);

                    if (documentStackContext == null || documentStackContext.Files.Count == 0)
                    {
                        Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Warn("DocumentenStack ist leer oder nicht vorhanden.");
                        return GetLastError().GetHandleResult();
                    }

                    if (documentStackContext.Table == null)
                    {
                        Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Warn("DocumentenStack Table ist leer oder nicht vorhanden.");
                        return GetLastError().GetHandleResult();
                    }

                    else if (string.IsNullOrEmpty(documentStackContext.Table.Title) || !documentStackContext.Table.Title.Equals(LohnUndGehalt, StringComparison.CurrentCultureIgnoreCase) && !documentStackContext.Table.DocumentType.Equals(DocumentType, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Reached when the title is empty, or when it is neither "Lohn/Gehalt" nor
                        // paired with DocumentType "3". Because && binds tighter than ||, an empty
                        // title is rejected even when DocumentType matches.
                        var msg = "DocumentenStack haben anderen Title " + documentStackContext.Table.Title + " wie erwartet Lohn/Gehalt-->Nachricht wird deswegen nicht gelöscht";
                        Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Warn(msg);

                        // Only messages from the portal get a failure result. Other sources return
                        // the current result, normally success.
                        if (lmgMessageContext.MessageSource != LmgMessageSourceTypes.MessageFromPortal)
                        {   
                            return GetLastError().GetHandleResult();   
                        }

                        // The failure is stored in LastError, so this call and later GetLastError
                        // calls on this instance report DocumentStackMsgIsNotForDaltetec.
                        LastError = new MessageHandleResults.SocialNetworkMemberUpdateHandleResult(false,
                            MessageHandleResults.LmgMessageHandleErrorTypes.DocumentStackMsgIsNotForDaltetec);
                        Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Warn("Diese Nachricht sollte vom Portal nicht gelöscht werden.");
                        return GetLastError().GetHandleResult();
                    }

                    // An Organization value that resolves outside the stack root, such as "..\x",
                    // throws here, and the catch turns that into false.
                    var docStackTargetMsgDir = DirectoryHelper.CreateDirectory(CombineWithinDirectory(_documentStackDir, documentStackContext.Table.Organization));

                    var docStackFilesTargetMsgDir = DirectoryHelper.CreateDirectory(CombineWithinDirectory(docStackTargetMsgDir, lmgMessageContext.Description?.MessageId));
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Debug("DocumentenStack:Einzelne Dateien werden auch gespeichert.");
                    foreach (var fileTable in documentStackContext.Files)
                    {
                        // Each Filename goes through the same containment check, so a name that
                        // escapes the message folder throws before any file is written. The
                        // StreamWriter is used only for its underlying stream, so the bytes are
                        // copied unchanged with no text encoding.
                        using (var swFiles = new StreamWriter(CombineWithinDirectory(docStackFilesTargetMsgDir, fileTable.Filename)))
                        {
                            using (var ms = new MemoryStream(fileTable.Stream))
                            {
                                ms.CopyTo(swFiles.BaseStream);
                            }
                        }
                    }

                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Debug("DocumentenStack: Orginal LMg Msg werden auch gespeichert.");
                    // The name comes from the temp content path, so it equals MessageId. The
                    // stored content still includes its four-byte prefix.
                    var lmgMsgContentFilepath = Path.Combine(docStackFilesTargetMsgDir, Path.GetFileNameWithoutExtension(msgContentTempFilePath) + ".content");
                    var lmgMsgHeaderFilepath = Path.Combine(docStackFilesTargetMsgDir, Path.GetFileNameWithoutExtension(msgContentTempFilePath) + ".header");

                    File.WriteAllBytes(lmgMsgContentFilepath, lmgMessageContext.Content);
                    GenericXmlSerializer.SerializeIt(lmgMessageContext.Description, lmgMsgHeaderFilepath);

                    var lmgFile = Path.Combine(docStackFilesTargetMsgDir, lmgMessageContext.Description?.MessageId + ".xml");
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Debug("DocumentenStack: Meta-Informationen werden gespeichert.");
                    // Blanking every file's bytes keeps the metadata XML from repeating the files
                    // written above. It changes documentStackContext itself, so the payload built
                    // below also sees empty streams.
                    documentStackContext.Files.ToList().ForEach(x => x.Stream = new byte[0]);
                    GenericXmlSerializer.SerializeIt(documentStackContext, lmgFile);

                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Debug("DocumentenStack: eine Benachrichtigung wird generiert.");
                    var notificationDto = CreateMsg(@"Sie haben neue Dokumente erhalten.", NotificationMessageTypes.SocialNetworkMsg3DocumentStack);
                    notificationDto.PayLoad = GetPayLoad("", documentStackContext, lmgMessageContext?.Description?.MessageId);
                    CreateNotification(notificationDto);

                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Debug("DocumentenStack wurde verarbeitet");
                }
            }
            catch (Exception e)
            {
                Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.Debug).Error(e);
                // Any exception returns false directly, without consulting GetLastError; the
                // finally block still runs.
                return false;
            }
            finally
            {
                // Cleanup errors are only logged, so they never replace the method's result.
                try
                {
                    var di = new DirectoryInfo(documentStackMsgTempDir);
                    if (di.Exists)
                    {
                        di.Delete(true);
                    }
                }
                catch (Exception e)
                {
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.Debug).Error("Fehler beim TempVerzeichnis-Aufräumen:");
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.Debug).Error(e);
                }
            }

            // Normal end: returns the default no-error result unless LastError was set earlier on
            // this instance.
            return GetLastError().GetHandleResult();
        }

        /// <summary>
        /// Resolves name under baseDir and returns the full path only if it stays inside baseDir;
        /// otherwise it throws InvalidDataException. basePath ends in exactly one separator, so
        /// "C:\s\ab" does not count as inside "C:\s\a". The second test accepts a name that
        /// resolves to baseDir itself, such as ".". Example: base "C:\s" with "org1" gives
        /// "C:\s\org1", while "..\x" gives "C:\x" and throws. The comparison ignores case.
        /// </summary>
        private static string CombineWithinDirectory(string baseDir, string name)
        {
            var basePath = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(baseDir, name));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar, basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Pfad liegt außerhalb des Zielverzeichnisses: " + name);
            }

            return fullPath;
        }

        /// <summary>
        /// A table named "Table", in any case, supplies its first row as the MainTable. Every other
        /// table overwrites Files, so when there are several, only the last one read is kept.
        /// Tables that are absent leave the matching property as the new context has it.
        /// </summary>
        public DocumentStackContext GetDocumentStackContent(Stream stream)
        {
            var ds = new DataSet();
            ds.ReadXml(stream, XmlReadMode.DiffGram);
            var documentStackContext = new DocumentStackContext();

            foreach (DataTable dataTable in ds.Tables)
            {
                Console.WriteLine("Tabelle: " + dataTable.TableName);
                if (dataTable.TableName.Equals("Table", StringComparison.CurrentCultureIgnoreCase))
                {
                    documentStackContext.Table = DataTableToList<MainTable>(dataTable).FirstOrDefault();
                    continue;
                }
                documentStackContext.Files = DataTableToList<FilesTable>(dataTable);
            }

            return documentStackContext;
        }

        /// <summary>
        /// Builds one T per row and fills each public property whose column exists. The column name
        /// is taken from ProtoBufFieldMapAttribute.PropertyName if present, otherwise from the
        /// property name. DBNull cells leave the property at its default. "MetaData" is unescaped
        /// and deserialized as AccountingMetadata, "Stream" is assigned as the raw cell object, and
        /// all other columns are converted from text by BasisConverter according to the property's
        /// type name. A failing property is logged and left at its default, and the row is still
        /// added.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable table) where T : new()
        {
            var list = new List<T>();
            var attr = typeof(T).GetProperties();
            foreach (DataRow row in table.Rows)
            {
                var t = new T();
                foreach (var info in attr)
                {
                    var attribute = info.GetCustomAttributes<ProtoBufFieldMapAttribute>()
                        .FirstOrDefault();
                    var name = attribute == null ? info.Name : attribute.PropertyName;
                    if (table.Columns.Contains(name))
                    {
                        if (row[name] != DBNull.Value)
                        {
                            try
                            {
                                if (name.Equals("MetaData", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var cleanMetadata = XmlTools.UnescapeXml(row[name].ToString());
                                    info.SetValue(t, GenericXmlSerializer.DeserializeByString<AccountingMetadata>(cleanMetadata));
                                }
                                else if (name.Equals("Stream", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    info.SetValue(t, row[name]);
                                }
                                else
                                {
                                    info.SetValue(t,
                                        BasisConverter.GetValue(row[name].ToString(), info.PropertyType.Name));
                                }
                            }
                            catch (Exception exception)
                            {
                                Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.Debug).Error(exception);
                            }
                        }
                    }
                }

                list.Add(t);
            }

            return list;
        }

        /// <summary>
        /// Creates and stores a success result on first use, so a failure already stored in
        /// LastError is returned instead.
        /// </summary>
        public override Contracts.ILmgMessageHandleResult GetLastError()
        {
            return this.LastError ?? (this.LastError =
                new MessageHandleResults.SocialNetworkMemberUpdateHandleResult(true,
                    MessageHandleResults.LmgMessageHandleErrorTypes.NoError));
        }
    }
}
