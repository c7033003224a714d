/*
 * Keeps one process-wide list of scheduler job settings. InitJobConfigs fills it with built-in
 * defaults, all inactive. SynJobConfig then overwrites IsActiv, Interval and Delay from App.config
 * values shaped like "true;300;0", and ActivateJobConfig can flip IsActiv at run time. IsJobActive
 * maps a message type to a fixed answer or to the flag of the job that handles it.
 * GetAllJobConfigs turns the active jobs of the current communication channel into view objects.
 * Every public method is static and reaches the list through GetInstance, so calls made before
 * InitJobConfigs see an empty list. The App.config readers log exceptions and return defaults.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.Lohn.Enums;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    public class SchedulerConfigManager
    {
        /// <summary>
        /// Created on first use by GetInstance. InitJobConfigs also reads this field directly,
        /// after its first statement has created the instance through GetInstance.
        /// </summary>
        private static SchedulerConfigManager _schedulerConfigManager;

        /// <summary>
        /// Nothing removes entries, and InitJobConfigs appends without checking. Running it twice
        /// therefore leaves two entries per JobId: GetJobConfig returns the first of them, and
        /// ActivateJobConfig changes both.
        /// </summary>
        private readonly List<SchedulerJobConfig> _jobConfigList;

        /// <summary>
        /// Private, so the only instance comes from GetInstance.
        /// </summary>
        private SchedulerConfigManager()
        {
            _jobConfigList = new List<SchedulerJobConfig>();
        }

        /// <summary>
        /// Liefert die einzige Instanz des SchedulerConfigManagers
        /// </summary>
        public static SchedulerConfigManager GetInstance()
        {
            // The unlocked check skips the write section once the instance exists. The second
            // check inside the Write callback stops a thread that entered after another one from
            // replacing the instance already created, which would lose any configs added to the
            // first instance.
            if (_schedulerConfigManager == null)
            {
                DALTETECReaderWriterLockSlim.Write(() =>
                {
                    if (_schedulerConfigManager == null)
                        _schedulerConfigManager = new SchedulerConfigManager();
                });
            }
            return _schedulerConfigManager;
        }

        /// <summary>
        /// Holt einen Wert als T aus einem App.Config, dafür erwartet die Funktion den entsprechenden Key und den Index, der dann nach ";" gespaltet wird
        /// </summary>
        public static T GetAppSettingsValue<T>(string key, int index = 0) where T : IConvertible
        {
            try
            {
                // A missing key and any exception both end in default(T); the exception is logged
                // first. Example: key value "true;300;0" with index 1 gives the segment "300",
                // which GenericConverter.Parse<int> turns into 300.
                if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
                    return GenericConverter.Parse<T>(GetValue(ConfigurationManager.AppSettings[key], index));
            }
            catch (Exception e1)
            {
                Log4NetLogger.GetLog4NetLogger(default(LogFileTypes)).Error(e1, false, "");
            }
            return default(T);
        }

        /// <summary>
        /// Liefert den Wert eines Keys aus der App.Config.
        /// </summary>
        public static string GetAppSettingsValue(string key)
        {
            try
            {
                // Returns the raw value without splitting. A missing key gives string.Empty, which
                // SynJobConfig takes to mean "keep the built-in defaults".
                if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
                    return ConfigurationManager.AppSettings[key];
            }
            catch (Exception e1)
            {
                Log4NetLogger.GetLog4NetLogger(default(LogFileTypes)).Error(e1, false, "");
            }
            return string.Empty;
        }

        /// <summary>
        /// Holt einen Wert als T anhand eines Wertes für value und dem Index dieses Values
        /// </summary>
        public static T GetSettingsValue<T>(string value, int index = 0) where T : IConvertible
        {
            try
            {
                // Does the same split-and-parse as the generic App.config reader, but on a value
                // string already in hand. This lets SynJobConfig read a setting once and parse
                // each segment from it.
                return GenericConverter.Parse<T>(GetValue(value, index));
            }
            catch (Exception e1)
            {
                Log4NetLogger.GetLog4NetLogger(default(LogFileTypes)).Error(e1, false, "");
            }
            return default(T);
        }

        /// <summary>
        /// Splits on ';' and returns the segment at index, or string.Empty when index is at or past
        /// the segment count, as with "true;300" and index 2. A null input throws at Split and a
        /// negative index throws at the array access; both are logged and also give string.Empty.
        /// Empty segments are kept, so "true;;0" at index 1 yields string.Empty.
        /// </summary>
        private static string GetValue(string valueAll, int index = 0)
        {
            try
            {
                var value = valueAll.Split(';');
                if (value.Length > index)
                    return value[index];
            }
            catch (Exception e1)
            {
                Log4NetLogger.GetLog4NetLogger(default(LogFileTypes)).Error(e1, false, "");
            }
            return string.Empty;
        }

        /// <summary>
        /// Liefert eine SchedulerJobConfig anhand einer JobID
        /// </summary>
        public static SchedulerJobConfig GetJobConfig(string jobId)
        {
            // string.Equals here is case-sensitive and ordinal, unlike the case-insensitive match
            // in ActivateJobConfig. The result is null when no entry matches. Every entry checked
            // before the match must have a non-null JobId, because Equals is called on it.
            return GetInstance()._jobConfigList.FirstOrDefault(x => x.JobId.Equals(jobId));
        }

        /// <summary>
        /// Liefert den Status des verarbeitenden Jobs anhand eines Meldungstyps
        /// </summary>
        public static bool IsJobActive(NotificationMessageTypes notificationMessageTypes)
        {
            // Each type gets one of three answers: always false, always true, or the IsActiv flag
            // of the job registered for it in InitJobConfigs. Any type without a case, such as
            // Alle (which InitJobConfigs gives to the notification process job), is logged and
            // raises ArgumentOutOfRangeException. A new enum member therefore needs a case here.
            switch (notificationMessageTypes)
            {
                case NotificationMessageTypes.Undefined:
                case NotificationMessageTypes.PuzConfiguration:
                    return false;
                // These types report active whatever any job entry says. Switching off an entry
                // that lists them, such as the HPSync or Tsenit reader entries, does not change
                // this answer.
                case NotificationMessageTypes.HybridMessages:
                case NotificationMessageTypes.Monatsabschluss:
                case NotificationMessageTypes.LizenzActivation:
                case NotificationMessageTypes.Kommunikation:
                case NotificationMessageTypes.Dokumentenupload:
                case NotificationMessageTypes.Sofortmeldung:
                case NotificationMessageTypes.HybridVariableDataMessages:
                case NotificationMessageTypes.PrintStreetResponseMessages:
                case NotificationMessageTypes.DocumentStackMessage:
                    return true;
                // Both types resolve to the EauReader entry, the one whose PossibleMessageTypes
                // lists them.
                case NotificationMessageTypes.EauZeitenPuZ:
                case NotificationMessageTypes.FehlZeitenPuZ:
                    return GetJobActivationState(Constants.DefaultEauResponseJobId);
                case NotificationMessageTypes.EauAnfrageDaltetec:
                    return GetJobActivationState(Constants.EauDataDirMonitoringJobID);
                // EauZeitenDaltetec and FehlZeitenDaltetec both depend on the same absences job.
                case NotificationMessageTypes.EauZeitenDaltetec:
                    return GetJobActivationState(Constants.AbsencesDataDirMonitoringJobID);
                case NotificationMessageTypes.BewaLord:
                    return GetJobActivationState(Constants.BewaLordDataDirMonitoringJobID);
                // Both Cpm types depend on the single Cpm2FullSyncCommandJob entry.
                case NotificationMessageTypes.CpmFullSyncMessages:
                case NotificationMessageTypes.CpmMessages:
                    return GetJobActivationState(Constants.Cpm2FullSyncCommandJobID);
                case NotificationMessageTypes.DSMeldungen:
                    return GetJobActivationState(Constants.DSNotificationsMonitoringJobID);
                case NotificationMessageTypes.ExSeBerichtsDaten:
                case NotificationMessageTypes.ExSeEmployeeData:
                    return GetJobActivationState(Constants.ExSeDataDirMonitoringJobID);
                case NotificationMessageTypes.EauAnfrageWebC:
                    return GetJobActivationState(Constants.WebCenterEauJobID);
                case NotificationMessageTypes.WebCenterDocuments:
                    return GetJobActivationState(Constants.DefaultWebCenterMessageReaderJobID);
                case NotificationMessageTypes.InfoAktuell:
                case NotificationMessageTypes.DvdVersion:
                    return GetJobActivationState(Constants.DefaultKomCenterInfoAktuellJobID);
                case NotificationMessageTypes.EDocuments:
                    return GetJobActivationState(Constants.EDukumentsMsgProcessJobID);
                // Scheduler follows the SchedulerMonitoring entry, although that entry's
                // PossibleMessageTypes list is empty.
                case NotificationMessageTypes.Scheduler:
                    return GetJobActivationState(Constants.SchedulerMonitoringJobID);
                case NotificationMessageTypes.FehlZeitenDaltetec:
                    return GetJobActivationState(Constants.AbsencesDataDirMonitoringJobID);

                default:
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.SchedulerJobServiceLogType)
                        .Error("notificationMessageTypes wurde in IsJobActive nicht gefunden", false, "");
                    throw new ArgumentOutOfRangeException(nameof(notificationMessageTypes), notificationMessageTypes,
                        null);
            }
        }

        private static bool GetJobActivationState(string jobId)
        {
            var job = GetJobConfig(jobId);
            // A jobId with no registered entry counts as inactive rather than throwing. Before
            // InitJobConfigs has run, every job-linked type therefore reports false.
            return job?.IsActiv ?? false;
        }

        /// <summary>
        /// Setzt den Status eines Jobs anhand einer JobID
        /// </summary>
        public static void ActivateJobConfig(string jobId, bool activate)
        {
            // Compares JobId ignoring case under the current culture and sets every match. An
            // unknown jobId changes nothing, while a null jobId throws because Equals is called on
            // it. Only the in-memory entry changes; a later SynJobConfig overwrites IsActiv again
            // when App.config holds a value for the entry's Key.
            foreach (var jobConfig in GetInstance()._jobConfigList.Where(jobConfig => jobId.Equals(jobConfig.JobId, StringComparison.CurrentCultureIgnoreCase)))
            {
                jobConfig.IsActiv = activate;
            }
        }

        /// <summary>
        /// synchronisiert die SchedulerJobConfigs (!!!IsActive, Interval, Delay!!!) aus der App.Config
        /// </summary>
        public static void SynJobConfig(string datadir)
        {
            // An entry whose Key has no value in App.config keeps its current settings. A present
            // value overwrites all three fields, even when it is short. For "true;600", IsActiv
            // becomes true and Interval 600, and Delay gets whatever GenericConverter.Parse<int>
            // returns for an empty segment, or 0 if that throws. Min and Max are not checked here,
            // so an Interval outside them is taken as it is.
            foreach (var jobConfig in GetInstance()._jobConfigList)
            {
                var value = GetAppSettingsValue(jobConfig.Key);
                if (!string.IsNullOrEmpty(value))
                {
                    // Segment order is fixed: 0 is the active flag, 1 the interval, 2 the delay.
                    jobConfig.IsActiv = GetSettingsValue<bool>(value, 0);
                    jobConfig.Interval = GetSettingsValue<int>(value, 1);
                    jobConfig.Delay = GetSettingsValue<int>(value, 2);
                }
            }
        }

        /// <summary>
        /// Liefert die Configs für die View im Scheduler als SchedulerJobConfigView
        /// </summary>
        public static List<SchedulerJobConfigView> GetAllJobConfigs()
        {
            // Only entries that are active and whose category the current channel allows get
            // through, so IsActive is true on every view built here. JobExecutionState is not set
            // and keeps its default. PossibleMessageTypes receives the entry's own list reference,
            // so the view and the config share one list object.
            var l = GetInstance()._jobConfigList
                .Where(IsJobPassedForCommunicationModus)
                .Select(x => new SchedulerJobConfigView()
                {
                    JobId = x.JobId,
                    IsDeactivable = x.IsDeactivable,
                    MinValue = x.Min,
                    IsActive = x.IsActiv,
                    MaxValue = x.Max,
                    PossibleMessageTypes = x.PossibleMessageTypes
                }).ToList();
            // WebCenter entries are considered only when Kotoko is set and its Webc_Licence is
            // above zero, and they go through the same channel filter as the first query.
            if (DaltetecLohnHelper.Kotoko != null &&
                DaltetecLohnHelper.Kotoko.Webc_Licence > 0L)
                l.AddRange(GetInstance()._jobConfigList
                    .Where(x => x.SchedulerJobCategorey == SchedulerJobCategories.WebCenter)
                    .Where(IsJobPassedForCommunicationModus)
                    .Select(x => new SchedulerJobConfigView()
                    {
                        JobId = x.JobId,
                        IsDeactivable = x.IsDeactivable,
                        MinValue = x.Min,
                        IsActive = x.IsActiv,
                        MaxValue = x.Max,
                        PossibleMessageTypes = x.PossibleMessageTypes
                    }).ToList());
            return l;

        }

        /// <summary>
        /// Inactive entries are rejected first. Each channel then admits Common jobs plus one
        /// category of its own: akteDll with Tsnit, api with PortalApi, lmgLohn with LMG. Any other
        /// channel value rejects everything, which leaves GetAllJobConfigs with an empty list.
        /// </summary>
        private static bool IsJobPassedForCommunicationModus(SchedulerJobConfig c)
        {
            if (!c.IsActiv)
                return false;
            switch (DaltetecLohnHelper.AocKommnikationsKanal)
            {
                case AocKommnikationsKanal.akteDll:
                    return c.SchedulerJobCategorey == SchedulerJobCategories.Common || c.SchedulerJobCategorey == SchedulerJobCategories.Tsnit;
                case AocKommnikationsKanal.api:
                    return c.SchedulerJobCategorey == SchedulerJobCategories.Common || c.SchedulerJobCategorey == SchedulerJobCategories.PortalApi;
                case AocKommnikationsKanal.lmgLohn:
                    return c.SchedulerJobCategorey == SchedulerJobCategories.Common || c.SchedulerJobCategorey == SchedulerJobCategories.LMG;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Initialisiert alle SchedulerJobConfigs. Es müssen jeder erstellte SchedulerJobConfig hier eingefügt werden
        /// </summary>
        public static void InitJobConfigs()
        {
            #region TsenitMessageReader

            // The first Add goes through GetInstance, which creates the singleton. The Adds that
            // follow use the field directly and depend on that call having run first. Every entry
            // starts with IsActiv false, so until SynJobConfig or ActivateJobConfig switches
            // entries on, job-linked message types report inactive and GetAllJobConfigs returns
            // nothing.
            GetInstance()._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DefaultTsenitMessageReaderJobID,
                Key = Constants.TsenitMessageReader,
                JobName = Constants.DefaultTsenitMessageReaderJobShort,
                Delay = 0,
                Interval = 60,
                Min = -1,
                Max = -1,
				IsDeactivable = false,
                SchedulerJobCategorey = SchedulerJobCategories.Tsnit,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.TsenitMessageReader,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.Monatsabschluss,
                    NotificationMessageTypes.Kommunikation,
                    NotificationMessageTypes.Dokumentenupload,
                    NotificationMessageTypes.Sofortmeldung,
                    NotificationMessageTypes.DocumentStackMessage
                }
            });

            #endregion
            
            #region TsenitMessageCleaner

            // The cleaner lists no message types, and IsJobActive never consults this entry.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DefaultTsenitMessageCleanerJobID,
                JobName = Constants.DefaultTsenitMessageCleanerJobShort,
                Key = Constants.TsenitMessageCleaner,
                Delay = 0,
                Interval = 300,
                SchedulerJobCategorey = SchedulerJobCategories.Tsnit,
                Min = -1,
                Max = -1,
                IsDeactivable = false,
                PossibleMessageTypes = new List<NotificationMessageTypes>(),
                IsActiv = false,
                SchedulerJobTypes = SchedulerJobTypes.CleanAkteLmqDirectory
            });

            #endregion

            #region PortalApiMessageReader

            // PortalApi category, so the entry reaches GetAllJobConfigs only on the api channel.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DefaultPortalApiMessageReaderJobID,
                JobName = Constants.DefaultPortalApiMessageReaderJobShort,
                Key = Constants.PortalApiMessageReader,
                Delay = 0,
                Interval = 300,
                SchedulerJobCategorey = SchedulerJobCategories.PortalApi,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.Kommunikation,
                    NotificationMessageTypes.Dokumentenupload,
                    NotificationMessageTypes.DocumentStackMessage
                },
                Min = -1,
                Max = -1,
                IsDeactivable = false,
                IsActiv = false,
                SchedulerJobTypes = SchedulerJobTypes.PortalApiMessageReader,
                
            });


            #endregion
            

            #region GenericMessageReader

            // LMG category, shown only on the lmgLohn channel. Its list is the Tsenit reader's
            // list plus PrintStreetResponseMessages.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DefaultGenericMessageReaderJobID,
                JobName = Constants.DefaultGenericMessageReaderJobShort,
                Key = Constants.GenericMessageReader,
                Delay = 0,
                Interval = 300,
                SchedulerJobCategorey = SchedulerJobCategories.LMG,
                Min = -1,
                Max = -1,
                IsDeactivable = false,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.GenericMessageReader,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.Monatsabschluss,
                    NotificationMessageTypes.Kommunikation,
                    NotificationMessageTypes.Dokumentenupload,
                    NotificationMessageTypes.Sofortmeldung,
                    NotificationMessageTypes.PrintStreetResponseMessages,
                    NotificationMessageTypes.DocumentStackMessage
                }
            });


            #endregion

            #region SchedulerMonitoring

            // Common category, so once active it passes the filter on all three channels.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.SchedulerMonitoringJobID,
                JobName = Constants.SchedulerMonitoringJobShort,
                Key = Constants.SchedulerMonitoring,
                Delay = 0,
                Interval = 300,
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                Min = -1,
                Max = -1,
                IsDeactivable = false,
                PossibleMessageTypes = new List<NotificationMessageTypes>(),
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.SchedulerJobMonitoring

            });

            #endregion

            #region WebCenter

            // Interval, Min and Max count seconds, as the TotalSeconds conversions show. Min 300
            // is five minutes and Max is 6 h = 21600, so the default Interval of 300 sits at the
            // lower bound. SynJobConfig reads this entry's settings under
            // Constants.LohnPortalDataPolling.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DefaultWebCenterMessageReaderJobID,
                JobName = Constants.DefaultWebCenterMessageReaderJobShort,
                Key = Constants.LohnPortalDataPolling,
                Delay = 0,
                Interval = 300,
                SchedulerJobCategorey = SchedulerJobCategories.WebCenter,
                Min = 300,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.WebCenterDocuments,
                },
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.WebCenterDataPoller
            });

            #endregion

            #region KomCenter

            // Min 5 min = 300 and Max 60 min = 3600 seconds bracket the default Interval of 300.
            // IsJobActive uses this entry for both InfoAktuell and DvdVersion.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DefaultKomCenterInfoAktuellJobID,
                JobName = Constants.DefaultKomCenterInfoAktuellJobShort,
                Key = Constants.KCInfoAktuell,
                Delay = 0,
                Interval = 300,
                Min = (int)TimeSpan.FromMinutes(5).TotalSeconds,
                Max = (int)TimeSpan.FromMinutes(60).TotalSeconds,
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.InfoAktuell,
                    NotificationMessageTypes.DvdVersion,
                },
                IsDeactivable = true,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.KomCenteInfoAktuell
            });

            #endregion

            #region Cpm2FullSyncCommandJob

            // Uses the same 300 to 3600 second range as the KomCenter entry.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.Cpm2FullSyncCommandJobID,
                JobName = Constants.Cpm2FullSyncCommandJobShort,
                Key = Constants.Cpm2FullSyncCommandJob,
                Delay = 0,
                Interval = 300,
                Min = (int)TimeSpan.FromMinutes(5).TotalSeconds,
                Max = (int)TimeSpan.FromMinutes(60).TotalSeconds,
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.CpmFullSyncMessages,
                    NotificationMessageTypes.CpmMessages
                },
                IsDeactivable = true,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.Cpm2FullSync
            });

            #endregion

            #region NotificationMsgProcessJob

            // Lists only Alle, a type IsJobActive has no case for and answers with an exception.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.NotificationMsgProcessJobID,
                JobName = Constants.NotificationMsgProcessJobShort,
                Key = Constants.NotificationAktiv,
                Delay = 0,
                Interval = 300,
                Min = -1,
                Max = -1,
                IsDeactivable = false,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.Alle
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.NotificationMsgProcessJob
            });

            #endregion

            #region EauReader

            // The default Interval of 1 h = 3600 seconds lies between Min 30 min = 1800 and Max 6
            // h = 21600.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DefaultEauResponseJobId,
                JobName = Constants.DefaultEauResponseJobShort,
                Key = Constants.EauReader,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(1).TotalSeconds,
                Min = (int)TimeSpan.FromMinutes(30).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.EauZeitenPuZ,
                    NotificationMessageTypes.FehlZeitenPuZ
                },
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.EauReader
            });

            #endregion

            #region HPSync

            // The default Interval of 300 equals Min, and Max is 3600. IsJobActive answers true
            // for both listed types without reading this entry.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.HpDataSynchronizationJobId,
                JobName = Constants.HpDataSynchronizationJobShort,
                Key = Constants.HpDataSynchronization,
                Delay = 0,
                Interval = (int)TimeSpan.FromMinutes(5).TotalSeconds,
                Min = (int)TimeSpan.FromMinutes(5).TotalSeconds,
                Max = (int)TimeSpan.FromMinutes(60).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.HybridMessages,
                    NotificationMessageTypes.HybridVariableDataMessages
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.HpDataSynchronization
            });

            #endregion

            #region eDocumentsQuery

            // Interval 3 h = 10800 seconds, with Min 1 h = 3600 and Max 6 h = 21600. Every entry
            // below repeats the same three values.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.EDukumentsMsgProcessJobID,
                JobName = Constants.EDukumentsMsgProcessJobShort,
                Key = Constants.eDukumentsMsgProcess,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(3).TotalSeconds,
                Min = (int)TimeSpan.FromHours(1).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.EDocuments,
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.EDocumentsQuery
            });

            #endregion

            #region EAU für WebCenter

            // WebCenter category, like the polling entry, so the channel filter in
            // GetAllJobConfigs excludes it as it does that one.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.WebCenterEauJobID,
                JobName = Constants.WebCenterEauJobShort,
                Key = Constants.WebCenterEauJob,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(3).TotalSeconds,
                Min = (int)TimeSpan.FromHours(1).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.EauAnfrageWebC
                },
                SchedulerJobCategorey = SchedulerJobCategories.WebCenter,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.WebCenterEau
            });

            #endregion

            #region EauDataDirMonitoring

            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.EauDataDirMonitoringJobID,
                JobName = Constants.EauDataDirMonitoringJobShort,
                Key = Constants.EauDataDirMonitoring,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(3).TotalSeconds,
                Min = (int)TimeSpan.FromHours(1).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.EauAnfrageDaltetec
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.EauDataDirMonitoring
            });

            #endregion

            #region AbsencesDataDirMonitoring

            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.AbsencesDataDirMonitoringJobID,
                JobName = Constants.AbsencesDataDirMonitoringJobShort,
                Key = Constants.AbsencesDataDirMonitoring,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(3).TotalSeconds,
                Min = (int)TimeSpan.FromHours(1).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.EauZeitenDaltetec,
                    NotificationMessageTypes.FehlZeitenDaltetec
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.AbsencesDataDirMonitoring
            });

            #endregion

            #region BewaLordDataDirMonitoring

            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.BewaLordDataDirMonitoringJobID,
                JobName = Constants.BewaLordDataDirMonitoringJobShort,
                Key = Constants.BewaLordDataDirMonitoring,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(3).TotalSeconds,
                Min = (int)TimeSpan.FromHours(1).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.BewaLord
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.BewaLordDataDirMonitoring
            });

            #endregion

            #region DSNotificationsMonitoringJob

            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.DSNotificationsMonitoringJobID,
                JobName = Constants.DSNotificationsMonitoringJobShort,
                Key = Constants.DSNotificationsMonitoringJob,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(3).TotalSeconds,
                Min = (int)TimeSpan.FromHours(1).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.DSMeldungen
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.DSNotificationsMonitoring
            });

            #endregion

            #region ExSeDataDirMonitoring

            // Last registered entry. A new job needs an Add here and, for each of its message
            // types, a case in IsJobActive; without that case those types throw there.
            _schedulerConfigManager._jobConfigList.Add(new SchedulerJobConfig()
            {
                JobId = Constants.ExSeDataDirMonitoringJobID,
                JobName = Constants.ExSeDataDirMonitoringJobShort,
                Key = Constants.ExSeDataDirMonitoring,
                Delay = 0,
                Interval = (int)TimeSpan.FromHours(3).TotalSeconds,
                Min = (int)TimeSpan.FromHours(1).TotalSeconds,
                Max = (int)TimeSpan.FromHours(6).TotalSeconds,
                IsDeactivable = true,
                PossibleMessageTypes = new List<NotificationMessageTypes>()
                {
                    NotificationMessageTypes.ExSeBerichtsDaten,
                    NotificationMessageTypes.ExSeEmployeeData
                },
                SchedulerJobCategorey = SchedulerJobCategories.Common,
                IsActiv = false,
                SchedulerJobTypes = Enums.SchedulerJobTypes.ExSeDataDirMonitoring
            });

            #endregion
        }
    }
}
