/*
 * Processes marketplace purchase and cancellation responses. The XML payload is parsed and the
 * factory maps the app name to an app type and definition. For Buy or CancelPurchase, the
 * company's LOFI record is changed in memory and written back once. For some apps a purchase also
 * sets a LOOC flag and creates a LOES record. Unknown or unused apps are acknowledged with true,
 * and an unreadable payload returns false. UpdateLooc is public static and is also called by
 * PuZConfigChangeMessageHandler.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class MarketplaceAppMessageHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// The queue properties go to the base class, and DataPath used below comes from there.
        /// </summary>
        public MarketplaceAppMessageHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            // Any XML deserialization error ends here with false.
            if (!TryParseContent(lmgMessageContext.Content, out var mpResponse)) return false;

            var marketPlaceAppFactory = new MarketPlaceAppFactory();
            var marketplaceAppType = marketPlaceAppFactory.GetAppType(mpResponse.App.Name);
            // An app name the factory does not know is logged and answered with true, so the
            // message counts as handled without any change.
            if (marketplaceAppType == null) 
            { 
              LmgHandlerHelper.LogMessage($"Unbekannter AppName: {mpResponse.App?.Name}.",DataPath); 
              return true; 
            }

            var marketPlaceApps = marketPlaceAppFactory.CreateAppDefinition(mpResponse, marketplaceAppType);

            LmgHandlerHelper.LogMessage($"MarketPlaceResponse für Organization-ID {mpResponse.Receiver.OrganizationId} wird verarbeitet, AppName: {mpResponse.App.Name}, Task: {mpResponse.Task}",DataPath);
            // The check compares the runtime type name with the string "UnusedKnownApps"; such
            // apps are acknowledged without touching LOFI.
            if(marketPlaceApps is null || marketPlaceApps.GetType().Name == "UnusedKnownApps")
            {
              LmgHandlerHelper.LogMessage($"Die App \"{mpResponse?.App.Name}\" wird in DORRINEX DALTETEC Lohn nicht verwendet.",DataPath);
              return true;
            }
            // Guid.Parse throws if the receiver's organization id is not a GUID.
            return UpdateLofi(marketPlaceApps, Guid.Parse(mpResponse.Receiver.OrganizationId));

        }

        private bool UpdateLofi(MarketplaceAppDefinition marketPlaceApps, Guid organisationId)
        {

            using (var lofiRepository = new LofiRepository(DataPath))
            {
                // SingleOrDefault gives null when no company matches and throws when several
                // companies share the id.
                var company = lofiRepository.ReadAll()
                    .SingleOrDefault(c => c.OrganizationId == organisationId);

                // Unlike the config-change handler, a missing company raises an exception out of
                // HandleMessage instead of returning false.
                if(company is null)
                { 
                  throw new Exception($"Eine Firma mit Org-ID {organisationId} konnte nicht gefunden werden.");
                }

                // Any task other than Buy or CancelPurchase returns false, and the company is not
                // written.
                switch (marketPlaceApps.Task)
                {
                    case MarketPlaceTask.Buy:
                        {
                            AddApp(company, marketPlaceApps);
                            break;
                        }
                    case MarketPlaceTask.CancelPurchase:
                        {
                            CancelApp(company, marketPlaceApps);
                            break;
                        }
                    default:
                        return false;
                }
                
                // The company is written once after AddApp or CancelApp changed it. The LOOC and
                // LOES writes made in AddApp have already happened and stay even if this update
                // fails.
                return lofiRepository.Update(company) == MistCodes.OK;
            }
        }

        private void AddApp(LegacyFirma company, MarketplaceAppDefinition marketPlaceApps)
        {
            // Replaces the stored value with the app's AppType instead of combining it with
            // earlier apps.
            company.ActivatedApps = marketPlaceApps.AppType;

            Type t = marketPlaceApps.GetType();

            switch(t.Name)
            {
                // For the PuZ apps, a purchase only changes ActivatedApps and logs that nothing
                // else was done.
                case nameof(PuZWKSelfServiceApp):
                case nameof(PuZApp):
                    {
                        LmgHandlerHelper.LogMessage($"{t.Name} für Firma: {company.Firmennummer} und orgId: {company.OrganizationId} empfangen, aber keine Aktion durchgeführt.",DataPath);
                        break;
                    }
                case nameof(SdnLohnAg):
                case nameof(SdnLohnAn):
                case nameof(SofortmeldeApp):
                    {
                        // The LOOC result is ignored, and the LOES entry is attempted whatever it
                        // returned.
                        UpdateLooc(t.Name, DataPath);
                        WriteLoesEntry(company, DataPath);
                        break;
                    }
                default:
                    {
                        LmgHandlerHelper.LogMessage($"{t.Name} für Firma: {company.Firmennummer} und orgId: {company.OrganizationId} ist unbekannt.",DataPath);
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the LOOC record stored under key 1. For SdnLohnAg, SdnLohnAn and PuZApp it sets
        /// PuZAktiv, and for SofortmeldeApp it sets SofortmeldungenAktiv, each only from 0 to 1.
        /// For any other app name the record is written back unchanged. Returns false when the read
        /// fails, and otherwise whether the update returned OK.
        /// </summary>
        public static bool UpdateLooc(string appName, string datapath)
        {

            using (var loocRepository = new LoocRepository(datapath))
            {

                
                var result = loocRepository.Read(new IsamKeys(1), out var looc);

                if (result == MistCodes.OK)
                {
                    switch (appName)
                    {
                        case nameof(SdnLohnAg):
                        case nameof(SdnLohnAn):
                        case nameof(PuZApp):
                            {
                                if (looc?.PuZAktiv == 0)
                                {
                                    looc.PuZAktiv = 1;
                                }
                                break;
                            }
                        case nameof(SofortmeldeApp):
                            {

                                if (looc?.SofortmeldungenAktiv == 0)
                                {
                                    looc.SofortmeldungenAktiv = 1;
                                }
                                break;
                            }
                    }
                    
                    return loocRepository.Update(looc) == MistCodes.OK;
                }

                

                return false;
            }
        }

        /// <summary>
        /// Creates a LOES record only when the read reports NodKey, meaning no record exists for
        /// the organization. An existing record or any other read result leaves everything as it
        /// is. A failed create is only logged.
        /// </summary>
        public static void WriteLoesEntry(LegacyFirma company, string datapath)
        {
            using (var loesRepository = new LoesRepository(datapath))
            {

                var result = loesRepository.Read(new IsamKeys(company.OrganizationId), out var loesRecord);

                if (result == MistCodes.NodKey)
                {
                    // A new record starts with Verarbeitungsstatus 0, the company number and the
                    // current ISAM date and time.
                    loesRecord = new LegacyLoesRecord
                    {
                        OrganisationsId = (Guid)company.OrganizationId,
                        Verarbeitungsstatus = 0,
                        FirmenNr = company.Firmennummer,
                        Erstellungsdatum = IsamDate.Now,
                        Erstellungsuhrzeit = IsamDate.Time
                    };

                    var createResult = loesRepository.Create(loesRecord);

                    if(createResult == MistCodes.OK)
                    {
                        LmgHandlerHelper.LogMessage($"LOES-Datensatz für Organization-ID {company.OrganizationId} erfolgreich erzeugt",datapath);
                        return;
                    }

                    LmgHandlerHelper.LogMessage($"LOES-Datensatz für Organization-ID {company.OrganizationId} konnte nicht erzeugt werden, ISAM-Fehler: {createResult}", datapath);
                }
            }
        }

        /// <summary>
        /// Replaces ActivatedApps with the app's AppType. For the SDN and PuZ apps, the module
        /// flags are reset to -1 and EauAbwicklung to 0. The value 9 is kept and logged, because
        /// eAU then comes from an outside source. Other app types, such as SofortmeldeApp, only
        /// change ActivatedApps.
        /// </summary>
        private void CancelApp(LegacyFirma company, MarketplaceAppDefinition marketPlaceApps)
        {
            company.ActivatedApps = marketPlaceApps.AppType;

            LmgHandlerHelper.LogMessage($"Aktivierte Apps: {(int)company.ActivatedApps}",DataPath);

            Type t = marketPlaceApps.GetType();

            switch(t.Name)
            {
                case nameof(SdnLohnAg):
                case nameof(SdnLohnAn):
                case nameof(PuZWKSelfServiceApp):
                case nameof(PuZApp):
                {
                    company.ActivatedAppsDetail = (AOCAppType)(-1);

                    if (company.EauAbwicklung == 9)
                    {
                      LmgHandlerHelper.LogMessage($"App für Firma: {company.Firmennummer} und orgId: {company.OrganizationId} ist entkauft, eAU-Meldungen kommen nicht aus PuZ, sondern aus externer Quelle!!",DataPath);
                    }
                    else
                    {
                      company.EauAbwicklung = 0;
                    }

                    break;
                }
            }

            
        }

        /// <summary>
        /// Any exception during deserialization is caught, result is set to null and the method
        /// returns false.
        /// </summary>
        private static bool TryParseContent(byte[] content, out MarketPlaceResponseResource result)
        {
            using (var stream = new MemoryStream(content))
            {

                try
                {
                    var mpResponse = (MarketPlaceResponseResource)new XmlSerializer(typeof(MarketPlaceResponseResource)).Deserialize(stream);
                    result = mpResponse;
                    return true;
                }
                catch
                {
                    result = null;
                    return false;
                }
            }
        }
        }
      }
