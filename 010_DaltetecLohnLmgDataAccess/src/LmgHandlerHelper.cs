/*
 * Works out where the Lohn data lives for a gateway queue and records the state of LMG test (ping)
 * messages in an XML file in that directory. It also maintains the list of LMG client
 * configurations kept beside the local gateway data set, and logs to file and, when enabled, to
 * the named pipe. The data path comes from the gateway's client configuration first and from the
 * service command line second, and a handler ini in that directory can redirect it.
 * SetTestMessageState stores each state change of a test message. Once a ping returns, it marks
 * matching configurations as activated and backs up the live data set, which ChangeLmgClientConfig
 * can later restore.
 */
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Daltetec.Lohn.Lmg.DataAccess
{
    /// <summary>
    /// LmgHelper
    /// </summary>
    public class LmgHandlerHelper
    {
        /// <summary>
        /// Guards SetTestMessageState, so concurrent state changes read and write the test message,
        /// configuration and backup files one at a time.
        /// </summary>
        private static readonly object lockObj = new object();
        /// <summary>
        /// Cached stream kept open across calls and shared by every caller of LmgTestMessageFile.
        /// </summary>
        private static FileStream _lmgTestFile;

        /// <summary>
        /// Sichere Test-Meldung
        /// </summary>
        /// <returns></returns>
        private static FileStream LmgTestMessageFile(string datei)
        {
            // A disposed or closed stream reports CanRead false, so it is replaced by a freshly
            // opened one instead of being returned.
            if (_lmgTestFile == null || !_lmgTestFile.CanRead)
            {
                // OpenOrCreate creates an empty file when none exists, and FileShare.ReadWrite
                // lets other handles read and write it while this stream is open.
                _lmgTestFile = new FileStream(datei, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }

            return _lmgTestFile;
        }

        /// <summary>
        /// Datenpfad für Lohn Ermitteln
        /// </summary>
        /// <param name="queueId"></param>
        /// <returns></returns>
        public static string GetLohnDataPath(Guid queueId)
        {
            // Resolution order: the data path from the gateway's client configuration, otherwise
            // the /datapath argument of the service Constants.LmgServiceName. A null or empty
            // result from both lands in the catch.
            try
            {
                var datapath = ClientConfigurationHelper.GetDataPath(queueId);
                var dataPath = !string.IsNullOrEmpty(datapath) ? datapath : LmgServiceHelper.GetPathFromLmgService(Constants.LmgServiceName);
                if (string.IsNullOrEmpty(dataPath))
                {
                    throw new Exception();
                }

                var ini = LmgHandlerIni.GetHandlerIni(dataPath);
                // A handler ini found in the resolved directory overrides it with its
                // LohnDataPath; without one, the resolved directory itself is returned.
                return ini != null ? ini.LohnDataPath : dataPath;
            }
            catch (Exception)
            {
                // Every failure, including errors from the lookups or from reading the ini, is
                // rethrown as DirectoryNotFoundException, and the original exception is not
                // attached.
                throw new DirectoryNotFoundException($"Lohn-Datenpfad konnte nicht ermittelt werden für QueueId: {queueId}");
            }
        }

        /// <summary>
        /// Datenpfad für Lohn und Mandant ermitteln
        /// </summary>
        /// <param name="queueId"></param>
        /// <returns></returns>
        public static LmgHandlerIni GetLmgHandlerIni(Guid queueId)
        {
            // Unlike GetLohnDataPath, there is no fallback to the service command line and no
            // exception; an unresolved path arrives here as an empty string.
            var datapath = ClientConfigurationHelper.GetDataPath(queueId);

            var ini = LmgHandlerIni.GetHandlerIni(datapath);
            if (ini == null)
            {
                ini = new LmgHandlerIni
                {
                    LohnDataPath = datapath
                };
            }
            else if (string.IsNullOrEmpty(ini.LohnDataPath) || !Directory.Exists(ini.LohnDataPath))
            {
                // An ini whose LohnDataPath is empty or names a missing directory is corrected
                // only in the returned object.
                ini.LohnDataPath = datapath;
            }

            return ini;
        }
        /// <summary>
        /// Only test messages are tracked. Each call moves resultEntity to the given state, writes
        /// it to the last-test-message file, and on Success also updates the stored LMG
        /// configurations. Exceptions go to LogFehler without rethrow.
        /// </summary>
        public static void SetTestMessageState(TestMessageResultEntity resultEntity, string lohnDataPath, LmgCommunitionStates state = LmgCommunitionStates.Init)
        {
            var schreibeTestnachricht = true;
            // Three files under the data directory are involved: the saved test-message state, the
            // live local gateway data set, and the list of LMG client configurations.
            var dateiPath = Path.Combine(lohnDataPath, Constants.LastLmgTestMessage);
            var localGatewayDataSetPath = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, Constants.LocalGatewayDataset);
            var lmgConfigsPath = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, Constants.LocalGatewayDatasets);

            try
            {
                lock (lockObj)
                {
                    if (!resultEntity.IsLmgTestMessage)
                    {
                        return;
                    }

                    switch (state)
                    {
                        case LmgCommunitionStates.Init:
                            resultEntity.LmgCommunitionState = state;
                            // Init resets the send time to DateTime.MinValue, and Sent stamps the
                            // current local time. WaitingForResponse and any other state keep the
                            // earlier SentTime.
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
                            // Success reads back the state written earlier, so the send time and
                            // processing state come from the file rather than from the caller's
                            // entity.
                            var result = GenericXmlSerializer.DeserializeByDataContract<TestMessageResultEntity>(dateiPath);
                            schreibeTestnachricht = false;
                            // The saved entry is accepted when it has no MessageId or the same
                            // one. Guid.Parse compares values, so letter case or braces do not
                            // matter. A caller MessageId that is null or not a GUID throws into
                            // the catch. When the IDs differ, nothing is written and the
                            // configurations stay as they are.
                            if (result.MessageId == null || Guid.Parse(result.MessageId) == Guid.Parse(resultEntity.MessageId))
                            {
                                schreibeTestnachricht = true;
                                resultEntity.SentTime = result.SentTime;
                                resultEntity.LmgCommunitionState = state;
                                resultEntity.LmgMsgProcessingState = result.LmgMsgProcessingState;
                                LogMessage("Ping-Meldung mit ID " + resultEntity.MessageId + " kam erfolgreich zurück.", lohnDataPath);
                            }
                            break;
                        default:
                            resultEntity.LmgCommunitionState = state;
                            break;
                    }

                    if (!schreibeTestnachricht)
                    {
                        return;
                    }

                    GenericXmlSerializer.SerializeIt(resultEntity, dateiPath);

                    // The configuration update below runs only for an accepted Success.
                    if (LmgCommunitionStates.Success != state)
                    {
                        return;
                    }

                    // The live data set names the configuration currently in use. Without it, or
                    // without a stored configuration list, there is nothing to mark and the method
                    // ends.
                    var localGatewayDataSet = GenericXmlSerializer.Deserialize<LocalGatewayDataSet>(localGatewayDataSetPath);
                    var currentConfig = localGatewayDataSet?.ClientConfiguration;
                    if (currentConfig == null)
                    {
                        return;
                    }

                    var configs = GenericXmlSerializer.Deserialize<List<LmgClientConfiguration>>(lmgConfigsPath);
                    if (configs == null || !configs.Any())
                    {
                        return;
                    };

                    // The first test looks at the whole list, so one unactivated entry anywhere is
                    // enough. After that, every entry with the current Url is marked activated and
                    // given the current activation key, portal operation and queue id. Example:
                    // entries for Url A (activated) and Url B (not), with current Url A, so A is
                    // rewritten and B stays unactivated.
                    if (configs.Any(x => !x.LmgActivationSuccessful) && configs.Any(x => x.Url == currentConfig.Url))
                    {
                        //change all  LmgActivationSuccessful= false to true
                        configs
                            .Where(x => x.Url == currentConfig.Url)
                            .ToList()
                            .ForEach(y =>
                            {
                                y.LmgActivationSuccessful = true;
                                y.LocalGatewayDataSet.ClientConfiguration.ActivationKey = currentConfig.ActivationKey;
                                y.LocalGatewayDataSet.ClientConfiguration.PortalOperation = currentConfig.PortalOperation;
                                y.LocalGatewayDataSet.ClientConfiguration.QueueId = currentConfig.QueueId;
                            });

                        // Sicherungskopie der LocalGateway.
                        var bakPath = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, "BackUps");
                        if (!Directory.Exists(bakPath))
                        {
                            Directory.CreateDirectory(bakPath);
                        }

                        // The backup file name starts with the current queue id, and an earlier
                        // backup for that queue is overwritten. ChangeLmgClientConfig looks it up
                        // by OrgId, which matches for entries whose queue id equals their OrgId.
                        var bakDatei = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, Constants.BackUps, currentConfig.QueueId + "_" + Constants.LocalGatewayDataset);
                        File.Copy(localGatewayDataSetPath, bakDatei, true);

                        // save LMGs
                        GenericXmlSerializer.Serialize(configs, lmgConfigsPath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFehler(ex, lohnDataPath, false);
            }
        }

        /// <summary>
        /// Fügt eine LmgConfiguration der LMG-Configurationsdatei hinzu
        /// </summary>
        /// <param name="lohnDataPath"></param>
        /// <param name="lmgConfig"></param>
        public static void AddLmgClientConfig(string lohnDataPath, LmgClientConfiguration lmgConfig)
        {
            // Entries are matched by Url. If any exist, they are only reset to not activated and
            // lmgConfig itself is not stored; otherwise lmgConfig is added as a new unactivated
            // entry. The file is written in both cases.
            var lmgConfigsPath = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, Constants.LocalGatewayDatasets);

            var configs = GenericXmlSerializer.Deserialize<List<LmgClientConfiguration>>(lmgConfigsPath);
            if (configs == null || !configs.Any())
            {
                configs = new List<LmgClientConfiguration>();
            }

            if (configs.Any(x => x.Url == lmgConfig.Url))
            {
                configs.Where(x => x.Url == lmgConfig.Url).ToList().ForEach(y =>
                {
                    y.LmgActivationSuccessful = false;
                });
            }
            else
            {
                lmgConfig.LmgActivationSuccessful = false;
                // OrgId is rewritten in the lowercase, hyphenated 36-character form of
                // Guid.ToString("D") and copied into the queue id, so both are equal for entries
                // added here. An OrgId that is not a GUID throws out of the method.
                lmgConfig.OrgId = Guid.Parse(lmgConfig.OrgId).ToString("D").ToString();
                lmgConfig.LocalGatewayDataSet.ClientConfiguration.QueueId = lmgConfig.OrgId;
                configs.Add(lmgConfig);
            }


            GenericXmlSerializer.Serialize(configs, lmgConfigsPath);
        }

        /// <summary>
        /// Leaves the stored list unchanged. If an activated entry with lmgConfig's Url exists, the
        /// live local gateway data set is overwritten with the backup named after lmgConfig.OrgId.
        /// With no such entry nothing happens; with one but no backup file, File.Copy throws.
        /// </summary>
        public static void ChangeLmgClientConfig(string lohnDataPath, LmgClientConfiguration lmgConfig)
        {
            var lmgConfigsPath = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, Constants.LocalGatewayDatasets);

            var configs = GenericXmlSerializer.Deserialize<List<LmgClientConfiguration>>(lmgConfigsPath);
            if (configs == null || !configs.Any())
            {
                configs = new List<LmgClientConfiguration>();
            }

            if (configs.Any(x => x.Url == lmgConfig.Url && x.LmgActivationSuccessful))
            {
                var localGatewayDataSetPath = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, Constants.LocalGatewayDataset);
                var bakFile = Path.Combine(lohnDataPath, Constants.Lmq, Constants.LocalData, Constants.BackUps, lmgConfig.OrgId + "_" + Constants.LocalGatewayDataset);
                File.Copy(bakFile, localGatewayDataSetPath, true);
            }
        }

        /// <summary>
        /// logge Meldung
        /// </summary>
        /// <param name="messages"></param>
        public static void LogMessage(object messages, string lohnDataPath, bool pipe = true)
        {
            // The file log is written only for an existing directory. The pipe copy depends
            // separately on the DaltetecLohnIni settings for that path and on the pipe flag, so it
            // can go out even when the file log was skipped.
            if (!string.IsNullOrEmpty(lohnDataPath) && new DirectoryInfo(lohnDataPath).Exists)
            {
                Log4NetLogger.InitLogger(lohnDataPath);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgPipeLoggerService).Info(messages);
            }

            if (DaltetecLohnIni.GetLohnIni(lohnDataPath) == null || !DaltetecLohnIni.GetLohnIni(lohnDataPath).PipeLoggerAktiv)
            {
                return;
            }

            if (pipe)
            {
                // The write is queued and the call returns at once. It also sets the pipe writer's
                // shared data directory to lohnDataPath, and a null message is passed on as null.
                NamedLogStreamWriter.Instance.WriteMsg(messages != null ? messages.ToString() : null, lohnDataPath);
            }
        }

        /// <summary>
        /// logge Fehler
        /// </summary>
        /// <param name="ex"></param>
        public static void LogFehler(Exception ex, string lohnDataPath, bool throwException = false)
        {
            // Errors while logging are not caught here. When throwException is true, the finally
            // rethrows ex even if logging failed, and ex then takes the place of the logging
            // error.
            try
            {
                if (!string.IsNullOrEmpty(lohnDataPath) && new DirectoryInfo(lohnDataPath).Exists)
                {
                    Log4NetLogger.InitLogger(lohnDataPath);
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgPipeLoggerService).Error(ex);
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
    }
}
