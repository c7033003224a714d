using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using System.Collections.Generic;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    /// <summary>
    /// Defines Callback method for notification creation
    /// </summary>
    /// <param name="msg">Message</param>
    /// <param name="notificationMessage">Notificationtype</param>
    /// <param name="PayLoad">Payload for Notification</param>
    /// <returns>true if notification created successfully</returns>
    public delegate bool NotificationCallBackHandler(string msg, NotificationMessageTypes notificationMessage = NotificationMessageTypes.NONE_DEFINED, List<SerializableKeyValuePair> PayLoad = null);
}
