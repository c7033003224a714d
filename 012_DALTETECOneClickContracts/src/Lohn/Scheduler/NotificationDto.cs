using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.ResourcesObjects;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    /// <summary>
    /// A notification for the payroll program's notification system, stored as XML by
    /// NotificationMessageController.
    /// </summary>
    public class NotificationDto
    {
        public Commands Cmd { get; set; }

        public string Msg { get; set; }

        public string MsgId { get; set; }

        public DateTime IncommingTimeStamp { get; set; }

        public NotificationMessageTypes NotificationMessage { get; set; }

        public List<SerializableKeyValuePair> PayLoad { get; set; }

        public NotificationMessageContext MessageContext { get; set; }
    }

    public class NotificationMessageContext
    {
        public string MsgId { get; set; }

        public NotificationMessageTypes NotificationMessage { get; set; }

        public string ScheduleJobName { get; set; }

        public string SchedulerJobId { get; set; }
    }

    public enum Commands
    {
        None = 0,
        LMGMsg
    }
}
