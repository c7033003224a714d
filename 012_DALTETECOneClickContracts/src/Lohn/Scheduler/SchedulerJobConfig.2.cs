using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.Lohn.Enums;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    /// <summary>
    /// Alle Eigenschaftne denen ein "Anfangswert" zugeteilt worden ist sollen diese Überschreiben, wenn in der App.Config ein Wert für diesen gefunden wird
    /// </summary>
    public class SchedulerJobConfig
    {
        /// <summary>
        /// Ist Aktiv
        /// </summary>
        public bool IsActiv { get; set; }

        /// <summary>
        /// ist Deaktivierbar
        /// </summary>
        public bool IsDeactivable { get; set; }

        /// <summary>
        /// Interval
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// Delay
        /// </summary>
        public int Delay { get; set; }

        /// <summary>
        /// gesetzeter Minimalwert, kleinster zuluässiger Interval
        /// </summary>
        public int Min { get; set; }

        /// <summary>
        /// gesetzeter Maximalwert, größter zulässiger Interval
        /// </summary>
        public int Max { get; set; }

        /// <summary>
        /// JobID
        /// </summary>
        public string JobId { get; set; }

        /// <summary>
        /// JobName
        /// </summary>
        public string JobName { get; set; }

        /// <summary>
        /// Benamungs Key des JobsConfigs im AppConfig, nachdem immer gesucht wird
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Welcher SchedulerJob dahintersteht
        /// </summary>
        public SchedulerJobTypes SchedulerJobTypes { get; set; }

        /// <summary>
        /// In welche Scheduler... Proccess gehört dieser Job
        /// </summary>
        public SchedulerJobCategories SchedulerJobCategorey { get; set; }

        /// <summary>
        /// Alle Meldungstypen die von dieser Job verarbeitet werden können
        /// </summary>
        public List<NotificationMessageTypes> PossibleMessageTypes { get; set; }
    }
}
