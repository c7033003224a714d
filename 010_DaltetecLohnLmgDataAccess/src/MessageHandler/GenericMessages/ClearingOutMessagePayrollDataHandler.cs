/*
 * Processes incoming messages whose description is a DorrinexMessageDescription with subtype
 * "clearingOutmessages" and turns each into a mobile-push notification about an immediate report
 * (Sofortmeldung). HandleMessage filters on the description type and subtype.
 * CreateInstandMessageNotification then deserializes the content as an XML InstantMsg, picks one
 * DSME record, builds a key/value payload that ends in a CRC entry, and passes it to
 * CreateNotification. Errors are not thrown to the caller. They are logged and stored in
 * LastError, and HandleMessage answers with GetLastError().GetHandleResult(), which falls back to
 * a success result when nothing was stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.HybridLohn.SofortMeldung;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.Cryptography;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages
{
    public class ClearingOutMessagePayrollDataHandler : GenericMessageHandlerBase
    {
        private readonly Guid _orgId;
        public ClearingOutMessagePayrollDataHandler(string lohnDataPath, Guid orgId, NotificationCallBackHandler notificationCallBack)
            : base(lohnDataPath)
        {
            // DataPath is the path argument handed to every LmgHandlerHelper.LogMessage call in
            // this class.
            DataPath = lohnDataPath;
            _orgId = orgId;
        }

        /// <summary>
        /// Builds and dispatches the notification for one message, with two error layers. The outer
        /// try catches failures while opening the content stream; a null Content makes the
        /// MemoryStream constructor throw ArgumentNullException. The inner try catches failures
        /// during deserialization and payload building. Both log the message id, the error text and
        /// the stack, and set LastError to UnDefined instead of rethrowing.
        /// </summary>
        protected void CreateInstandMessageNotification(LmgMessageContext message)
        {
            try
            {
                using (var stream = new MemoryStream(message.Content))
                {
                    try
                    {
                        var instantMsg = GenericXmlSerializer.Deserialize<InstantMsg>(stream);
                        // Prefers the first DSME entry with Status 10 and otherwise takes the
                        // first entry of any status: statuses 5, 10, 10 pick the second entry,
                        // while statuses 5, 7 pick the first. A null DSME list makes
                        // FirstOrDefault throw, which the inner catch handles.
                        var dsme = instantMsg.Kunde.Mandant.Arbeitnehmer.DSME.FirstOrDefault(x => x.Status == 10)
                                   ?? instantMsg.Kunde.Mandant.Arbeitnehmer.DSME.FirstOrDefault();
                        if (dsme == null)
                        {
                            // An empty DSME list ends here without a notification and without
                            // touching LastError, so HandleMessage then reports whatever
                            // GetLastError returns.
                            return;
                        }

                        // Payload values come from the deserialized message, not from the
                        // constructor arguments, and OrgId is the Mandant ID. The timestamp uses
                        // the format "yyyy/MM/dd HH:mm:ss", where "/" is the current culture's
                        // date separator, so the text can differ between cultures. OrginalMsg
                        // holds the whole InstantMsg serialized by the logger helper.
                        var payload = new List<SerializableKeyValuePair>
                        {
                            new SerializableKeyValuePair
                            {
                                Key = "OrgId",
                                Value = instantMsg.Kunde.Mandant.ID
                            },
                            new SerializableKeyValuePair
                            {
                                Key = "FirmenNr",
                                Value = instantMsg.Kunde.Mandant.Mandantennummer.ToString()
                            },
                            new SerializableKeyValuePair
                            {
                                Key = "MemberId",
                                Value = instantMsg.Kunde.Mandant.Arbeitnehmer.ArbeitnehmerID
                            },
                            new SerializableKeyValuePair
                            {
                                Key = "EmploymentPeriod",
                                Value = instantMsg.Kunde.Mandant.Arbeitnehmer.EmploymentPeriod

                            },
                            new SerializableKeyValuePair
                            {
                                Key = "PersonalNr",
                                Value = instantMsg.Kunde.Mandant.Arbeitnehmer.Arbeitnehmernummer.ToString()
                            },
                            new SerializableKeyValuePair
                            {
                                Key = "SofortMeldung",
                                Value = dsme.Datensatz
                            },
                            new SerializableKeyValuePair
                            {
                                Key = "SofortMeldungZeitstemple",
                                Value =dsme.Zeitstempel.ToString("yyyy/MM/dd HH:mm:ss")
                            },
                            new SerializableKeyValuePair
                            {
                                Key = "SofortMeldungStatus",
                                Value = dsme.Status.ToString()
                            },
                            new SerializableKeyValuePair
                            {
                                Key = "OrginalMsg",
                                Value=Log4NetLogger.GetLog4NetLogger(default(LogFileTypes)).SerializerToSting(instantMsg)
                            }
                        };

                        // The CRC is computed over the nine data entries before it is appended, so
                        // the checksum covers only those entries and not the CRC entry itself.
                        var crc = new SerializableKeyValuePair
                        {
                            Key = Constants.CRC,
                            Value = Daltetec.Lohn.Lmg.DataAccess.Helper.DaltetecFunctions.GetCrc(payload)
                        };
                        payload.Add(crc);

                        // The message text shows the Zeitstempel as month/year. IncommingTimeStamp
                        // is local time, and MsgId is a new GUID on each call, so handling the
                        // same message twice yields two distinct notifications.
                        var message1 = new NotificationDto
                        {
                            Msg = string.Format("Sofortmeldung {0:MM/yyyy}", dsme.Zeitstempel),
                            IncommingTimeStamp = DateTime.Now,
                            MsgId = Guid.NewGuid().ToString(),
                            NotificationMessage = NotificationMessageTypes.CATEGORY_MOBILE_PUSH_SOFORMMELDUNG,
                            PayLoad = payload
                        };

                        CreateNotification(message1);
                    }
                    catch (Exception e)
                    {
                        // Marks the message as failed with UnDefined, so HandleMessage returns the
                        // failure result.
                        LastError = new SocialNetworkMemberUpdateHandleResult(false, LmgMessageHandleErrorTypes.UnDefined);
                        LmgHandlerHelper.LogMessage(
                            "Fehler beim Verarbeiten der Meldung mit Message-ID " + message.Description.MessageId + ", Fehlermeldung: " +
                            e.Message, DataPath, true);
                        LmgHandlerHelper.LogMessage("Fehlerstack: " + e.StackTrace, DataPath, true);
                    }
                }
            }
            catch (Exception e)
            {
                // Reached only when the failure happens outside the inner try, for example while
                // creating the stream from Content.
                LmgHandlerHelper.LogMessage(
                    "Fehler beim Verarbeiten der Meldung mit Message-ID " + message.Description.MessageId + ", Fehlermeldung: " +
                    e.Message, DataPath, true);
                LmgHandlerHelper.LogMessage("Fehlerstack: " + e.StackTrace, DataPath, true);
                LastError = new SocialNetworkMemberUpdateHandleResult(false, LmgMessageHandleErrorTypes.UnDefined);
            }
        }

        /// <summary>
        /// Accepts only an DorrinexMessageDescription with subtype exactly "clearingOutmessages".
        /// Anything else returns false with SubMessageTypUnKnown.
        /// </summary>
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            // The as-cast yields null for any other description type, which is rejected with
            // SubMessageTypUnKnown.
            var description = lmgMessageContext.Description as Dorrinex.Service.MessageGateway.Contract.DorrinexMessageDescription;
            if (description == null)
            {
                LmgHandlerHelper.LogMessage("MessageDescription ist nicht in DorrinexMessageDescription zu konvertieren-->Ziel: Ermittelung der SubmessageTyp", DataPath, true);
                LastError = new SocialNetworkMemberUpdateHandleResult(false, LmgMessageHandleErrorTypes.SubMessageTypUnKnown);
                return false;
            }

            // A null or empty subtype is rejected with the same error type as a wrong subtype.
            if (string.IsNullOrEmpty(description?.MessageSubtype))
            {
                LmgHandlerHelper.LogMessage(
                    "SubmessageTyp von Message-ID " + lmgMessageContext.Description.MessageId + " ist leer oder nicht 'clearingOutmessages'.", DataPath,
                    true);
                LastError = new SocialNetworkMemberUpdateHandleResult(false, LmgMessageHandleErrorTypes.SubMessageTypUnKnown);
                return false;
            }
            // string.Equals(string) compares ordinally and case-sensitively, so
            // "ClearingOutMessages" or a subtype with surrounding spaces is skipped with
            // SubMessageTypUnKnown.
            if (!description.MessageSubtype.Equals("clearingOutmessages"))
            {
                LmgHandlerHelper.LogMessage("In Daltetec erwartete SubmessageTyp 'clearingOutmessages' oder 'modules'.", DataPath, true);
                LmgHandlerHelper.LogMessage("Verarbeitung der SubmessageTyp '" + description.MessageSubtype + "' wird übersprungen.", DataPath, true);
                LastError = new SocialNetworkMemberUpdateHandleResult(false, LmgMessageHandleErrorTypes.SubMessageTypUnKnown);
                return false;
            }

            try
            {
                var log = Log4NetLogger.GetLog4NetLogger(LogFileTypes.LohnMessaging);
                log.Debug("PayrollData wird verarbeitet", false);

                // CreateInstandMessageNotification catches its own exceptions and reports only
                // through LastError, so the result is read from GetLastError rather than from a
                // return value.
                CreateInstandMessageNotification(lmgMessageContext);
                return GetLastError().GetHandleResult();
            }
            catch (Exception ex)
            {
                // Covers failures outside the notification method, such as obtaining the logger.
                LmgHandlerHelper.LogMessage("Fehler beim Verarbeiten der Meldung mit Message-ID " + lmgMessageContext.Description.MessageId + ", Fehlermeldung: " + ex.Message, DataPath, true);
                LmgHandlerHelper.LogMessage("Fehlerstack: " + ex.StackTrace, DataPath, true);
                LastError = new SocialNetworkMemberUpdateHandleResult(false, LmgMessageHandleErrorTypes.UnDefined);
            }

            // Reached only after the catch above, so it returns the UnDefined failure just stored.
            return GetLastError().GetHandleResult();
        }
        /// <summary>
        /// Lazily fills LastError with a NoError success result when nothing has set it, so callers
        /// never receive null.
        /// </summary>
        public override ILmgMessageHandleResult GetLastError()
        {
            if (LastError == null)
            {
                LastError = new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError);
            }
            return LastError;
        }
    }
}
