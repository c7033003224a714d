/*
 * Base class for queue message handlers. The constructor resolves the payroll data directory once,
 * from the queue properties or from a given path, and refuses to build a handler whose directory
 * is missing. Subclasses implement HandleMessage and use the shared helpers here for
 * notifications, unzipping message content, deleting directories and building key/value payloads.
 * GetPayLoad picks its fields by the runtime type of the event. For communication events it
 * resolves the organization through a Loxy record lookup. DataPath is fixed after construction,
 * and the notification and Loxy repository calls here are made against it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DALTETEC.OneClick.Communication.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.DocumentStack;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.Zip;

namespace Daltetec.Lohn.Lmg.DataAccess
{
    using Dorrinex.Service.MessageGateway.Contract;
    using System.Security.Cryptography;
    using Crosscutting.Logging.Log4NetLogger;
    

    public abstract class LmgMessageHandlerBase : ILmgMessageHandler, IDisposable
    {
        protected SocialNetworkMemberUpdateHandleResult LastError;
        public abstract bool HandleMessage(LmgMessageContext lmgMessageContext);
        /// <summary>
        /// Resolves DataPath through GetLohnDataDir before CheckDataDir runs, so an empty or
        /// unresolvable directory makes construction throw DirectoryNotFoundException.
        /// </summary>
        protected LmgMessageHandlerBase(DaltetecMessageQueueProperty queueProperties)
        {
            DataPath = GetLohnDataDir(queueProperties);
            CheckDataDir();
        }

        /// <summary>
        /// Takes the path as given, with no UNC translation or ini fallback, so it must already
        /// exist or CheckDataDir throws.
        /// </summary>
        protected LmgMessageHandlerBase(String dataPath)
        {
            DataPath = dataPath;
            CheckDataDir();
        }

        /// <summary>
        /// Set only when GetLohnDataDir falls back to the handler ini. It stays null when the
        /// queue's own LohnDataDir or its UNC form exists.
        /// </summary>
        private LmgHandlerIni HandlerIni { get; set; }

        public String DataPath { get; }

        /// <summary>
        /// For some message types, LmgMessageProcessor.Process reads this instead of the
        /// HandleMessage return value. The base version returns a new DefaultHandleResult on every
        /// call, so a handler that records its own outcome has to override it.
        /// </summary>
        public virtual ILmgMessageHandleResult GetLastError()
        {
            return new DefaultHandleResult();
        }

        public virtual bool CreateNotification(NotificationDto msg) => NotificationMessageController.CreateMsg(this.DataPath, msg);

        /// <summary>
        /// The bool from CreateNotification is discarded, so the caller does not learn whether
        /// storing the notification worked.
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
        /// Fills the same fields as CreateAndSaveMsg but only returns the DTO. Nothing is stored
        /// until it is passed to CreateNotification.
        /// </summary>
        protected NotificationDto CreateMsg(string msg, NotificationMessageTypes msgType)
            => new NotificationDto
            {
                IncommingTimeStamp = DateTime.Now,
                Msg = msg,
                MsgId = Guid.NewGuid().ToString(),
                NotificationMessage = msgType
            };

        /// <summary>
        /// Every handler in LmgMessageProcessor is created in a using block, so an override here
        /// runs right after HandleMessage returns.
        /// </summary>
        public virtual void Dispose()
        {
        }

        protected string UnzipMessageContent(LmgMessageContext message)
        {
            // A new GUID per call keeps concurrent messages from sharing a temp zip name. The name
            // and the raw content go to ZipHelper, whose result is returned unchanged.
            var zipFile = TemporaryFile.CreateDaltetecTempFileName(Guid.NewGuid().ToString("D")) + ".zip";
            return ZipHelper.UnzipLmgMessageContent(zipFile, message.Content);
        }

        /// <summary>
        /// Recursive delete that is skipped when the directory is absent, so calling it twice, or
        /// on a directory never created, does not throw.
        /// </summary>
        protected void DeleteDirectory(string unzipDir)
        {
            var dirInfo = new DirectoryInfo(unzipDir);
            if (dirInfo.Exists)
            {
                dirInfo.Delete(true);
            }
        }

        private void CheckDataDir()
        {
            // Null and empty paths are rejected before Directory.Exists is called. GetLohnDataDir
            // returns string.Empty when the queue has no LohnDataDir, and that case ends here.
            if (string.IsNullOrEmpty(DataPath) || !Directory.Exists(DataPath))
            {
                throw new DirectoryNotFoundException("Datenpfad nicht gefunden:" + DataPath);
            }
        }

        /// <summary>
        /// Appends a CRC entry computed over the pairs collected so far, so the CRC never covers
        /// itself. The key argument is used only in the CommunicationEvent case; the other cases
        /// write Constants.OrgID. Example: a DocumentStackContext with organization X and msgId M
        /// yields OrgID=X, AblageOrdnerId=M, then CRC.
        /// </summary>
        protected List<SerializableKeyValuePair> GetPayLoad(string key, object communicationEvent ,string msgId = "")
        {
            var payLoad = new List<SerializableKeyValuePair>();
            // Type patterns are tested top to bottom. An object matching none of them falls
            // through and gets a payload holding only the CRC entry.
            switch (communicationEvent)
            {
                case DocumentStackContext documentStack:
                    {
                        var orgId = documentStack.Table.Organization;

                        // An empty organization returns the empty list with no CRC entry, unlike
                        // an unmatched event type.
                        if (string.IsNullOrEmpty(orgId))
                        {
                            return payLoad;
                        }

                        payLoad.AddRange(new List<SerializableKeyValuePair>
                        {
                            new SerializableKeyValuePair
                            {
                                Key = Constants.OrgID,
                                Value = orgId
                            },
                            new SerializableKeyValuePair
                            {
                                Key = Constants.AblageOrdnerId,
                                Value = msgId
                            }
                        });

                        break;
                    }

                case CommunicationEvent communicationEvent2:
                    {
                        // The event carries only an author id, so the organization comes from
                        // Loxy; a null result leads to the early return below.
                        var orgId = GetOrgIdFromLoxy(communicationEvent2);

                        if (string.IsNullOrEmpty(orgId))
                        {
                            return payLoad;
                        }
                        
                        payLoad.AddRange(new List<SerializableKeyValuePair>
                        {
                            new SerializableKeyValuePair
                            {
                                Key = key,
                                Value = orgId
                            },
                            new SerializableKeyValuePair
                            {
                                Key = Constants.TopicID,
                                Value = communicationEvent2.TopicId
                            },
                            new SerializableKeyValuePair
                            {
                                Key = Constants.MsgId,
                                Value = msgId
                            }
                        });

                        break;
                    }

                // Unlike the other two cases, there is no emptiness check here: the creator's
                // organization and member ids are added as they are.
                case DocumentUploadMsg documentUploadMsg:
                    {
                        payLoad.AddRange(new List<SerializableKeyValuePair>
                        {
                            new SerializableKeyValuePair
                            {
                                Key = Constants.OrgID,
                                Value = documentUploadMsg.CreatedByOrganizationId
                            },
                            new SerializableKeyValuePair
                            {
                                Key = Constants.MemberID,
                                Value = documentUploadMsg.CreatedByMemberId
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

            var crcValue = new SerializableKeyValuePair
            {
                Key = Constants.CRC,
                Value = DaltetecFunctions.GetCrc(payLoad)
            };
            payLoad.Add(crcValue);

            return payLoad;
        }

        /// <summary>
        /// Es wird anhand einen AuthorId eine OrgId aus Lxoy heraus gesucht
        /// </summary>
        /// <param name="eEvent"></param>
        /// <returns></returns>
        private string GetOrgIdFromLoxy(CommunicationEvent eEvent)
        {
            Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info("LoxyZugriff-->Start");
            using (var loxyRepository = new Loxyrepository(this.DataPath))
            {
                // Guid.Parse throws on a null or malformed AuthorId, and that exception leaves the
                // method before the null check.
                var legacyLoxyRecord = loxyRepository.Read(Guid.Parse(eEvent.AuthorId));
                Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info("LoxyZugriff-->Loxy-Satz gelesen, ID: " + eEvent.AuthorId);

                // An unknown author returns null without the closing "Ende" log entry that the
                // other exits write.
                if (legacyLoxyRecord == null)
                {
                    Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info("AuthoerId " +  eEvent.AuthorId + " ist in Loxy nicht zu finden!");
                    return null;
                }
                // Only file types 502 and 547 yield an id. 502 returns the record's own ADS_GUID
                // directly, while 547 needs a second read of the company record keyed by
                // Schluessel1.
                switch (legacyLoxyRecord.Datei)
                {
                    // Fall 1: Schlüssel zeigt einem direkten Mitarbeiter-Datensatz an.
                    case 502:
                        Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info("LoxyZugriff-->Ende");
                        return legacyLoxyRecord.ADS_GUID.ToString();

                    // Fall 2: Der Schlüssel zeigt einem Firmensatz an, der ein MandantId enthlet
                    case 547:
                        var loxyCompanyData = loxyRepository.ReadCompanyLoxyRecord((int)legacyLoxyRecord.Schluessel1);
                        Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info(string.Format("LoxyZugriff-->Loxy-Firmensatz gelesen, ID: {0}" , legacyLoxyRecord.Schluessel1));

                        // An empty GUID is treated like a missing company record, so the method
                        // returns null rather than the string form of Guid.Empty.
                        if (loxyCompanyData != null && loxyCompanyData.ADS_GUID != Guid.Empty)
                        {
                            Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info("LoxyZugriff-->Ende");
                            return loxyCompanyData.ADS_GUID.ToString();
                        }
                        
                        Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess)
                                .Info($"In Loxy ist nach Dateityp: {(int)legacyLoxyRecord.Datei} und mit dem Schlüssel {(int)legacyLoxyRecord.Schluessel1} kein MandantId zu finden!");
                        break;


                    default:
                        Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info("AuthoerId " +  eEvent.AuthorId + " ist in Loxy nicht zu finden!");
                        Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess)
                            .Info($"Grund: Aktuell wird nur in den Dateien vom Typ 502 und 547 gesucht. aber nicht in {legacyLoxyRecord.Datei} erwartet!");
                        break;
                }
        
                Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.DbAccess).Info("LoxyZugriff-->Ende");
                return null;
            }
        }

        /// <summary>
        /// Guid.Parse throws when the queue id string is not a GUID, which also stops
        /// GetLmgHandlerIni and therefore the constructor.
        /// </summary>
        protected Guid GetQueueId(DaltetecMessageQueueProperty queueProperties)
        {
            var itemString = queueProperties.MessageQueueProperties.GetQueueId();
            return Guid.Parse(itemString);
        }

        private LmgHandlerIni GetLmgHandlerIni(DaltetecMessageQueueProperty queueProperties)
        {
            var queueId = GetQueueId(queueProperties);
            return LmgHandlerHelper.GetLmgHandlerIni(queueId);
        }

        /// <summary>
        /// Tries the configured directory as it is, then its UNC form, then the ini's LohnDataPath
        /// converted to UNC. The ini path is not checked here; CheckDataDir checks it afterwards.
        /// Example: if the configured path is missing but its UNC form exists, the UNC form becomes
        /// DataPath.
        /// </summary>
        private string GetLohnDataDir(DaltetecMessageQueueProperty queueProperties)
        {
            if (string.IsNullOrEmpty(queueProperties.LohnDataDir))
            {
                return string.Empty;
            }
            if (Directory.Exists(queueProperties.LohnDataDir))
            {
                return queueProperties.LohnDataDir;
            }
            var unc = UNCPathResolver.GetUNCPath(queueProperties.LohnDataDir);
            if (Directory.Exists(unc))
            {
                return unc;
            }
            // The ?? means a lookup by queue id happens only when the queue properties carry no
            // ini.
            HandlerIni = queueProperties.LmgHandlerIni ?? GetLmgHandlerIni(queueProperties);
            return UNCPathResolver.GetUNCPath(HandlerIni.LohnDataPath);
        }
    }
}
