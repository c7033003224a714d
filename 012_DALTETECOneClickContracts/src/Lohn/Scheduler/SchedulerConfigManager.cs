/*
 * Keeps one process-wide list of scheduler job settings and answers which jobs and notification
 * message types are enabled. InitJobConfigs fills the list with built-in defaults, all inactive.
 * SynJobConfig then overwrites the activation, interval, delay and force flag of each job from a
 * semicolon-separated appSettings entry. After that, GetJobConfig, IsJobActive and
 * GetAllJobConfigs read the list, and ActivateJobConfig flips flags at runtime. The list sits in a
 * lazily created singleton that the static job methods share, so before InitJobConfigs every
 * lookup finds nothing and each job counts as inactive.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums;
using DALTETEC.OneClick.Contracts.Tor;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    /// <summary>
    /// Ist dazu da, die ganzen möglichen Job-Config-Werte zu laden. Danach kann man abfragen ob ein Job überhaupt ausgeführt werden soll bzw. wie die Werte lauten.
    /// </summary>
    public class SchedulerConfigManager
    {
        /// <summary>
        /// The one shared instance. It stays null until the first GetInstance call, which
        /// InitJobConfigs also relies on.
        /// </summary>
        private static SchedulerConfigManager _schedulerConfigManager;
        /// <summary>
        /// The field is readonly, so the list object is never replaced. InitJobConfigs appends
        /// entries, and ActivateJobConfig and SynJobConfig change them in place.
        /// </summary>
        private readonly List<SchedulerJobConfig> _jobConfigList;

        private SchedulerConfigManager()
        {
            // Starts empty, so lookups return null or false until InitJobConfigs has added the
            // default jobs.
            this._jobConfigList = new List<SchedulerJobConfig>();
        }

        /// <summary>
        /// Singelton
        /// </summary>
        public static SchedulerConfigManager GetInstance()
        {
            // Double-checked creation. The outer test skips the DALTETECReaderWriterLockSlim.Write
            // call once the instance exists. The repeated test inside the callback stops a caller
            // that arrives after another one has assigned the field from overwriting that instance
            // and its list.
            if (_schedulerConfigManager == null)
            {
                DALTETECReaderWriterLockSlim.Write(() =>
                {
                    if (_schedulerConfigManager == null)
                        _schedulerConfigManager = new SchedulerConfigManager();  // Your private constructor
                });
            }

            // Every caller gets the same instance after creation, so all static job methods see
            // one list.
            return _schedulerConfigManager;
        }

        /// <summary>
        /// Holt einen Wert anhand des Keys heraus
        /// </summary>
        /// <typeparam name="T">gibt den Datentyp an der zurückgeliefert werden soll</typeparam>
        /// <param name="key">der gesuchte Key</param>
        /// <param name="index">gibt die Stelle mehrerer Werte an ansonsten wird der erste zurückgegeben</param>
        /// <returns>gefundenen Wert ansonsten default</returns>
        public static T GetAppSettingsValue<T>(string key, int index = 0) where T : System.IConvertible
        {
            try
            {
                // The key must appear in AllKeys. For a value such as "true;600;5;false" and index
                // 1, GetValue returns "600", which GenericConverter.Parse<T> then converts. A
                // missing key, or any exception caught below and logged, gives default(T), for
                // example false for bool or 0 for int.
                if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
                {
                    var valueAll = ConfigurationManager.AppSettings[key];
                    return GenericConverter.Parse<T>(GetValue(valueAll, index));
                }
            }
            catch (Exception ex)
            {
                // The exception text is concatenated into the message here, whereas the other
                // handlers in this class pass the exception object itself.
                Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger().Error("GetAppSettingsValue: " + ex, false);
            }

            // This is the shared exit for an absent key and for a failed read or conversion, so a
            // caller cannot tell the two apart from the result alone.
            return default(T);
        }

        /// <summary>
        /// Holt einen Wert anhand des Keys heraus
        /// </summary>
        /// <param name="key">der gesuchte Key</param>
        /// <returns>gefundenen Wert ansonsten string.Empty</returns>
        public static string GetAppSettingsValue(string key)
        {
            try
            {
                // Returns the raw value unsplit. SynJobConfig uses this to fetch a job's whole
                // "active;interval;delay;force" list once and then parses each position with
                // GetSettingsValue.
                if (ConfigurationManager.AppSettings.AllKeys.Contains(key))
                    return ConfigurationManager.AppSettings[key];
            }
            catch (Exception ex)
            {
                Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger().Error(ex, false);
            }
            // A missing key or an exception yields string.Empty, which SynJobConfig treats as no
            // setting, leaving that job's defaults untouched.
            return string.Empty;
        }

        /// <summary>
        /// Ermittelt einen Wert und cast diesen auf den gewünschten Datentypen
        /// </summary>
        /// <typeparam name="T">Datentyp des Rückgabewertes</typeparam>
        /// <param name="value">value value1;value2;value3;value4</param>
        /// <param name="index">gibt den Index an wenn mehrere Werte im String vorhanden sind</param>
        /// <returns>ermittelter Wert ansonsten der default</returns>
        public static T GetSettingsValue<T>(string value, int index = 0) where T : System.IConvertible
        {
            try
            {
                // Performs the same split-and-convert step as the generic GetAppSettingsValue, but
                // on a value already in hand, so no further appSettings lookup is needed per
                // position. Failures are logged and return default(T).
                return GenericConverter.Parse<T>(GetValue(value, index));
            }
            catch (Exception ex)
            {
                Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger().Error(ex, false);
            }

            return default(T);
        }

        private static string GetValue(string valueAll, int index = 0)
        {
            try
            {
                // Splits on ';' and returns the part at index when it exists: for "true;600",
                // index 1 gives "600", while index 2 fails the check 2 > 2 and string.Empty comes
                // back. A null valueAll or a negative index throws inside the try, is logged, and
                // also gives string.Empty.
                string[] splitValue = valueAll.Split(';');
                if (splitValue.Length > index)
                    return splitValue[index];
            }
            catch (Exception ex)
            {
                Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger().Error(ex, false);
            }
            return string.Empty;
        }


        /// <summary>
        /// Liefert Job-Config anhand des Parameters zurück
        /// </summary>
        /// <param name="jobId">die JobId</param>
        /// <returns>SchedulerJobConfig ansonsten null</returns>

        public static SchedulerJobConfig GetJobConfig(string jobId)
        {
            // Calls GetInstance, so the singleton is created if needed. JobId is compared
            // case-sensitively here, while ActivateJobConfig ignores case. FirstOrDefault returns
            // null for an unknown id and the earliest entry if the same id was added twice.
            return GetInstance()._jobConfigList.FirstOrDefault(x => x.JobId.Equals(jobId));
        }

        /// <summary>
        /// Ermittelt ob der Nachrichtentype in der ScheduleServerConfig.Config aktiviert wurde
        /// </summary>
        /// <param name="notificationMessageTypes"></param>
        /// <returns></returns>
        public static bool IsJobActive(NotificationMessageTypes notificationMessageTypes)
        {
            // Maps each message type either to a fixed answer or to the IsActiv flag of one job,
            // read through GetJobActivationState. A type without a case is logged to the Lmg log
            // and then throws.
            switch (notificationMessageTypes)
            {
                case NotificationMessageTypes.Undefined:
                case NotificationMessageTypes.PuzConfiguration:
                    // These types count as inactive whatever the configuration holds.
                    return false;
                
                case NotificationMessageTypes.HybridMessages:
                case NotificationMessageTypes.Monatsabschluss:
                case NotificationMessageTypes.LizenzActivation:
                case NotificationMessageTypes.Kommunikation:
                case NotificationMessageTypes.Dokumentenupload:
                case NotificationMessageTypes.Sofortmeldung:
                case NotificationMessageTypes.HybridVariableDataMessages:
                case NotificationMessageTypes.PrintStreetResponseMessages:
                case NotificationMessageTypes.DocumentStackMessage:
                case NotificationMessageTypes.HybridLohnFullSyncState:
                case NotificationMessageTypes.HybridLohnMigrationRequest:
                case NotificationMessageTypes.HybridSofortmeldung:
                    // These types are reported active without looking at any job flag, even where
                    // a job listing them, such as the HP data synchronization job, is switched
                    // off.
                    return true;
                
                case NotificationMessageTypes.EauZeitenPuZ:
                case NotificationMessageTypes.FehlZeitenPuZ:
                    // Both PuZ types follow the EAU response job, whose PossibleMessageTypes list
                    // exactly these two.
                    return GetJobActivationState(Constants.DefaultEauResponseJobId);

                case NotificationMessageTypes.EauAnfrageDaltetec:
                    return GetJobActivationState(Constants.EauDataDirMonitoringJobID);

                // EauZeitenDaltetec and FehlZeitenDaltetec (further below) both follow the absences
                // monitoring job, matching its PossibleMessageTypes.
                case NotificationMessageTypes.EauZeitenDaltetec:
                    return GetJobActivationState(Constants.AbsencesDataDirMonitoringJobID);

                case NotificationMessageTypes.BewaLord:
                    return GetJobActivationState(Constants.BewaLordDataDirMonitoringJobID);

                case NotificationMessageTypes.CpmFullSyncMessages:
                case NotificationMessageTypes.CpmMessages:
                    // Full-sync and regular CPM messages share one switch: the
                    // Cpm2FullSyncCommandJobID job, which is deactivable.
                    return GetJobActivationState(Constants.Cpm2FullSyncCommandJobID);

                case NotificationMessageTypes.DSMeldungen:
                    return GetJobActivationState(Constants.DSNotificationsMonitoringJobID);

                case NotificationMessageTypes.ExSeBerichtsDaten:
                case NotificationMessageTypes.ExSeEmployeeData:
                    // Both ExSe types follow the single ExSe monitoring job.
                    return GetJobActivationState(Constants.ExSeDataDirMonitoringJobID);

                case NotificationMessageTypes.EauAnfrageWebC:
                case NotificationMessageTypes.InfoAktuell:
                case NotificationMessageTypes.DvdVersion:
                case NotificationMessageTypes.WebCenterDocuments:
                    // These are fixed at false like the first group. None of them, the WebCenter
                    // documents included, depends on a job flag here.
                    return false;

                case NotificationMessageTypes.EDocuments:
                    // Follows the e-documents query job, which is deactivable and has a 3600 to
                    // 21600 s range.
                    return GetJobActivationState(Constants.EDukumentsMsgProcessJobID);
                case NotificationMessageTypes.Scheduler:
                    // Reads the scheduler monitoring job, whose own PossibleMessageTypes list is
                    // empty, so this link exists only in this switch.
                    return GetJobActivationState(Constants.SchedulerMonitoringJobID);
                case NotificationMessageTypes.FehlZeitenDaltetec:
                    return GetJobActivationState(Constants.AbsencesDataDirMonitoringJobID);

                default:
                    Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Lmg).Error("notificationMessageTypes wurde in IsJobActive nicht gefunden", false);
                    // Reached for enum values without a case above, including integers cast to the
                    // enum outside its defined members. The exception goes to the caller; there is
                    // no false fallback.
                    throw new ArgumentOutOfRangeException(nameof(notificationMessageTypes), notificationMessageTypes, null);
            }
        }

        /// <summary>
        /// Über jobId wird der Job in der Liste gesucht und zurückgegeben ob der Job Aktiviert bzw. Deaktiviert ist
        /// </summary>
        /// <param name="jobId">die JobId</param>
        /// <returns>true wenn aktiv; false wenn inaktiv</returns>
        private static bool GetJobActivationState(string jobId)
        {
            var jobConfig = GetJobConfig(jobId);
            // A job that is not in the list, for example before InitJobConfigs ran, counts as
            // inactive rather than raising an error.
            return jobConfig != null && jobConfig.IsActiv;
        }

        #region init


        /// <summary>
        /// Setzt das Status-Flag für einen bestimmten Job
        /// </summary>
        /// <param name="jobId">JobId des entsprechenden Jobs, dessen Status-Wert gesetzt werden soll</param>
        /// <param name="activate">das neue Status-Flag für einen bestimmten Job</param>
        public static void ActivateJobConfig(string jobId, bool activate)
        {
            // Matches case-insensitively under the current culture and updates every matching
            // entry, so duplicates stay in step; an unknown id changes nothing. A null jobId
            // throws as soon as the list has an entry to compare. A later SynJobConfig call
            // overwrites the flag again for any job whose key has a setting.
            foreach (var jobConfig in GetInstance()._jobConfigList.Where(jobConfig => jobId.Equals(jobConfig.JobId, System.StringComparison.CurrentCultureIgnoreCase)))
            {
                jobConfig.IsActiv = activate;
            }
        }

        public static void SynJobConfig(string datadir)
        {
            var payrollHybridAktiv = false;
            // The hybrid payroll property is read once before the loop. For the HP data
            // synchronization job it replaces position 0 of the setting, so that job's IsActiv
            // follows this property rather than the config file. That job still needs a non-empty
            // setting to be updated at all.
            CDelphiCBack.DefaultGet(0u, "AppProperty.PayrollHybridAktiv", out payrollHybridAktiv);
            foreach (SchedulerJobConfig jobConfig in GetInstance()._jobConfigList)
            {
                // Looks up each job's own Key. An absent or empty entry leaves every value from
                // InitJobConfigs in place.
                var valueAll = GetAppSettingsValue(jobConfig.Key);
                if (!string.IsNullOrEmpty(valueAll))
                {
                    // Positions are read as active;interval;delay;forceToRun, so
                    // "true;600;5;false" gives IsActiv true, Interval 600, Delay 5 and ForceToRun
                    // false. With a shorter value such as "true;600", Delay and ForceToRun are
                    // still assigned from GetValue's out-of-range result rather than kept from
                    // InitJobConfigs.
                    jobConfig.IsActiv = jobConfig.JobId.Equals(Constants.HpDataSynchronizationJobId, System.StringComparison.CurrentCultureIgnoreCase) ? payrollHybridAktiv : GetSettingsValue<bool>(valueAll);
                    // Interval is stored as read, without comparison to Min or Max; those two are
                    // only passed on to the views in GetAllJobConfigs.
                    jobConfig.Interval = GetSettingsValue<int>(valueAll, 1);
                    jobConfig.Delay = GetSettingsValue<int>(valueAll, 2);
                    jobConfig.ForceToRun = GetSettingsValue<bool>(valueAll, 3);
                }
            }
        }


        public static List<SchedulerJobConfigView> GetAllJobConfigs()
        {
            // First pass: every job that is active and whose category suits the current
            // communication channel, each projected into a new SchedulerJobConfigView.
            var result =
                GetInstance()._jobConfigList.Where(IsJobPassedForCommunicationModus)
                    .Select(x => new SchedulerJobConfigView
                    {
                        JobId = x.JobId, IsDeactivable =  x.IsDeactivable, MinValue = x.Min, IsActive =  x.IsActiv, MaxValue = x.Max, PossibleMessageTypes = x.PossibleMessageTypes
                    })
                    .ToList();

            // The second pass runs only when Kotoko is set and Webc_Licence is above 0. It appends
            // WebCenter-category jobs that pass the same channel filter.
            if (DaltetecLohnHelper.Kotoko != null && DaltetecLohnHelper.Kotoko.Webc_Licence > 0)
            {
                result.AddRange(GetInstance()._jobConfigList.Where(x => x.SchedulerJobCategorey == SchedulerJobCategories.WebCenter)
                .Where(IsJobPassedForCommunicationModus)
                .Select(x => new SchedulerJobConfigView
                {
                    JobId = x.JobId,
                    IsDeactivable = x.IsDeactivable,
                    MinValue = x.Min,
                    IsActive = x.IsActiv,
                    MaxValue = x.Max,
                    PossibleMessageTypes = x.PossibleMessageTypes
                })
                .ToList());
            }

            // The views copy the flags and the Min and Max values, but PossibleMessageTypes is the
            // same list instance as in the job config. JobExecutionState stays at its default.
            return result;
        }

        /// <summary>
        /// Prüft ob der Job des Monitoring-Jobs für die aktuell eingestellte Kommunionikationsschnitstelle durchfhgefürt werden soll
        /// Prerequisite: Monitoring-Job muss aktiv sein 
        /// </summary>
        /// <param name="c">SchedulerJobConfig</param>
        /// <returns>false wenn der Job für die aktuell eingestellte Kommunikation nicht kompatibel  ist; true wenn der Job gestartet werden kann</returns>
        private static bool IsJobPassedForCommunicationModus(SchedulerJobConfig c)
        {
            // Inactive jobs are dropped before the channel is considered.
            if(!c.IsActiv)
                return false;
            // Common jobs pass on each of the three handled channels, while Tsnit, PortalApi and
            // LMG jobs pass only with akteDll, api and lmgLohn respectively. For example, on
            // lmgLohn the generic message reader passes and the Tsenit reader does not. Any other
            // channel value excludes every job, Common ones included.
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
        /// Alle Jobs werden initialisiert, deren Beschreibung steht im Constans file
        /// </summary>
        public static void InitJobConfigs()
        {
            // This first Add goes through GetInstance and so creates the singleton; the following
            // Adds use _schedulerConfigManager directly and need that to have happened. All
            // sixteen jobs start with IsActiv false. A second call appends a second full set
            // rather than replacing the first. Interval is in seconds, so this reader's 60 is the
            // shortest default in the list.
            GetInstance()._jobConfigList.Add(new SchedulerJobConfig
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
                PossibleMessageTypes = new List<NotificationMessageTypes>
            {
                NotificationMessageTypes.Monatsabschluss,
                NotificationMessageTypes.Kommunikation,
                NotificationMessageTypes.Dokumentenupload,
                NotificationMessageTypes.Sofortmeldung,
                NotificationMessageTypes.DocumentStackMessage
            }
            });

            // A Tsnit-category job with an empty PossibleMessageTypes list, so no message type is
            // tied to it. Like the reader above, it passes the channel filter only on akteDll.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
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
                    SchedulerJobTypes = Enums.SchedulerJobTypes.CleanAkteLmqDirectory
                }
            );
            // This job has the PortalApi category, so GetAllJobConfigs lists it only when the
            // channel is api. Its three message types are reported active by IsJobActive without
            // reading this flag.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.DefaultPortalApiMessageReaderJobID,
                    JobName = Constants.DefaultPortalApiMessageReaderJobShort,
                    Key = Constants.PortalApiMessageReader,
                    Delay = 0,
                    Interval = 300,
                    SchedulerJobCategorey = SchedulerJobCategories.PortalApi,
                    PossibleMessageTypes = new List<NotificationMessageTypes>
                    {
                        NotificationMessageTypes.Kommunikation,
                        NotificationMessageTypes.Dokumentenupload,
                        NotificationMessageTypes.DocumentStackMessage
                    },
                    Min = -1,
                    Max = -1,
                    IsDeactivable = false,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.PortalApiMessageReader,
                }
            );
            // The LMG counterpart of the readers above, listed only on the lmgLohn channel. It
            // covers the Tsenit reader's five types plus PrintStreetResponseMessages.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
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
                    PossibleMessageTypes = new List<NotificationMessageTypes>
                    {
                        NotificationMessageTypes.Monatsabschluss,
                        NotificationMessageTypes.Kommunikation,
                        NotificationMessageTypes.Dokumentenupload,
                        NotificationMessageTypes.Sofortmeldung,
                        NotificationMessageTypes.PrintStreetResponseMessages,
                        NotificationMessageTypes.DocumentStackMessage
                    },
                });

            // This job has the Common category, so once active it is listed on every handled
            // channel.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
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
                    SchedulerJobTypes = Enums.SchedulerJobTypes.SchedulerJobMonitoring,
                }
            );
            // An interval of 86400 s is one day. Its only message type,
            // HybridLohnMigrationRequest, is answered true by IsJobActive without reading this
            // flag.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.DefaultModuleskonfigurationCallingProcessJobID,
                    JobName = Constants.DefaultModuleskonfigurationCallingProcessShort,
                    Key = Constants.ModuleskonfigurationCalling,
                    Delay = 0,
                    Interval = 86400,
                    SchedulerJobCategorey = SchedulerJobCategories.LMG,
                    Min = 300,
                    Max = 21600,
                    IsDeactivable = false,
                    PossibleMessageTypes = new List<NotificationMessageTypes> { NotificationMessageTypes.HybridLohnMigrationRequest },
                    IsActiv = false,
                    SchedulerJobTypes =  Enums.SchedulerJobTypes.ModuleskonfigurationCallingProcess
                }
            );
            // A deactivable Common job whose 300 s default sits at the bottom of its 300 to 3600
            // range. Its flag gates both CPM message types in IsJobActive.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.Cpm2FullSyncCommandJobID,
                    JobName = Constants.Cpm2FullSyncCommandJobShort,
                    Key = Constants.Cpm2FullSyncCommandJob,
                    Delay = 0,
                    Interval = 300,
                    Min = 300,
                    Max = 3600,
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    PossibleMessageTypes = new List<NotificationMessageTypes> { NotificationMessageTypes.CpmFullSyncMessages, NotificationMessageTypes.CpmMessages },
                    IsDeactivable = true,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.Cpm2FullSync,

                }
            );
            // Lists Alle as its only message type. No IsJobActive case reads this job's flag; its
            // setting comes from the NotificationAktiv key.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.NotificationMsgProcessJobID,
                    JobName = Constants.NotificationMsgProcessJobShort,
                    Key = Constants.NotificationAktiv,
                    Delay = 0,
                    Interval = 300,
                    Min = -1,
                    Max = -1,
                    IsDeactivable = false,
                    PossibleMessageTypes = new List<NotificationMessageTypes> { NotificationMessageTypes.Alle },
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.NotificationMsgProcessJob,

                }
            );
            // The default of 3600 s, one hour, lies inside its 1800 to 21600 range, and the job is
            // deactivable.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.DefaultEauResponseJobId,
                    JobName = Constants.DefaultEauResponseJobShort,
                    Key = Constants.EauReader,
                    Delay = 0,
                    Interval = 3600,
                    Min = 1800,
                    Max = 21600,
                    IsDeactivable = true,
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    PossibleMessageTypes = new List<NotificationMessageTypes> { NotificationMessageTypes.EauZeitenPuZ, NotificationMessageTypes.FehlZeitenPuZ },
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.EauReader,
                }
            );


            // Interval, Min and Max are all 7200 s, two hours, so the range allows one value. In
            // SynJobConfig its IsActiv comes from PayrollHybridAktiv rather than from the setting.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.HpDataSynchronizationJobId,
                    JobName = Constants.HpDataSynchronizationJobShort,
                    Key = Constants.HpDataSynchronization,
                    Delay = 0,
                    Interval = 7200,
                    Min = 7200,
                    Max = 7200,
                    IsDeactivable = false,
                    PossibleMessageTypes =
                        new List<NotificationMessageTypes>
                        {
                            NotificationMessageTypes.HybridMessages,
                            NotificationMessageTypes.HybridVariableDataMessages,
                            NotificationMessageTypes.HybridLohnFullSyncState
                        },
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.HpDataSynchronization,
                }
            );

            // This job and the five monitoring jobs below share one default: every 10800 s, three
            // hours, within 3600 to 21600, deactivable and Common.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.EDukumentsMsgProcessJobID,
                    JobName = Constants.EDukumentsMsgProcessJobShort,
                    Key = Constants.eDukumentsMsgProcess,
                    Delay = 0,
                    Interval = 10800,
                    Min = 3600,
                    Max = 21600,
                    IsDeactivable = true,
                    PossibleMessageTypes = new List<NotificationMessageTypes> { NotificationMessageTypes.EDocuments },
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.EDocumentsQuery,

                }
            );

            // Its flag answers IsJobActive for EauAnfrageDaltetec.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.EauDataDirMonitoringJobID,
                    JobName = Constants.EauDataDirMonitoringJobShort,
                    Key = Constants.EauDataDirMonitoring,
                    Delay = 0,
                    Interval = 10800,
                    Min = 3600,
                    Max = 21600,
                    IsDeactivable = true,
                    PossibleMessageTypes =
                        new List<NotificationMessageTypes> {NotificationMessageTypes.EauAnfrageDaltetec},
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.EauDataDirMonitoring,
                }
            );

            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.AbsencesDataDirMonitoringJobID,
                    JobName = Constants.AbsencesDataDirMonitoringJobShort,
                    Key = Constants.AbsencesDataDirMonitoring,
                    Delay = 0,
                    Interval = 10800,
                    Min = 3600,
                    Max = 21600,
                    IsDeactivable = true,
                    PossibleMessageTypes =
                        new List<NotificationMessageTypes> { NotificationMessageTypes.EauZeitenDaltetec, NotificationMessageTypes.FehlZeitenDaltetec},
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.AbsencesDataDirMonitoring,
                }
            );

            // Its flag answers IsJobActive for BewaLord.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.BewaLordDataDirMonitoringJobID,
                    JobName = Constants.BewaLordDataDirMonitoringJobShort,
                    Key = Constants.BewaLordDataDirMonitoring,
                    Delay = 0,
                    Interval = 10800,
                    Min = 3600,
                    Max = 21600,
                    IsDeactivable = true,
                    PossibleMessageTypes =
                        new List<NotificationMessageTypes> {NotificationMessageTypes.BewaLord},
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.BewaLordDataDirMonitoring,
                }
            );

            // Its flag answers IsJobActive for DSMeldungen.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.DSNotificationsMonitoringJobID,
                    JobName = Constants.DSNotificationsMonitoringJobShort,
                    Key = Constants.DSNotificationsMonitoringJob,
                    Delay = 0,
                    Interval = 10800,
                    Min = 3600,
                    Max = 21600,
                    IsDeactivable = true,
                    PossibleMessageTypes =
                        new List<NotificationMessageTypes> {NotificationMessageTypes.DSMeldungen},
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.DSNotificationsMonitoring,
                }
            );

            // The last default job. Its flag answers IsJobActive for both ExSe message types.
            _schedulerConfigManager._jobConfigList.Add(
                new SchedulerJobConfig
                {
                    JobId = Constants.ExSeDataDirMonitoringJobID,
                    JobName = Constants.ExSeDataDirMonitoringJobShort,
                    Key = Constants.ExSeDataDirMonitoring,
                    Delay = 0,
                    Interval = 10800,
                    Min = 3600,
                    Max = 21600,
                    IsDeactivable = true,
                    PossibleMessageTypes =
                        new List<NotificationMessageTypes> {NotificationMessageTypes.ExSeBerichtsDaten, NotificationMessageTypes.ExSeEmployeeData},
                    SchedulerJobCategorey = SchedulerJobCategories.Common,
                    IsActiv = false,
                    SchedulerJobTypes = Enums.SchedulerJobTypes.ExSeDataDirMonitoring,
                }
            );
        }
        #endregion
    }
}
