/*
 * Resolves the payroll data directory for a queue and maintains the local gateway configuration
 * files beneath it. GetLohnDataPath and GetLmgHandlerIni both start from the data path configured
 * for the queue id and prefer the path named in the handler ini. SetTestMessageState records the
 * progress of a test message in a file under that directory. Once the message comes back
 * successfully, it marks the matching gateway configurations as activated and backs up the current
 * dataset, which ChangeLmgClientConfig later copies back. AddLmgClientConfig registers or resets
 * entries in the same list file.
 */
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Daltetec.Lohn.Lmg.DataAccess.Helper
{
    public class LmgHandlerHelper
    {
        #region TestMessageHandle
        /// <summary>
        /// Serialises the read-modify-write of the test message file and the configuration list
        /// inside SetTestMessageState across threads of this process.
        /// </summary>
        private static readonly object lockObj = new object();

        private static FileStream _lmgTestFile;
        /// <summary>
        /// Opens the file for shared read/write, creating it if absent, and caches the stream in a
        /// static field. A new stream is opened only when none exists or the cached one can no
        /// longer be read, for example after it was closed.
        /// </summary>
        private static FileStream LmgTestMessageFile(string datei)
        {
            if (_lmgTestFile == null || !_lmgTestFile.CanRead)
            {
                _lmgTestFile = new FileStream(datei, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            return _lmgTestFile;
        }
        /// <summary>
        /// Takes the queue's configured data path, falling back to the path reported for the Lmg
        /// service. If a handler ini exists there, its LohnDataPath is returned, otherwise the
        /// directory itself. Every failure, including neither source yielding a path, surfaces as
        /// DirectoryNotFoundException naming the queue id.
        /// </summary>
        public static string GetLohnDataPath(Guid queueId)
        {
            try
            {
                string configDataPath = ClientConfigurationHelper.GetDataPath(queueId);
                string dataPath = !string.IsNullOrEmpty(configDataPath) ? configDataPath : LmgServiceHelper.GetPathFromLmgService(Constants.LmgServiceName);
                // An empty result from both sources is pushed into the catch below, so the caller
                // sees the same exception type as for any other failure.
                if (string.IsNullOrEmpty(dataPath))
                { throw new Exception(); }

                LmgHandlerIni lmgHandlerIni = LmgHandlerIni.GetHandlerIni(dataPath);
                // A found ini wins even when its LohnDataPath is empty, whereas GetLmgHandlerIni
                // also checks that the path exists.
                return lmgHandlerIni != null ? lmgHandlerIni.LohnDataPath : dataPath;
            }
            catch (Exception)
            {
                throw new DirectoryNotFoundException($"Lohn-Datenpfad konnte nicht ermittelt werden für QueueId: {queueId}");
            }
        }

        /// <summary>
        /// Unlike GetLohnDataPath, this has no fallback to the Lmg service path and no exception
        /// wrapping, so exceptions from the lookups reach the caller unchanged.
        /// </summary>
        public static LmgHandlerIni GetLmgHandlerIni(Guid queueId)
        {
            string dataPath = ClientConfigurationHelper.GetDataPath(queueId);

            LmgHandlerIni lmgHandlerIni = LmgHandlerIni.GetHandlerIni(dataPath);
            // Either way the result carries a LohnDataPath. A missing ini is replaced by a new one
            // pointing at the configured path. An ini whose path is empty or names a directory
            // that does not exist gets that path instead, and its other settings are kept.
            if (lmgHandlerIni == null)
            {
                lmgHandlerIni = new LmgHandlerIni { LohnDataPath = dataPath };
            }
            else if (string.IsNullOrEmpty(lmgHandlerIni.LohnDataPath) || !Directory.Exists(lmgHandlerIni.LohnDataPath))
            {
                lmgHandlerIni.LohnDataPath = dataPath;
            }
            return lmgHandlerIni;
        }

        /// <summary>
        /// Advances a test message through its states and persists it to the last-test-message file
        /// in the payroll directory. Init resets the sent time to DateTime.MinValue, Sent stamps
        /// the current local time, and Success merges in the stored sent time and processing state.
        /// Errors are logged to that directory and swallowed, so callers cannot tell whether the
        /// write happened.
        /// </summary>
        public static void SetTestMessageState(TestMessageResultEntity resultEntity, string lohnDataPath, LmgCommunitionStates state = LmgCommunitionStates.Init)
        {
            // Stays true for every state except Success, where it is cleared until the stored
            // message id is accepted.
            bool isSave = true;
            string fileUri = System.IO.Path.Combine(lohnDataPath, Constants.LastLmgTestMessage);
            string clientConfigurationPath = System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, DALTETEC.OneClick.Contracts.Constants.LocalGatewayDataset);
            string lmgConfigListPath = System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, DALTETEC.OneClick.Contracts.Constants.LocalGatewayDatasets);

            try
            {
                lock (lockObj)
                {
                    // Entities not flagged as test messages leave the file untouched, so the
                    // caller must set the flag on the instance passed in.
                    if (!resultEntity.IsLmgTestMessage)
                    { return; }

                    switch (state)
                    {
                        case LmgCommunitionStates.Init:
                            resultEntity.LmgCommunitionState = state;
                            resultEntity.SentTime = DateTime.MinValue;
                            break;

                        case LmgCommunitionStates.Sent:
                            resultEntity.LmgCommunitionState = state;
                            resultEntity.SentTime = DateTime.Now;
                            break;

                        case LmgCommunitionStates.WaitingForResponse:
                            resultEntity.LmgCommunitionState = state;
                            break;

                        case LmgCommunitionStates.Success:
                            // Reads back the entity written by the earlier state change, so its
                            // sent time and processing state carry over into the final record.
                            TestMessageResultEntity resultEntityFile = GenericXmlSerializer.DeserializeByDataContract<TestMessageResultEntity>(fileUri);
                            isSave = false;
                            // A stored entity without an id, or with the same id, is accepted.
                            // Parsing both ids as GUIDs makes differing letter case or surrounding
                            // braces compare equal. A reply for another message leaves the file
                            // alone, and an id that is not a GUID throws and ends in the catch.
                            if (resultEntityFile.MessageId == null || Guid.Parse(resultEntityFile.MessageId) == Guid.Parse(resultEntity.MessageId))
                            {
                                isSave = true;
                                resultEntity.SentTime = resultEntityFile.SentTime;
                                resultEntity.LmgCommunitionState = state;
                                resultEntity.LmgMsgProcessingState = resultEntityFile.LmgMsgProcessingState; // Kann sein, dass Fehler von LSW itms nach Lohn exportiert
                                LogMessage($"Ping-Meldung mit ID {resultEntity.MessageId} kam erfolgreich zurück.", lohnDataPath);
                            }
                            break;

                        default:
                            resultEntity.LmgCommunitionState = state;
                            break;
                    }

                    if (!isSave)
                    { return; }

                    // Every accepted state is written first, and only a successful round trip goes
                    // on to the gateway configuration files.
                    GenericXmlSerializer.SerializeIt(resultEntity, fileUri);
                    if (LmgCommunitionStates.Success != state)
                    { return; }

                    LocalGatewayDataSet localGatewayDataSet = GenericXmlSerializer.Deserialize<LocalGatewayDataSet>(clientConfigurationPath);
                    ClientConfiguration currentConfig = localGatewayDataSet?.ClientConfiguration;

                    if (currentConfig == null)
                    { return; }

                    List<LmgClientConfiguration> lmgClientConfigurationList = GenericXmlSerializer.Deserialize<List<LmgClientConfiguration>>(lmgConfigListPath);
                    if (lmgClientConfigurationList == null || !lmgClientConfigurationList.Any())
                    { return; }

                    // The two conditions are checked separately. With entries A (url1, not
                    // activated) and B (url2, activated) and a current url of url2, B is still
                    // rewritten, because some entry is unactivated and some entry matches. Each
                    // entry with the current url is marked activated and takes the activation key,
                    // portal operation and queue id of the current configuration.
                    if (lmgClientConfigurationList.Any(x => x.LmgActivationSuccessful == false) && lmgClientConfigurationList.Any(x => x.Url == currentConfig.Url))
                    {
                        lmgClientConfigurationList.Where(x => x.Url == currentConfig.Url).ToList().ForEach(y =>
                        {
                            y.LmgActivationSuccessful = true;
                            y.LocalGatewayDataSet.ClientConfiguration.ActivationKey   = currentConfig.ActivationKey;
                            y.LocalGatewayDataSet.ClientConfiguration.PortalOperation = currentConfig.PortalOperation;
                            y.LocalGatewayDataSet.ClientConfiguration.QueueId         = currentConfig.QueueId;
                        });
                        string localDataPath = System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, "BackUps");
                        // The backup folder must exist before the copy, which would fail
                        // otherwise.
                        if (!System.IO.Directory.Exists(localDataPath))
                        {
                            System.IO.Directory.CreateDirectory(localDataPath);
                        }
                        // The backup is named by queue id followed by the dataset file name, and
                        // it overwrites an earlier one for the same queue. ChangeLmgClientConfig
                        // restores from this name using the organisation id, which
                        // AddLmgClientConfig stores as the queue id.
                        string backUpFilename = System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, DALTETEC.OneClick.Contracts.Constants.BackUps, $"{currentConfig.QueueId}_{DALTETEC.OneClick.Contracts.Constants.LocalGatewayDataset}");
                        System.IO.File.Copy(clientConfigurationPath, backUpFilename, true);

                        // The list is saved only after the backup copy succeeded, so a failed copy
                        // skips the save and is only logged.
                        GenericXmlSerializer.Serialize(lmgClientConfigurationList, lmgConfigListPath, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // With throwException false, no exception leaves this method.
                LogFehler(ex, lohnDataPath, false);
            }
        }
        #endregion

        /// <summary>
        /// Registers a gateway configuration in the list file, starting from an empty list if the
        /// file yields none. A known url only resets the activation flag of each entry with that
        /// url and leaves their other data and the passed object unchanged. A new url is added
        /// unactivated, and only the next successful test message sets the flag again.
        /// </summary>
        public static void AddLmgClientConfig(string lohnDataPath, LmgClientConfiguration lmgConfig)
        {
            string lmgConfigListPath = System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, DALTETEC.OneClick.Contracts.Constants.LocalGatewayDatasets);
            List<LmgClientConfiguration> lmgClientConfigurationList = GenericXmlSerializer.Deserialize<List<LmgClientConfiguration>>(lmgConfigListPath);
            if (lmgClientConfigurationList == null || !lmgClientConfigurationList.Any())
            {
                lmgClientConfigurationList = new List<LmgClientConfiguration>();
            }

            if (lmgClientConfigurationList.Any(x => x.Url == lmgConfig.Url))
            {
                lmgClientConfigurationList.Where(x => x.Url == lmgConfig.Url).ToList().ForEach(y =>
                {
                    y.LmgActivationSuccessful = false;
                });
            }
            else
            {
                lmgConfig.LmgActivationSuccessful = false;
                // Normalises the organisation id to lower-case hyphenated form without braces and
                // reuses it as queue id, so backup names built from either value match. An id that
                // is not a GUID throws to the caller before anything is saved.
                lmgConfig.OrgId = Guid.Parse(lmgConfig.OrgId).ToString("D");
                lmgConfig.LocalGatewayDataSet.ClientConfiguration.QueueId = lmgConfig.OrgId;
                lmgClientConfigurationList.Add(lmgConfig);
            }
            GenericXmlSerializer.Serialize(lmgClientConfigurationList, lmgConfigListPath, "");
        }
        /// <summary>
        /// Copies the dataset backup for the configuration's organisation id over the current local
        /// gateway dataset, but only when an entry with the same url is already activated;
        /// otherwise nothing changes. A missing backup file makes File.Copy throw to the caller.
        /// </summary>
        public static void ChangeLmgClientConfig(string lohnDataPath, LmgClientConfiguration lmgConfig)
        {
            List<LmgClientConfiguration> lmgClientConfigurationList = GenericXmlSerializer.Deserialize<List<LmgClientConfiguration>>(System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, DALTETEC.OneClick.Contracts.Constants.LocalGatewayDatasets));
            if (lmgClientConfigurationList == null || !lmgClientConfigurationList.Any())
            {
                lmgClientConfigurationList = new List<LmgClientConfiguration>();
            }

            if (lmgClientConfigurationList.Any(x => x.Url == lmgConfig.Url && x.LmgActivationSuccessful))
            {
                string clientConfigurationPath = System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, DALTETEC.OneClick.Contracts.Constants.LocalGatewayDataset);
                string backUpFilename = System.IO.Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.Lmq, DALTETEC.OneClick.Contracts.Constants.LocalData, DALTETEC.OneClick.Contracts.Constants.BackUps, $"{lmgConfig.OrgId}_{DALTETEC.OneClick.Contracts.Constants.LocalGatewayDataset}");
                System.IO.File.Copy(backUpFilename, clientConfigurationPath, true);
            }
        }

        #region private/public part
        /// <summary>
        /// Logs only when the directory exists, initialising the logger with that directory on each
        /// call so the output lands beside the payroll data. Otherwise the message is dropped.
        /// </summary>
        public static void LogMessage(object messages, string lohnDataPath)
        {
            if (!string.IsNullOrEmpty(lohnDataPath) && new DirectoryInfo(lohnDataPath).Exists)
            {
                Log4NetLogger.InitLogger(lohnDataPath);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgService).Info(messages);
            }
        }

        public static void LogMessage(object messages)
        {
        }

        /// <summary>
        /// Logging errors are not caught here. When throwException is set, the finally block still
        /// throws the original exception; when it is clear, a logging failure propagates instead.
        /// </summary>
        public static void LogFehler(Exception ex, string lohnDataPath, bool throwException)
        {
            try
            {
                if (!string.IsNullOrEmpty(lohnDataPath) && new DirectoryInfo(lohnDataPath).Exists)
                {
                    Log4NetLogger.InitLogger(lohnDataPath);
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgService).Error(ex);
                }
            }
            finally
            {
                if (throwException)
                {
                    throw ex;
                }
            }
        }
        #endregion
    }
}
