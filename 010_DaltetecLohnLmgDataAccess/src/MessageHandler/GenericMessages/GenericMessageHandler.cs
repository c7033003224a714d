/*
 * Routes a generic LMG message to a specialised handler. The description's user-data XML is parsed
 * to get the message subtype and organization id. The matching handler is then built with the base
 * class's DataPath and run on the same message context. A parse failure is logged with the raw XML
 * and the serialized exception and reported as false, while subtypes without a case count as
 * handled. The PuZ config-change handler receives a callback that wraps a text into a
 * notification-only message and hands it to the base class's CreateNotification.
 */
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages;
using DALTETEC.OneClick.Contracts.LMG;
using System;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
  public class GenericMessageHandler: LmgMessageHandlerBase
  {
    protected LmgMessageContext _lmgMessageContext;
    private UserdataXml _userdata;
    private GenericMessageSubType subMsgType;

    public GenericMessageHandler(DaltetecMessageQueueProperty propertiy)
        : base(propertiy)
    {
    }

    public override bool HandleMessage(LmgMessageContext message)
    {
        bool ret;
        LmgHandlerHelper.LogMessage("UserDataXml " + message.Description.UserDataXml + " wird geparst gestartet.", message.MessageQueueProperties.LohnDataDir);
        try
        {
            // Parse exceptions are caught so a malformed payload fails only this message, which
            // returns false after logging.
            _userdata = UserdataXml.Parse(message.Description.UserDataXml);
        }
        catch (Exception ex)
        {
            LmgHandlerHelper.LogMessage(message.Description.UserDataXml + " ", message.MessageQueueProperties.LohnDataDir);
            LmgHandlerHelper.LogMessage("Unbekannte Fehler beim Parsen UserDateXml" + Log4NetLogger.GetLog4NetLogger().SerializerToSting(ex), message.MessageQueueProperties.LohnDataDir);
            return false;
        }
        LmgHandlerHelper.LogMessage("Geparste UserDataXml " + Log4NetLogger.GetLog4NetLogger().SerializerToSting(_userdata) + "   Message-Typ: " + _userdata.MessageSubType, message.MessageQueueProperties.LohnDataDir);

        ret = false;
        // The context is stored before dispatch, so it is set whenever any sub-handler runs.
        _lmgMessageContext = message;
        switch (_userdata.MessageSubType)
        {
            case GenericMessageSubType.ExportPersonal:
                ret = new PersonalMessageHandler(DataPath, _userdata.OrganizationId).HandleGenericMessage(message);
                break;
            case GenericMessageSubType.QGenSofortmeldungen:
            // Both Sofortmeldung subtypes share one handler, which receives the whole parsed user
            // data instead of only the organization id.
            case GenericMessageSubType.QGenNeueBetriebsstaette:
                ret = new SofortmeldungHandler(DataPath, _userdata).HandleGenericMessage(message);
                break;
            case GenericMessageSubType.PrintserviceResultToServiceQueue:
                // This handler is disposable and is released as soon as its result has been taken.
                using (var printserviceResultHandler = new PrintserviceResultHandler())
                {
                    ret = printserviceResultHandler.HandleMessage(message);
                }
                break;
            case GenericMessageSubType.PuZConfigChangeImportNotification:
                {
                    // CreateNotificationlocal is passed as a delegate so the PuZ handler can raise
                    // notifications through this handler's base class.
                    ret = new PuZConfigChangeMessageHandler(DataPath, _userdata.OrganizationId, CreateNotificationlocal).HandleGenericMessage(message);
                    break;
                }
            case GenericMessageSubType.EntityChange:
                ret = new MessageHandler.GenericMessages.OnlieBankingOnboardedMessageHandler(DataPath, _userdata.OrganizationId).HandleGenericMessage(message);
                break;
            default:
                // Unrecognised subtypes return true, so they are treated as successfully handled
                // without any work.
                ret = true;
                break;
        }

        return ret;
    }


    private bool CreateNotificationlocal(string msg)
    {
        // Each notification gets a fresh GUID in hyphenated D format as MsgId, the current local
        // time, and empty scheduler job name and id.
        var ev = new NotificationDto
        {
            Cmd = Commands.LMGMsg,
            Msg = msg,
            IncommingTimeStamp = DateTime.Now,
            MessageContext = new NotificationMessageContext
            {
                MsgId = Guid.NewGuid().ToString("D"),
                NotificationMessage = NotificationMessageTypes.NotificationOnly,
                ScheduleJobName = "",
                SchedulerJobId = ""
            }
        };
        return CreateNotification(ev);
    }
  }
}
