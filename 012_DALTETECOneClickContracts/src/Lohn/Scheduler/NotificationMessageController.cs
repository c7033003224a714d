using System;
using System.IO;
using DALTETEC.OneClick.Contracts.LMG.PuZ;

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler
{
    /// <summary>
    /// Stores notifications for the payroll program: one XML file per notification in
    /// dataDir\&lt;Scheduler&gt;\&lt;Notifications&gt;\&lt;NotificationMessageXmlNew&gt;, named after its message id.
    /// </summary>
    public static class NotificationMessageController
    {
        public static string GetNewMessagesDirectory(string dataDir)
        {
            return Path.Combine(dataDir, Constants.Scheduler, Constants.Notifications, Constants.NotificationMessageXmlNew);
        }

        /// <summary>
        /// A missing MsgId is taken from the message context, else a new one is given. Returns false
        /// for no notification.
        /// </summary>
        public static bool CreateMsg(string dataDir, NotificationDto msg)
        {
            if (msg == null)
                return false;
            if (string.IsNullOrEmpty(msg.MsgId))
                msg.MsgId = string.IsNullOrEmpty(msg.MessageContext?.MsgId) ? Guid.NewGuid().ToString("D") : msg.MessageContext.MsgId;
            if (msg.NotificationMessage == NotificationMessageTypes.Undefined && msg.MessageContext != null)
                msg.NotificationMessage = msg.MessageContext.NotificationMessage;

            var directory = GetNewMessagesDirectory(dataDir);
            Directory.CreateDirectory(directory);
            GenericXmlSerializer.Serialize(msg, Path.Combine(directory, msg.MsgId + ".xml"));
            return true;
        }
    }
}
