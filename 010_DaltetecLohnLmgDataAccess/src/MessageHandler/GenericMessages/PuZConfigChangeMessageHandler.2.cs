/*
 * Applies a configuration change for a company. The payload is deserialized as JSON into an
 * AoCApp, and the company is looked up in LOFI by the handler's organization id. The
 * ActivatedAppsDetail flags are rebuilt from the config, and EauAbwicklung is moved between 0 and
 * 8. For instant messages the LOOC flag is switched on, and then the company record is written
 * back. Every outcome is logged under DataPath and reported through the optional callback. The
 * result is true only when the LOFI update returns MistCodes.OK.
 */
using System;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.HybridLohn;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class PuZConfigChangeMessageHandler : GenericMessageHandlerBase
    {
        /// <summary>
        /// May be null; every call goes through ?.Invoke.
        /// </summary>
        private readonly NotificationCallBackHandler _notificationCallBackHandler;
        private readonly Guid _orgId;
        private LmgMessageContext _message;

        public PuZConfigChangeMessageHandler(string lohnDataPath,Guid orgId, NotificationCallBackHandler notificationCallBack) : base(lohnDataPath)
        {
            // Used for the LOFI repository, the LOOC update and most log lines. The starting log
            // line uses the message's LohnDataDir instead.
            DataPath = lohnDataPath;
            _orgId = orgId;
            _notificationCallBackHandler = notificationCallBack;
        }

        public override bool HandleGenericMessage(LmgMessageContext message)
        {

            // HandlePersonalMessage reads the message only through this field.
            _message = message;

            LmgHandlerHelper.LogMessage(@" Handle PuZConfigChangeMessage ist gestartet:", message.MessageQueueProperties.LohnDataDir);

            return HandlePersonalMessage();
        }

        private bool HandlePersonalMessage()
        {
            using (var memstream = new MemoryStream(_message.Content))
            {
                // The whole content stream is read as JSON into the configuration object.
                var cc = GenericJsonSerializer.DeserializeItByJsonConvert<AoCApp>(memstream);

                LmgHandlerHelper.LogMessage(@"Config Change wurde deserialisiert.", _message.MessageQueueProperties.LohnDataDir);

                using (var lofiRepository = new LofiRepository(DataPath))
                {
                    // SingleOrDefault gives null when no company matches and throws when two
                    // companies share the org id.
                    var company = lofiRepository.ReadAll()
                        .SingleOrDefault(c => c.OrganizationId == _orgId);

                    var msg = "";
                    bool res = false;

                    // With no company, the method writes nothing, reports the error and returns
                    // false.
                    if (company is null)
                    {
                        msg = "Update der PuZ-Einstellungen: Eine Firma mit Org-ID " + _orgId + " konnte nicht gefunden werden.";
                        LmgHandlerHelper.LogMessage(msg,DataPath);
                        _notificationCallBackHandler?.Invoke(msg, NotificationMessageTypes.NoMessage, null);
                        return res;
                    }

                    // The flags are cleared first, so a module missing from the config ends up
                    // switched off.
                    company.ActivatedAppsDetail = 0;

                    // UpdateLooc runs only when instant messages are enabled, because && stops
                    // early. Its failure is logged and reported but does not stop the update or
                    // change the result.
                    if ( cc.InstantMessages && !MarketplaceAppMessageHandler.UpdateLooc(nameof(SofortmeldeApp), DataPath))
                    {
                      msg = @"Beim Update des Sofortmeldefeldes in der LOOC ist ein Fehler aufgetreten.";
                      LmgHandlerHelper.LogMessage(msg,DataPath);
                      _notificationCallBackHandler?.Invoke(msg, NotificationMessageTypes.NoMessage, null);
                    }

                    if (cc.DocumentStorage)
                    {
                        company.ActivatedAppsDetail |= AOCAppType.DocumentStorage;
                    }

                    // Allowing eAU always sets the PuZ connection flag as well. EauAbwicklung
                    // changes only from 0 to 8; any other value stays and is reported.
                    if (cc.IncapacityOfWorkAbsences)
                    {
                        // Immer, wenn eAU erlaubt wird, muss PuZ aktiviert sein
                        company.ActivatedAppsDetail |= AOCAppType.PuzConnectionOfTheClient; 

                        if(company.EauAbwicklung == 0)
                        {
                          company.EauAbwicklung = 8;
                        }
                        else
                        {
                          msg = $"Aufgrund EauAbwicklung ={company.EauAbwicklung} darf ich nicht diese Field auf 8 setzen.";
                          LmgHandlerHelper.LogMessage(msg,DataPath);
                          _notificationCallBackHandler?.Invoke(msg, NotificationMessageTypes.NoMessage, null);
                        }
                    }
                    else
                    {
                        // Disabling eAU resets the field only when it is 8. Any other value, for
                        // example 9, is kept and reported.
                        if(company.EauAbwicklung == 8)
                        {
                          company.EauAbwicklung = 0;
                        }
                        else
                        {
                          msg = $"Aufgrund EauAbwicklung ={company.EauAbwicklung} darf ich nicht diese Field auf 0 setzen.";
                          LmgHandlerHelper.LogMessage(msg,DataPath);
                          _notificationCallBackHandler?.Invoke(msg, NotificationMessageTypes.NoMessage, null);
                        }
                    }

                    // No flag set means the value is stored as -1 instead of 0.
                    // MarketplaceAppMessageHandler.CancelApp writes the same value.
                    if (company.ActivatedAppsDetail == 0)
                    {
                      company.ActivatedAppsDetail = (AOCAppType)(-1);
                    }
                    
                    LmgHandlerHelper.LogMessage($"HandlePersonalMessage  Schreibe Untermodulwert: {company.ActivatedAppsDetail} in LOFI",DataPath);

                    msg = "Update der PuZ-Einstellungen für Firma mit Org-ID " + _orgId + " war";

                    // The final text is built from msg plus " erfolgreich!" or " nicht
                    // erfolgreich!", depending on this result.
                    res = lofiRepository.Update(company) == MistCodes.OK;

                    if (res)
                    {
                      _notificationCallBackHandler?.Invoke(msg + " erfolgreich!", NotificationMessageTypes.NoMessage, null);
                    }
                    else
                    {
                      _notificationCallBackHandler?.Invoke(msg + " nicht erfolgreich!", NotificationMessageTypes.NoMessage, null);
                    }
                    
                    return res;
                }
            }
        }
    }
}
