/*
 * Provides the shared base for LMG message handlers. Each instance is bound to a Lohn data
 * directory that must exist when it is constructed, and subclasses implement HandleMessage using
 * the helpers here. A handler can store notifications in that directory, unpack a message's zipped
 * content into a temporary directory and remove it again, and build key/value payloads that end
 * with a CRC entry. For communication events, the organization id in the payload is looked up in
 * the Loxy repository under DataPath from the event's author id. The data directory comes either
 * directly from a path or from the queue properties, falling back to a UNC form and then to the
 * handler INI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorrinex.Service.MessageGateway.Contract;
using RConnect.Definitions;
using RConnect.Definitions.LMGService;
using RConnect.Definitions.State;
using DALTETEC.OneClick.Communication.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.DocumentStack;
using DALTETEC.OneClick.Contracts.LMG.LOG;
using DALTETEC.OneClick.Contracts.LMG.MessageHandlingLog;
using DALTETEC.OneClick.Contracts.Logging;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using DALTETEC.OneClick.Cryptography;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.LmgLog;
using DALTETEC.OneClick.DataAccess.ISAM.MessageHandlingLog;
using DALTETEC.OneClick.Zip;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.Contracts.State;
using Daltetec.Lohn.Lmg.DataAccess.Handlers;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;
using ListTypes = RConnect.Definitions.LMGService.ListTypes;

namespace Daltetec.Lohn.Lmg.DataAccess
{
    /// <summary>
    /// Hier werden verschidene Methoden bridgeweise für die LmgMessagehandler automatisch bereitgestellt
    /// </summary>
    public abstract class LmgMessageHandlerBase : ILmgMessageHandler, IDisposable
    {
        /// <summary>
        /// Set only when GetLohnDataDir has to fall back to the handler INI; otherwise it stays
        /// null.
        /// </summary>
        private LmgHandlerIni HandlerIni { get; set; }

        /// <summary>
        /// Resolves the data directory from the queue properties through GetLohnDataDir and then
        /// validates it, so a queue without a usable directory makes construction throw
        /// DirectoryNotFoundException.
        /// </summary>
        protected LmgMessageHandlerBase(DaltetecMessageQueueProperty queueProperties)
        {
            DataPath = GetLohnDataDir(queueProperties);
            CheckDataDir();
        }

        /// <summary>
        /// Uses the given path as is; CheckDataDir throws DirectoryNotFoundException when it is
        /// null, empty or not an existing directory.
        /// </summary>
        protected LmgMessageHandlerBase(string dataPath)
        {
            DataPath = dataPath;
            CheckDataDir();
        }

        /// <summary>
        /// Liefert den Plad zum Datenverzeichnis zurück.
        /// </summary>
        public string DataPath { get; }

        /// <summary>
        /// Dient der Konvertierung vom Interface auf die konkrete Klasse
        /// </summary>
        protected SocialNetworkMemberUpdateHandleResult LastError;

        /// <summary>
        /// Implemented by each concrete handler; for most message types LmgMessageProcessor turns
        /// the returned flag directly into Ok or Error.
        /// </summary>
        public abstract bool HandleMessage(LmgMessageContext lmgMessageContext);

        /// <summary>
        /// The base version returns a new DefaultHandleResult on every call and carries nothing
        /// over from an earlier HandleMessage call.
        /// </summary>
        public virtual ILmgMessageHandleResult GetLastError()
        {
            return new DefaultHandleResult();
        }

        /// <summary>
        /// Mit dieser Methode kann eine Benachrichtigung erstellt werden, die in entsprechedem Ordner/DB abgelegt wird.
        /// </summary>
        /// <param name="msg">Benachrichtigung-Dto Objekt</param>
        /// <returns>Im Erfolgsfall true</returns>
        public virtual bool CreateNotification(NotificationDto msg)
        {
            // Stores the notification under DataPath and passes the controller's success flag
            // through unchanged.
            return NotificationMessageController.CreateMsg(DataPath, msg);
        }

        /// <summary>
        /// Builds a notification with the current local time and a new GUID as MsgId and stores it
        /// through the virtual CreateNotification, so any override applies; the success flag is
        /// dropped, so a failed store is not reported to the caller.
        /// </summary>
        protected void CreateAndSaveMsg(string msg, NotificationMessageTypes msgType)
        {
            CreateNotification(new NotificationDto
            {
                IncommingTimeStamp = DateTime.Now,
                Msg = msg,
                MsgId = Guid.NewGuid().ToString(),
                NotificationMessage = msgType
            });
        }

        /// <summary>
        /// Builds the same DTO as CreateAndSaveMsg but stores nothing; the caller decides whether
        /// to pass it to CreateNotification.
        /// </summary>
        protected NotificationDto CreateMsg(string msg, NotificationMessageTypes msgType)
        {
            return new NotificationDto
            {
                IncommingTimeStamp = DateTime.Now,
                Msg = msg,
                MsgId = Guid.NewGuid().ToString(),
                NotificationMessage = msgType
            };
        }

        /// <summary>
        /// Nothing to release in the base; LmgMessageProcessor wraps each handler in a using block,
        /// so this runs after every handled message.
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Entpackt den Zip-Content aus der LMGCommunicationEvent Msg.
        /// </summary>
        /// <returns>Das Verzeichnis in dem der Inhalt entpackt wurde</returns>
        protected string UnzipMessageContent(LmgMessageContext message)
        {
            // A GUID-based name gives each call a distinct temporary path for the zip file and the
            // unpack directory.
            var folder = TemporaryFile.CreateDaltetecTempFileName(Guid.NewGuid().ToString("D"));
            // The archive name is the folder name plus .zip. ZipHelper receives it together with
            // the raw content and returns the directory it unpacked into, which the caller owns
            // and can remove with DeleteDirectory.
            var zipName = folder + ".zip";
            var unzipDir = ZipHelper.UnzipLmgMessageContent(zipName, message.Content);
            return unzipDir;
        }

        protected void DeleteDirectory(string unzipDir)
        {
            var unzipDirInfo = new DirectoryInfo(unzipDir);
            // Deletes recursively, including all unpacked files; a directory that does not exist
            // is skipped without error.
            if (unzipDirInfo.Exists) unzipDirInfo.Delete(true);
        }

        private void CheckDataDir()
        {
            // Called by both constructors, so DataPath exists at construction time; the empty
            // string that GetLohnDataDir returns for an unset path is rejected here.
            if (string.IsNullOrEmpty(DataPath) || !Directory.Exists(DataPath))
                throw new DirectoryNotFoundException("Datenpfad nicht gefunden:" + DataPath);
        }

        /// <param name="key">Elementename, der im XML-Payload stehen soll</param>
        /// <param name="communicationEvent">LMG-CommunicationEvent-Objekt</param>
        /// <param name="msgId">MsgId, die zurückgeschikt werden soll. Kann bei Bedarf erzeugt werden.</param>
        /// <returns>Oliste mit den entspechenden Key Values</returns>
        protected List<SerializableKeyValuePair> GetPayLoad(string key, object communicationEvent, string msgId = "")
        {
            // Example with a CommunicationEvent whose author maps to an organization: the list
            // becomes key, TopicID and MsgId, then CRC, four pairs in all.
            var retValue = new List<SerializableKeyValuePair>();
            switch (communicationEvent)
            {
                case DocumentStackContext context:
                {
                    var mandantId = context.Table.Organization;
                    // Without an organization an empty list is returned with no CRC entry, unlike
                    // an unmatched type, which still gets the CRC pair.
                    if (string.IsNullOrEmpty(mandantId)) return retValue;

                    retValue.AddRange(new List<SerializableKeyValuePair>
                    {
                        new SerializableKeyValuePair
                        {
                            // This case writes the organization under Constants.OrgID and ignores
                            // the key parameter; msgId is stored as the AblageOrdnerId.
                            Key = Constants.OrgID,
                            Value = mandantId
                        },
                        new SerializableKeyValuePair
                        {
                            Key = Constants.AblageOrdnerId,
                            Value = msgId
                        }
                    });
                    break;
                }
                case CommunicationEvent context:
                {
                    // Looks up the organization in Loxy; an AuthorId that is not a GUID makes
                    // Guid.Parse throw out of this method.
                    var mandantId = GetOrgIdFromLoxy(context);
                    if (string.IsNullOrEmpty(mandantId)) return retValue;

                    retValue.AddRange(new List<SerializableKeyValuePair>
                    {
                        new SerializableKeyValuePair
                        {
                            // Only this case stores the organization id under the caller's key.
                            Key = key,
                            Value = mandantId
                        },
                        new SerializableKeyValuePair
                        {
                            Key = Constants.TopicID,
                            Value = context.TopicId
                        },
                        new SerializableKeyValuePair
                        {
                            Key = Constants.MsgId,
                            Value = msgId
                        }
                    });
                    break;
                }
                case DocumentUploadMsg msg:
                {
                    // No emptiness check here: the creator organization and member ids are taken
                    // as they are.
                    retValue.AddRange(new List<SerializableKeyValuePair>
                    {
                        new SerializableKeyValuePair
                        {
                            Key = Constants.OrgID,
                            Value = msg.CreatedByOrganizationId
                        },
                        new SerializableKeyValuePair
                        {
                            Key = Constants.MemberID,
                            Value = msg.CreatedByMemberId
                        },
                        new SerializableKeyValuePair
                        {
                            Key = Constants.MsgId,
                            Value = msgId
                        }
                    });
                    break;
                }
            }

            // The CRC is computed over the pairs collected so far and appended last, so it never
            // covers itself; for a type that matches no case it is computed over an empty list.
            var crcCode = new SerializableKeyValuePair{Key = Constants.CRC, Value =  retValue.GetCrc()};
            retValue.Add(crcCode);

            return retValue;
        }

        private string GetOrgIdFromLoxy(CommunicationEvent eEvent)
        {
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info("LoxyZugriff-->Start");
            // The repository is opened on DataPath for this lookup only, and the using block
            // disposes it on every return path.
            using (var  loxy = new Loxyrepository(DataPath))
            {
                var doc = loxy.Read(Guid.Parse(eEvent.AuthorId));
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info("LoxyZugriff-->Loxy-Satz gelesen, ID: " + eEvent.AuthorId);
                if (doc == null)
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info("AuthoerId " + eEvent.AuthorId + " ist in Loxy nicht zu finden!");
                    return null;
                }

                // Only records whose Datei is 502 or 547 can yield an id; any other value is
                // logged and leads to null.
                switch (doc.Datei)
                {
                    case 502:
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info("LoxyZugriff-->Ende");
                        // For 502 the record's own ADS_GUID is returned with no check against
                        // Guid.Empty.
                        return doc.ADS_GUID.ToString();
                    }
                    case 547:
                    {
                        // For 547, Schluessel1 is cast to int to read a company record; only a
                        // found company with a non-empty ADS_GUID supplies the id, otherwise the
                        // method falls through to null.
                        var company = loxy.ReadCompanyLoxyRecord((int)doc.Schluessel1);
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info($"LoxyZugriff-->Loxy-Firmensatz gelesen, ID: {doc.Schluessel1}");
                        if (company != null && company.ADS_GUID != Guid.Empty)
                        {
                            Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info("LoxyZugriff-->Ende");
                            return company.ADS_GUID.ToString();
                        }

                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info($"In Loxy ist nach Dateityp: {(int)doc.Datei} und mit dem Schlüssel {(int)doc.Schluessel1} kein MandantId zu finden!");
                        break;
                    }
                    default:
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info("AuthoerId " + eEvent.AuthorId + " ist in Loxy nicht zu finden!");
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info($"Grund: Aktuell wird nur in den Dateien vom Typ 502 und 547 gesucht. aber nicht in {doc.Datei} erwartet!");
                        break;
                }
            }

            Log4NetLogger.GetLog4NetLogger(LogFileTypes.LoxyAuswertung).Info("LoxyZugriff-->Ende");

            return null;
        }

        protected Guid GetQueueId(DaltetecMessageQueueProperty queueProperties)
        {
            // The queue id string from the properties must parse as a GUID, otherwise Guid.Parse
            // throws.
            return Guid.Parse(queueProperties.MessageQueueProperties.GetQueueId());
        }

        private LmgHandlerIni GetLmgHandlerIni(DaltetecMessageQueueProperty queueProperties)
        {
            // Loads the handler INI by queue id; reached only when the queue properties carry no
            // INI object.
            return LmgHandlerHelper.GetLmgHandlerIni(GetQueueId(queueProperties));
        }

        private string GetLohnDataDir(DaltetecMessageQueueProperty queueProperties)
        {
            // An unset path is returned as empty and then rejected by CheckDataDir in the
            // constructor.
            if (string.IsNullOrEmpty(queueProperties.LohnDataDir)) return string.Empty;
            if (Directory.Exists(queueProperties.LohnDataDir)) return queueProperties.LohnDataDir;

            // Second attempt: the UNC form of the configured path, used only if that directory
            // exists.
            var unc = UNCPathResolver.GetUNCPath(queueProperties.LohnDataDir);
            if (Directory.Exists(unc)) return unc;

            // Last resort: the INI taken from the properties, or loaded by queue id. Its
            // LohnDataPath is converted to UNC and returned without an existence check of its own;
            // the constructor's CheckDataDir performs that check.
            HandlerIni = queueProperties.LmgHandlerIni ?? GetLmgHandlerIni(queueProperties);

            return UNCPathResolver.GetUNCPath(HandlerIni.LohnDataPath);
        }
    }
}
