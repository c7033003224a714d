/*
 * Applies a JSON-encoded SdnLicense configuration to the company in LOFI whose organisation id was
 * given to the constructor. The company's sub-module bit field is rebuilt from the configuration
 * flags, and its eAU handling mode is switched between two values. The instant-message flag is
 * passed on to the LOOC through MarketplaceAppMessageHandler.UpdateLooc. HandleMessage stores the
 * message in a field that HandleModuleChangesMessage then reads, so the two must run in that order
 * on one instance. The result is true only when the LOFI update returns MistCodes.Ok.
 */
using System;
using System.IO;
using System.Linq;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.HybridLohn;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.DataAccess.ISAM;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class PuZModulesConfigChangeMessageHandler : GenericMessageHandlerBase
    {
        /// <summary>
        /// Set once by the constructor; every message handled by this instance updates the company
        /// with this id, never an id taken from the message content.
        /// </summary>
        private readonly Guid _orgId;
        /// <summary>
        /// Holds the message of the current call; HandleModuleChangesMessage reads its Content and
        /// queue properties from here.
        /// </summary>
        private LmgMessageContext _message;

        public PuZModulesConfigChangeMessageHandler(string lohnDataPath, Guid orgId, NotificationCallBackHandler notificationCallBack) :
            base(lohnDataPath)
        {
            DataPath = lohnDataPath;
            _orgId = orgId;
        }

        public virtual bool HandleMessage(LmgMessageContext message)
        {
            // Must be assigned before HandleModuleChangesMessage runs, because that method takes
            // the content from this field.
            _message = message;
            LmgHandlerHelper.LogMessage(" Handle PuZModulesConfigChangeMessage ist gestartet:", message.MessageQueueProperties.LohnDataDir);
            return HandleModuleChangesMessage();
        }

        private bool HandleModuleChangesMessage()
        {
            using (var stream = new MemoryStream(_message.Content))
            {
                var pUzModulesConfig = GenericJsonSerializer.DeserializeItByJsonConvert<SdnLicense>(stream);
                LmgHandlerHelper.LogMessage($"Modules Change wurde deserialisiert.", _message.MessageQueueProperties.LohnDataDir);
                var confData = pUzModulesConfig.ConfigurationData;
                using (var repo = new LofiRepository(DataPath))
                {
                    // SingleOrDefault yields null when no company matches and throws when several
                    // companies share the organisation id.
                    var company = repo.ReadAll().SingleOrDefault(c => c.OrganizationId == _orgId);
                    string message = "";
                    bool result = false;

                    if (company == null)
                    {
                        message = $"Update der PuZ-Einstellungen: Eine Firma mit Org-ID {_orgId} konnte nicht gefunden werden.";
                        LmgHandlerHelper.LogMessage(message, DataPath);
                        return result;
                    }

                    // Starting from zero means the bit field is rebuilt from this message alone.
                    // For example, PuzDocumentStorage disappears when
                    // IsDocumentStorageEmployerSelfServiceActive is false.
                    company.ActivatedAppsDetail = 0;

                    if (confData.IsInstantMessageEmployerSelfServiceActivated)
                    {
                        // The LOOC flag is only ever set here, never cleared. A failure is logged
                        // and processing continues, and it does not affect the returned result.
                        bool hatGeklappt = MarketplaceAppMessageHandler.UpdateLooc(appName: nameof(SofortmeldeApp), DataPath);

                        if (!hatGeklappt)
                        {
                            message = $"Beim Update des Sofortmeldefeldes in der LOOC ist ein Fehler aufgetreten.";
                            LmgHandlerHelper.LogMessage(message, DataPath);
                        }
                    }

                    if (confData.IsDocumentStorageEmployerSelfServiceActive)
                    {
                        company.ActivatedAppsDetail |= AOCAppType.PuzDocumentStorage;
                    }

                    if (confData.SickReportingEmployerSelfServiceActive)
                    {
                        company.ActivatedAppsDetail = company.ActivatedAppsDetail | AOCAppType.PuzSelfService;
                        // The mode moves to EinfachMeldung only from KeineEAuMeldungen; any other
                        // current mode is kept and merely logged.
                        if (company.EauAbwicklung == (long)EauAbwicklungTyp.KeineEAuMeldungen)
                        {
                            company.EauAbwicklung = (long)EauAbwicklungTyp.EinfachMeldung;
                        }
                        else
                        {
                            message = $"Aufgrund EauAbwicklung ={company.EauAbwicklung}" +
                                      $" darf ich nicht diese Field auf {(long)EauAbwicklungTyp.EinfachMeldung} setzen.";
                            LmgHandlerHelper.LogMessage(message, DataPath);
                        }
                    }
                    else
                    {
                        // The reverse transition works the same way: only EinfachMeldung is reset
                        // to KeineEAuMeldungen, and every other mode is left unchanged.
                        if (company.EauAbwicklung == (long)EauAbwicklungTyp.EinfachMeldung)
                        {
                            company.EauAbwicklung = (long)EauAbwicklungTyp.KeineEAuMeldungen;
                        }
                        else
                        {
                            message = $"Aufgrund EauAbwicklung ={company.EauAbwicklung}" +
                                      $" darf ich nicht diese Field auf {(long)EauAbwicklungTyp.KeineEAuMeldungen} setzen.";
                            LmgHandlerHelper.LogMessage(message, DataPath);
                        }
                    }

                    // When neither sub-module bit was set, (AOCAppType)(-1) is stored instead of
                    // 0. ResetCancelledAppDetails writes the same value.
                    if (company.ActivatedAppsDetail == 0)
                    {
                        company.ActivatedAppsDetail = (AOCAppType)(-1);
                    }

                    LmgHandlerHelper.LogMessage($"HandleModuleChangesMessage  Schreibe Untermodulwert: {company.ActivatedAppsDetail} in LOFI", DataPath);
                    message = $"Update der PuZ-Einstellungen für Firma mit Org-ID {_orgId} war";
                    // The record is written even when nothing changed; only MistCodes.Ok counts as
                    // success.
                    result = repo.Update(company) == MistCodes.Ok;
                    if (result)
                    {
                        LmgHandlerHelper.LogMessage(message + " erfolgreich!", DataPath);
                    }
                    else
                    {
                        LmgHandlerHelper.LogMessage(message + " nicht erfolgreich!", DataPath);
                    }
                    return result;
                }
            }
        }
    }
}
