/*
 * Applies a change to one organization's app configuration to its company record. The message
 * content is deserialized from JSON into AoCApp, and the record whose OrganizationId matches is
 * loaded through LofiRepository. The record's ActivatedAppsDetail flags are rebuilt from the
 * DocumentStorage and IncapacityOfWorkAbsences switches, and EauAbwicklung is toggled between 0
 * and 8. The record is then written back. Each problem and the final outcome are logged and passed
 * to the optional notification callback.
 */
using System;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.HybridLohn;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class PuZConfigChangeMessageHandler : GenericMessageHandlerBase
    {
        private readonly NotificationCallBackHandler _notificationCallBackHandler;

        private readonly Guid _orgId;

        private LmgMessageContext _message;

        public PuZConfigChangeMessageHandler(string lohnDataPath, Guid orgId, NotificationCallBackHandler notificationCallBack) : base(lohnDataPath)
        {
            // Set here because the base class leaves the protected DataPath empty; the repository,
            // the LOOC update and the log calls all depend on it.
            DataPath = lohnDataPath;
            _orgId = orgId;
            _notificationCallBackHandler = notificationCallBack;
        }

        /// <summary>
        /// Returns true only when the company record was found and its update returned
        /// MistCodes.Ok.
        /// </summary>
        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            _message = message;
            LmgHandlerHelper.LogMessage(" Handle PuZConfigChangeMessage ist gestartet:", message.MessageQueueProperties.LohnDataDir);
            return HandlePersonalMessage();
        }

        private bool HandlePersonalMessage()
        {
            // Deserialization errors are not caught here and propagate to the caller.
            using (var stream = new MemoryStream(_message.Content))
            {
                var puZConfigurationChange = GenericJsonSerializer.DeserializeItByJsonConvert<AoCApp>(stream);
                LmgHandlerHelper.LogMessage("Config Change wurde deserialisiert.", _message.MessageQueueProperties.LohnDataDir);

                using (var lofiRepository = new LofiRepository(DataPath))
                {
                    // SingleOrDefault throws if more than one record has this organization id, and
                    // gives null if none does.
                    var lofi = lofiRepository.ReadAll().SingleOrDefault(c => c.OrganizationId == _orgId);
                    var logReslut = "";
                    var updateResult = false;
                    if (lofi == null)
                    {
                        logReslut = "Update der PuZ-Einstellungen: Eine Firma mit Org-ID " + _orgId +
                                    " konnte nicht gefunden werden.";

                        LmgHandlerHelper.LogMessage(logReslut, DataPath);
                        _notificationCallBackHandler?.Invoke(logReslut, NotificationMessageTypes.GenericMessageEvent);
                        // When no record matches, the method returns false without writing
                        // anything.
                        return updateResult;
                    }

                    // Resetting to None first means flags from an earlier configuration are
                    // dropped; only the switches set in this message are ORed back in.
                    lofi.ActivatedAppsDetail = AOCAppType.None;
                    // InstantMessages triggers only the LOOC update and sets no flag. A failed
                    // update is reported, but the record update continues.
                    if (puZConfigurationChange.InstantMessages)
                    {
                        var loocResult = MarketplaceAppMessageHandler.UpdateLooc("SofortmeldeApp",DataPath);
                        if (!loocResult)
                        {
                            logReslut = "Beim Update des Sofortmeldefeldes in der LOOC ist ein Fehler aufgetreten.";
                            LmgHandlerHelper.LogMessage(logReslut, DataPath);
                            _notificationCallBackHandler?.Invoke(logReslut, NotificationMessageTypes.GenericMessageEvent);

                        }
                    }


                    if (puZConfigurationChange.DocumentStorage)
                    {
                        lofi.ActivatedAppsDetail |= AOCAppType.DocumentStorage;
                    }

                    if (puZConfigurationChange.IncapacityOfWorkAbsences)
                    {
                        lofi.ActivatedAppsDetail |= AOCAppType.IncapacityOfWorkAbsences;
                        // The value moves from 0 to 8 only when it is unset; any other existing
                        // value is kept and reported.
                        if (lofi.EauAbwicklung == 0)
                        {
                            lofi.EauAbwicklung = 8;
                        }
                        else
                        {
                            logReslut = $"Aufgrund EauAbwicklung ={lofi.EauAbwicklung} darf ich nicht diese Field auf 8 setzen.";
                            LmgHandlerHelper.LogMessage(logReslut, DataPath);
                            _notificationCallBackHandler?.Invoke(logReslut, NotificationMessageTypes.GenericMessageEvent);

                        }
                    }
                    else
                    {
                        // When the switch is off, only the value 8 is reset to 0. Every other
                        // value, including an existing 0, is kept and reported.
                        if (lofi.EauAbwicklung == 8)
                        {
                            lofi.EauAbwicklung = 0;
                        }
                        else
                        {
                            logReslut =$"Aufgrund EauAbwicklung ={lofi.EauAbwicklung} darf ich nicht diese Field auf 0 setzen.";
                            LmgHandlerHelper.LogMessage(logReslut, DataPath);
                            _notificationCallBackHandler?.Invoke(logReslut, NotificationMessageTypes.GenericMessageEvent);
                        }
                    }

                    // If no switch added a flag, the record gets All instead of None; for example,
                    // a message with only InstantMessages true stores All.
                    if (lofi.ActivatedAppsDetail == AOCAppType.None)
                    {
                        lofi.ActivatedAppsDetail = AOCAppType.All;
                    }

                    LmgHandlerHelper.LogMessage($"HandlePersonalMessage  Schreibe Untermodulwert: {lofi.ActivatedAppsDetail} in LOFI", DataPath);
                    logReslut = "Update der PuZ-Einstellungen für Firma mit Org-ID " + _orgId + " war";

                    // The callback hears either outcome, with the same prefix followed by a
                    // success or failure suffix.
                    updateResult = lofiRepository.Update(lofi) == MistCodes.Ok;
                    if(updateResult)
                    {
                        _notificationCallBackHandler?.Invoke(logReslut + " erfolgreich!", NotificationMessageTypes.GenericMessageEvent);
                    }
                    else
                    {
                        _notificationCallBackHandler?.Invoke(logReslut + " nicht erfolgreich!", NotificationMessageTypes.GenericMessageEvent);
                    }
                    
                    return updateResult;
                }
            }
            
        }
    }
}
