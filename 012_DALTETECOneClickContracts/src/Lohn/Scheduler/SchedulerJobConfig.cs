using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    /// <summary>
    /// One mutable instance per registered job, held in the singleton list. GetJobConfig hands out
    /// these same objects, so a change made through any reference is seen by every reader.
    /// </summary>
    public class SchedulerJobConfig
    {
        /// <summary>
        /// Gibt an ob der Job aktiviert wurde
        /// </summary>
        public bool IsActiv { get; set; }
        /// <summary>
        /// Gibt an ob der Job deaktivierbar ist
        /// </summary>
        public bool IsDeactivable { get; set; }
        /// <summary>
        /// Gibt die Sekunden an wenn der Job wiederholt werden soll
        /// </summary>
        public int Interval { get; set; }
        /// <summary>
        /// gibt die Delay in Minuten an
        /// </summary>
        public int Delay { get; set; }
        /// <summary>
        /// gibt an ob die Wartezeit nicht mehr abgewartet werden soll und der Job gestartet wird
        /// </summary>
        public bool ForceToRun { get; set; }
        /// <summary>
        /// der min Wert
        /// </summary>
        public int Min { get; set; }
        /// <summary>
        /// der max Wert
        /// </summary>
        public int Max { get; set; }
        /// <summary>
        /// JobId des Jobs
        /// </summary>
        public string JobId { get; set; }
        /// <summary>
        /// der Jobname vom Job (wird in der Scheduler Config angezeigt)
        /// </summary>
        public string JobName { get; set; }
        /// <summary>
        /// der Key von JobConfig
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// der type des Jobs
        /// </summary>
        public SchedulerJobTypes SchedulerJobTypes { get; set; }

        /// <summary>
        /// die Jobcategorie. Legt fest welcher Kommunikation-Kanal verwendet wird(in Programmeinstellungen=> Kommunikation)
        /// </summary>
        public SchedulerJobCategories SchedulerJobCategorey { get; set; }

        /// <summary>
        /// Gibt an welche Nachrichtentypen für den Job möglich sind
        /// Aufgrund dessen wird überprüft ob der entsprechende Job deaktiviert ist wenn ein NachrichtenTyp empfangen wurde.
        /// </summary>
        public List<NotificationMessageTypes> PossibleMessageTypes { get; set; }
    }
}
