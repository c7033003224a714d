/*
 * Shape handed to the scheduler view by GetAllJobConfigs. The constructor starts
 * PossibleMessageTypes as an empty list, which GetAllJobConfigs replaces with the config's own
 * list. JobExecutionState is never filled there.
 */
using DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums;
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    public class SchedulerJobConfigView
    {
        public SchedulerJobConfigView()
        {
            PossibleMessageTypes = new List<NotificationMessageTypes>();
        }
        public string JobId { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeactivable { get; set; }
        public List<NotificationMessageTypes> PossibleMessageTypes { get; set; }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public ScheduleJobExecutionStates JobExecutionState { get; set; }
    }
}
