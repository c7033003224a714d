/*
 * Holds the path of a lock file under the scheduler folder of a data directory, and offers a
 * static helper that stores notification messages. The helper needs no instance. It stamps a
 * message with the current local time and hands it to the notification controller. Any failure
 * becomes log entries instead of an exception.
 */
using System;
using System.IO;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;

namespace DALTETEC.OneClick.Contracts.Inet
{
    public class KcDownloadInfoManager
    {
        private const string FileFlag = "KcDownloadInfoFileLock.txt";

        private const string KcDownloadsInfoXml = "KomcenterDownloads.xml";

        private readonly string _lockfile;


        private FileStream _lockFileStream;


        public KcDownloadInfoManager(string dataDir, string fileName = KcDownloadsInfoXml)
        {
            // The path is only computed here; no file is created or opened.
            _lockfile = Path.Combine(dataDir, Constants.Scheduler, FileFlag);
        }

        /// <summary>
        /// Erzeugt eine Nachricht für das Notificationsystem nach der NotificationMessageTypes
        /// InfoAktuell, InfoEventuellNichtSichtbar, InfoNichtsNeues und ErrorDuringUpdateCheck
        /// </summary>
        /// <param name="id">ID der Nachricht.</param>
        /// <param name="dataDir">Datenverzeichnis.</param>
        /// <param name="msg">Text der Nachricht.</param>
        /// <param name="typ">Typ der Nachricht.</param>
        public static void CreateNotification(string id, string dataDir, string msg, NotificationMessageTypes typ = NotificationMessageTypes.InfoAktuell)
        {
            NotificationDto notificationDto = new NotificationDto
            {
                IncommingTimeStamp = DateTime.Now,
                Msg = msg,
                MsgId = id,
                NotificationMessage = typ
            };


            try
            {
                NotificationMessageController.CreateMsg(dataDir, notificationDto);
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a caller cannot tell whether the message
                // was stored; the DTO is logged too, so the lost message can be read from the log.
                Log4NetLogger.GetLog4NetLogger().Error("Beim Speichern folgende Notification Msg ist ein Fehler aufgetreten!");
                Log4NetLogger.GetLog4NetLogger().Error(notificationDto);
                Log4NetLogger.GetLog4NetLogger().Error(e);
            }
        }
    }
}
