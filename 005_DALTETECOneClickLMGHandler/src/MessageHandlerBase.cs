/*
 * Processes one inbound message. It resolves the payroll data path from the queue id, checks that
 * the path can be reached, and may start or restart the pipe logger. It then asks
 * LmgMessageProcessor whether to process the message, delete it or treat it as unknown, and logs
 * the outcome. On success it returns normally. On failure it first deletes leftover FailedIn files
 * with the same message id and then throws, so the caller sees the failure. The file-path overload
 * reads the whole file and follows the same path, and DataPath and the logger flag are kept on the
 * instance between calls.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess;
using System;
using System.IO;
using Dorrinex.WorkerService.Implementation;

namespace DALTETEC.OneClick.LMG.Handler
{
    public abstract class MessageHandlerBase : IMessageHandlerFromFile, IMessageHandler
    {
        /// <summary>
        /// ausgelagerter Lohn-Datenpfad
        /// </summary>
        protected string DataPath;

        /// <summary>
        /// Stays true across calls on the same instance; together with IsConnected it decides
        /// whether the pipe writer has to be initialised again.
        /// </summary>
        protected bool _pipeMsgWriterStarted = false;

        public virtual void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content)
        {
            // Guid.Parse on the next statement throws FormatException for a queue id that is not a
            // GUID; that happens before the try, so neither the result log nor the FailedIn
            // cleanup runs.
            bool handleMessageSuccessFlag = false;

            // Datenpfad laden
            DataPath = LmgHandlerHelper.GetLohnDataPath(Guid.Parse(queueProperties.GetQueueId()));

            // Used only in log and exception texts below, never for the dispatch decision.
            MessageType messageType = description.MessageType.GetEnumValue<MessageType>();

            // Datenpfad auf Erreichbarkeit pruefen
            string dataPathError = GetDataPathError(DataPath);
            if (dataPathError != null)
            {
                LmgHandlerHelper.LogMessage($"Message Typ: {messageType}, id: {description.MessageId}: {dataPathError}", DataPath);
                // Thrown before the try block, so the finally log and the FailedIn cleanup are
                // skipped; the reason was already logged on the line above.
                throw new DirectoryNotFoundException($"Message Typ: {messageType}, id: {description.MessageId}: {dataPathError}");
            }

            // Datenpfad steht -> Pipe-Logging starten
            var daltetecLohnini = DaltetecLohnIni.GetLohnIni(DataPath);
            if (daltetecLohnini != null && daltetecLohnini.PipeLoggerAktiv)
            {
                // Reduces to "never started, or no longer connected": the first message calls
                // Init, and a later message with a live connection only logs its arrival.
                if (!_pipeMsgWriterStarted || (_pipeMsgWriterStarted && !NamedLogStreamWriter.Instance.IsConnected()))
                {
                    NamedLogStreamWriter.Instance.Init(DataPath);
                    _pipeMsgWriterStarted = true;
                }
                else
                {
                    LmgHandlerHelper.LogMessage($"Eine Nachricht vom Typ {messageType} angekommen", DataPath);
                }
            }

            try
            {
                // Bundles the queue properties with the resolved data path so the processor gets
                // both in one context object.
                var mqp = new DaltetecMessageQueueProperty {MessageQueueProperties = queueProperties, LohnDataDir = DataPath};
                var msgContext = new LmgMessageContext(description, content, mqp);

                // A result outside the three cases below leaves the flag false and so goes down
                // the failure path.
                switch (LmgMessageProcessor.IsMessageKnownInDaltetecLohn(msgContext, DataPath))
                {
                    case LmgMessageProcessor.MessageProcessingMethod.Process:

                        // Only the Ok result counts as success; any other processing result ends
                        // in the cleanup and the throw below.
                        handleMessageSuccessFlag = LmgMessageProcessor.Process(msgContext) == LmgMessageProcessor.MessageProcessingResult.Ok;
                        break;

                    case LmgMessageProcessor.MessageProcessingMethod.Delete:

                        LmgHandlerHelper.LogMessage($"Diese Message-Typ {messageType} wird einfach gelöscht.", DataPath);
                        handleMessageSuccessFlag = true; // ist tatsächlich erfolgreich bearbeitet: einfach löschen
                        break;

                    // Like Delete, this counts as success, so the message is not reported as
                    // failed.
                    case LmgMessageProcessor.MessageProcessingMethod.Unknown:
                        LmgHandlerHelper.LogMessage($"Unbekannter Message-Typ: \"{description.MessageType}\" (id: {description.MessageId}). Die Nachricht wird nicht verarbeitet und vom LMG entfernt. Soll dieser Typ künftig ausgewertet werden, ist er in MessageType/LmgHandlerConstantants und in LmgMessageProcessor.IsMessageKnownInDaltetecLohn zu ergänzen.", DataPath);
                        handleMessageSuccessFlag = true; // bekannt, aber irrelevant: einfach löschen
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed here; failure is reported by the throw after the
                // finally block, which does not carry this exception.
                LmgHandlerHelper.LogFehler(e, DataPath, false);
                handleMessageSuccessFlag = false;
            }
            finally
            {
                // Runs for every message that entered the try block, whether it succeeded, failed
                // or threw.
                LmgHandlerHelper.LogMessage(
                    !handleMessageSuccessFlag ? $"Message Typ: {messageType}, id: {description.MessageId} wurde nicht korrekt verarbeitet!" : $"Message Typ: {messageType}, id: {description.MessageId} wurde korrekt verarbeitet!",
                    DataPath);
            }

            if (handleMessageSuccessFlag)
            {
                return;
            }
            // Nicht korrekt verarbeitet: Reste eines frueheren Fehlversuchs entfernen
            // und den Fehler an das LMG weitergeben.
            RemoveStaleFailedInMessageFiles(queueProperties, description.MessageId, DataPath);
            // Cleanup must come first: same-named files from an earlier failed attempt are removed
            // before the failure is reported.
            throw new Exception($"Message Typ: {messageType}, id: {description.MessageId} wurde nicht korrekt verarbeitet! Datenpfad: {DataPath}");
        }

        /// <summary>
        /// Löscht ggf. die Dateien (.header/.content/.log) eines früheren Fehlversuchs
        /// derselben Nachricht im "FailedIn"-Ordner des Lohn-Datenpfads, damit das LMG
        /// die aktuelle Nachricht dorthin verschieben kann.
        /// </summary>
        private static void RemoveStaleFailedInMessageFiles(MessageQueueProperties queueProperties, string messageId, string dataPath)
        {
            // The whole body is guarded so that a cleanup error can never replace the exception
            // that HandleMessage throws afterwards.
            try
            {
                string queueId = queueProperties.GetQueueId();
                // If any of the three values is blank, no FailedIn file name can be built, so the
                // method does nothing.
                if (string.IsNullOrWhiteSpace(queueId) || string.IsNullOrWhiteSpace(messageId) || string.IsNullOrWhiteSpace(dataPath))
                {
                    return;
                }

                // For example, queue id "abc" gives Path.Combine(dataPath, Constants.Lmq, "abc_" +
                // Constants.FailedIn).
                string failedInFolder = Path.Combine(dataPath, Constants.Lmq, queueId + "_" + Constants.FailedIn);
                if (!Directory.Exists(failedInFolder))
                {
                    return;
                }

                // For message id "m1" this checks m1.header, m1.content and m1.log and skips
                // missing files; if one delete throws, the catch ends the loop and later
                // extensions stay.
                foreach (string extension in new[] { ".header", ".content", ".log" })
                {
                    string failedInFilePath = Path.Combine(failedInFolder, messageId + extension);
                    if (File.Exists(failedInFilePath))
                    {
                        File.Delete(failedInFilePath);
                        LmgHandlerHelper.LogMessage($"Alte Datei \"{failedInFilePath}\" im FailedIn-Ordner (von einem früheren Fehlversuch derselben Nachricht) gelöscht, damit das LMG die aktuelle Nachricht dorthin verschieben kann.", dataPath);
                    }
                }
            }
            catch (Exception cleanupException)
            {
                // Bereinigung selbst darf die Verarbeitung der Nachricht (siehe HandleMessage)
                // nicht mehr verstoren -> nur protokollieren.
                LmgHandlerHelper.LogFehler(cleanupException, dataPath, false);
            }
        }

        /// <summary>
        /// Prüft, ob der Lohn-Datenpfad ermittelt wurde, existiert und zugreifbar ist.
        /// </summary>
        /// <returns>null, wenn der Datenpfad erreichbar ist, andernfalls eine Fehlermeldung.</returns>
        private static string GetDataPathError(string dataPath)
        {
            // A blank path is reported without touching the file system.
            if (string.IsNullOrWhiteSpace(dataPath))
            {
                return "Der Lohn-Datenpfad konnte nicht ermittelt werden (leer).";
            }

            try
            {
                if (!Directory.Exists(dataPath))
                {
                    return $"Der Lohn-Datenpfad \"{dataPath}\" existiert nicht oder ist nicht erreichbar.";
                }

                // Exists(...) allein reicht hier nicht: kann z.B. true liefern, obwohl
                // objektseitig schon Zugriffsrechte fehlen -> einen echten Zugriff auserdem.
                Directory.GetDirectories(dataPath);
                // Null means reachable; HandleMessage treats any non-null result as a fatal path
                // error.
                return null;
            }
            catch (Exception pathEx)
            {
                // Any exception from the access check, for example from GetDirectories when rights
                // are missing, becomes the message text instead of escaping.
                return $"Auf den Lohn-Datenpfad \"{dataPath}\" kann nicht zugegriffen werden. Fehler-Meldung: {pathEx.Message}";
            }
        }

        #region IMessageHandler + IMessageFromFileHandler (Implementation)
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        public MessageGatewayCommandLine Configuration { get; set; }

        public void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, string contentFilePath)
        {
            // Loads the whole file into memory first; a read error escapes before the data path is
            // loaded, so nothing is logged for it.
            this.HandleMessage(queueProperties, description, File.ReadAllBytes(contentFilePath));
        }
        #endregion
    }
}
