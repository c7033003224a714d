using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    /// <summary>
    /// A display copy of one job config. GetAllJobConfigs fills every property except
    /// JobExecutionState, which keeps its enum default.
    /// </summary>
    public class SchedulerJobConfigView
    {
        public SchedulerJobConfigView()
        {
            // Gives an empty list to views built elsewhere. GetAllJobConfigs replaces it with the
            // job's own list reference.
            PossibleMessageTypes = new List<NotificationMessageTypes>();
        }
        /// <summary>
        /// JobId des Jobs
        /// </summary>
        public string JobId { get; set; }

        /// <summary>
        /// Gibt an ob der Job aktiviert wurde
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Gibt an ob der Job deaktivierbar ist
        /// </summary>
        public bool IsDeactivable { get; set; }

        /// <summary>
        /// Gibt an welche Nachrichtentypen für den Job möglich sind
        /// Aufgrund dessen wird überprüft ob der entsprechende Job deaktiviert ist wenn ein NachrichtenTyp empfangen wurde.
        /// </summary>
        public List<NotificationMessageTypes> PossibleMessageTypes { get; set; }
        /// <summary>
        /// der min Wert
        /// </summary>
        public int MinValue { get; set; }
        /// <summary>
        /// der max Wert
        /// </summary>
        public int MaxValue { get; set; }
        /// <summary>
        /// gibt eine Information an ob der Job in der Ausführung ist
        /// </summary>
        public ScheduleJobExecutionStates JobExecutionState { get; set; }
    }
}
