/*
 * Handles a license-change message from the LMG queue. The protobuf payload is deserialized into a
 * LicensesChangeEvent, logged, and searched for the first license with id 1100 or 1200. If one is
 * found, UpdateLizenzState writes its enabled state into the first record of the Looc ISAM table
 * under DataPath, and CreateMsg posts a client notification with the outcome. If none is found, a
 * warning notification is posted and the handler returns false. Otherwise the handler's boolean
 * result comes from GetLastError, not from the update itself.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using System;
using System.IO;
using System.Linq;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class LicensesChangeEventHandler : LmgMessageHandlerBase
    {
        public LicensesChangeEventHandler(DaltetecMessageQueueProperty queueProperties)
            : base(queueProperties)
        {
        }


        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            using (var dataStream = new MemoryStream(lmgMessageContext.Content))
            {             
                var result = GenericProtobufSerializer.Deserialize<LicensesChangeEvent>(dataStream);

                var logger = Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg);
                logger.Info(result);

                // Only the first matching license is used, and any further matches in the same
                // event are ignored. An event with neither id ends in the warning path below.
                var license = result.Licenses.FirstOrDefault(x => x.LicenseId== 1100 || x.LicenseId==1200);
                if (license==null)
                {
                    var msg = "Sie haben eine Lizenz-Information erhalten. Sie enthält leider keine Online-Lohn-Lizenz-Information!";
                    this.CreateMsg(msg);
                    Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(LogFileTypes.Standard).Warn(msg);
                    return false;
                }
                // The outcome of the write is only logged here. The value returned comes from the
                // lazily created last-error result instead.
                var isUpdated= UpdateLizenzState(license);
                Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(LogFileTypes.Standard).Warn(isUpdated);
                return this.GetLastError().GetHandleResult();
            }
        }


        public override ILmgMessageHandleResult GetLastError()
        {
            // Lazily creates a success result on first access, so unless LastError was set
            // elsewhere the handler reports success.
            return LastError ?? (LastError = new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError));
        }

        private bool UpdateLizenzState(License license)
        {
            using (var isamLohnDaten = new LoocRepository(DataPath))
            {
                // Only the first record returned by the repository is updated. An empty table
                // falls through to the "no entry" message and returns false.
                var record = isamLohnDaten.ReadAll().FirstOrDefault();
                if(record !=null)
                {
                    var lizenzState = "aktiviert";
                    if(license.Enabled)
                    {
                        record.OcLLohnOnLineAktiv = 1;
                    }
                    else
                    {
                        // Prefixing turns the text into "deaktiviert", so one sentence template
                        // covers both states. The flag is stored as 1 for enabled and 2 for
                        // disabled.
                        lizenzState = "de" + lizenzState;
                        record.OcLLohnOnLineAktiv = 2;
                    }

                    var msg = $"Ihre Lizenz ({license.LicenseId}) ist erfolgreich {lizenzState}";
                    this.CreateMsg(msg);
                    var logger = Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg);
                    logger.Warn(msg);

                    // Success means the ISAM update returned MistCodes.Ok. The notification above
                    // is sent before this result is known.
                    return isamLohnDaten.Update(record) == MistCodes.Ok;
                }
                var msg2 = "Es gibt keinen LoocEintrag für Aktualisierung Ihre Lizenz-Information!!";
                this.CreateMsg(msg2);
                var logger2 = Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(LogFileTypes.Lmg);
                logger2.Warn(msg2);
                return false;
            }
        }

        /// <summary>
        /// Wraps the text as a client-facing notification stamped with the current local time and
        /// given a fresh GUID string as its id.
        /// </summary>
        private void CreateMsg(string msg)
        {
            this.CreateNotification(new NotificationDto
            {
                IncommingTimeStamp = DateTime.Now,
                Msg = msg,
                MsgId = Guid.NewGuid().ToString(),
                NotificationMessage = NotificationMessageTypes.MsgClient,
            });
        }
    }
}
