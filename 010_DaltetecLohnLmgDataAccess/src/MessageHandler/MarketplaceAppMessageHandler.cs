/*
 * Processes marketplace app purchase and cancellation messages for a company stored in LOFI.
 * HandleMessage deserializes the XML content, maps the app name to a type through
 * MarketPlaceAppFactory, builds the app definition and passes it to UpdateLofi. UpdateLofi
 * dispatches on the task to AddApp or CancelApp, which both recompute ActivatedApps with
 * GetUpdatedApps. AddApp can also update the LOOC, raise a hybrid migration notification and
 * create a LOES record. CancelApp can reset the sub-module details and the eAU mode. It returns
 * false on a parse error, a format error, an unsupported task or a failed save, and true for
 * unknown or unused apps without changing anything.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions;
using DALTETEC.OneClick.DataAccess.ISAM;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class MarketplaceAppMessageHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Set by each HandleMessage call. CreateNotificationForPuzMigrationRequest later reads the
        /// message id from it, so it must be assigned before UpdateLofi runs.
        /// </summary>
        private LmgMessageContext lmgMessageContextCopy;

        public MarketplaceAppMessageHandler(
            DaltetecMessageQueueProperty queueProperties)
            : base(queueProperties)
        {
        }

        public override bool HandleMessage(
            LmgMessageContext lmgMessageContext)
        {
            lmgMessageContextCopy = lmgMessageContext;
            if (!TryParseContent(lmgMessageContextCopy.Content, DataPath,
                    out MarketPlaceResponseResource marketPlaceResponse))
            {
                LmgHandlerHelper.LogMessage(
                    $"MarketPlaceResponse mit Message-ID {lmgMessageContextCopy.Description.MessageId} " +
                    $"konnte nicht deserialisiert werden (fehlerhafter/leerer Content).", DataPath);
                return false;
            }

            var factory = new MarketPlaceAppFactory();

            // A null type means the factory does not know the name. The method returns true with
            // only a log entry.
            var type = factory.GetAppType(marketPlaceResponse.App.Name);
            if (type == null)
            {
                LmgHandlerHelper.LogMessage(
                    $"Unbekannter AppName: {marketPlaceResponse.App?.Name}.", DataPath);
                return true;
            }

            LmgHandlerHelper.LogMessage(
                $"MarketPlaceResponse für Organization-ID {marketPlaceResponse.Receiver.OrganizationId} wird verarbeitet, " +
                $"AppName: {marketPlaceResponse.App.Name}, Task: {marketPlaceResponse.Task}",
                DataPath);

            // A recognised app that this program does not use; true is returned and LOFI is not
            // touched.
            if (type == typeof(UnusedKnownApps))
            {
                LmgHandlerHelper.LogMessage(
                    $@"Die App ""{marketPlaceResponse?.App.Name}"" wird in Nordwind Payroll nicht verwendet.", DataPath);
                return true;
            }

            MarketplaceAppDefinition marketPlaceApps;

            try
            {
                // Only a FormatException is turned into a false result without a LOFI write; any
                // other exception propagates to the caller.
                marketPlaceApps = factory.CreateAppDefinition(marketPlaceResponse, type);
            }
            catch (FormatException fe)
            {
                LmgHandlerHelper.LogFehler(
                    new FormatException(
                        $"Fehlerhafte MarketPlaceResponse mit Message-ID {lmgMessageContextCopy.Description.MessageId}, " +
                        $"Organization-ID {marketPlaceResponse.Receiver.OrganizationId}: {fe.Message} " +
                        $"Keine LOFI-Speicherung.", fe),
                    DataPath, false);
                return false;
            }

            // Guid.Parse is outside the try block, so a malformed organisation id throws instead
            // of returning false.
            return UpdateLofi(marketPlaceApps, Guid.Parse(marketPlaceResponse.Receiver.OrganizationId));
        }

        private bool UpdateLofi(MarketplaceAppDefinition marketPlaceApps, Guid organisationId)
        {
            using (var repo = new LofiRepository(DataPath))
            {
                // A missing company throws below rather than returning false, and duplicate
                // organisation ids make SingleOrDefault throw.
                var company = repo.ReadAll().SingleOrDefault(c => c.OrganizationId == organisationId);

                if (company == null)
                {
                    throw new Exception($"Eine Firma mit Org-ID {organisationId} konnte nicht gefunden werden.");
                }

                // The "F" format prints the flag names separated by ", ", which are rewritten as "
                // | " and followed by the numeric value.
                LmgHandlerHelper.LogMessage(
                    $"UpdateLofi für Firma {company.Firmennummer}, Organization-ID {organisationId}, " +
                    $"App={marketPlaceApps.AppName}, Task={marketPlaceApps.Task}, vor Änderung: " +
                    $"ActivatedApps={company.ActivatedApps.ToString("F").Replace(", ", " | ")} " +
                    $"({(int)company.ActivatedApps})",
                    DataPath);

                switch (marketPlaceApps.Task)
                {
                    case MarketPlaceTask.Add:
                        AddApp(company, marketPlaceApps);
                        break;
                    case MarketPlaceTask.Cancel:
                        CancelApp(company, marketPlaceApps);
                        break;
                    // An unsupported task returns false before saving, so nothing in LOFI is
                    // changed.
                    default:
                        LmgHandlerHelper.LogMessage(
                            $"MarketPlaceResponse für Organization-ID {organisationId}: unbekannter/nicht unterstützter " +
                            $"Task \"{marketPlaceApps.Task}\".",
                            DataPath);
                        return false;
                }

                LmgHandlerHelper.LogMessage(
                    $"UpdateLofi für Firma {company.Firmennummer}, Organization-ID {organisationId}, " +
                    $"App={marketPlaceApps.AppName}, Task={marketPlaceApps.Task}, nach Änderung (vor Speicherung): " +
                    $"ActivatedApps={company.ActivatedApps.ToString("F").Replace(", ", " | ")} " +
                    $"({(int)company.ActivatedApps})",
                    DataPath);

                // AddApp's side effects on LOOC, LOES and notifications have already happened at
                // this point and are not undone if this save fails.
                bool result = repo.Update(company) == MistCodes.Ok;
                LmgHandlerHelper.LogMessage($"Update LofiResult {result}", DataPath);
                return result;
            }
        }

        private void AddApp(LegacyFirma company, MarketplaceAppDefinition marketPlaceApps)
        {
            // The value before the change is captured so WurdeAGSelfServiceErstmalsAktiviert can
            // compare it with the new value.
            var activatedAppsVorher = company.ActivatedApps;
            company.ActivatedApps = GetUpdatedApps(company.ActivatedApps, marketPlaceApps);

            var typ = marketPlaceApps.GetType();
            var typString = typ.Name;

            // True only when the OnlineAG bit changed from clear to set in this call.
            var ShouldNotSetEauAbwicklungEinfaltsmeldung = WurdeAGSelfServiceErstmalsAktiviert(activatedAppsVorher, company.ActivatedApps);

            // Dispatches on the runtime class name of the definition, compared against nameof of
            // each app class.
            switch (typString)
            {
                case nameof(OnlineBankingApp):
                    LmgHandlerHelper.LogMessage(
                        $"{typ.Name} für Firma: {company.Firmennummer} und orgId: {company.OrganizationId}: " +
                        $"Banking-Bit bereits in ActivatedApps gesetzt; keine weiteren Folgeaktionen erforderlich.", DataPath);
                    break;

                case nameof(PuZWKSelfServiceApp):
                case nameof(OnlineLohnHiddenApp):
                case nameof(PuZApp):
                    LmgHandlerHelper.LogMessage(
                        $"{typ.Name} für Firma: {company.Firmennummer} und orgId: {company.OrganizationId} empfangen, " +
                        $"aber keine Aktion durchgeführt.", DataPath);
                    break;
                case nameof(SdnLohnAg):
                case nameof(SdnLohnAn):
                case nameof(PuzMigrationApp):
                case nameof(SofortmeldeApp):

                    // The LOOC update result is ignored here; a failure is not logged at this
                    // point.
                    UpdateLooc(typ.Name, DataPath);

                    // For SdnLohnAg or SdnLohnAn with hybrid payroll inactive, nurBeiErstkauf is
                    // true. The notification then depends on OnlineAG having just been activated.
                    if (typ.Name == nameof(SdnLohnAg) || typ.Name == nameof(SdnLohnAn))
                    {
                        if (company.HybridLohnAktiv == 0)
                        {
                            PruefeUndErstelleMigrationsnachricht(company, marketPlaceApps, typ, true, ShouldNotSetEauAbwicklungEinfaltsmeldung);
                        }
                    }

                    switch (typ.Name)
                    {
                        case nameof(PuzMigrationApp):
                            if (company.HybridLohnAktiv == 0)
                            {
                                // For PuzMigrationApp, nurBeiErstkauf is false, so only the
                                // synchronisation status check in
                                // PruefeUndErstelleMigrationsnachricht applies.
                                PruefeUndErstelleMigrationsnachricht(company, marketPlaceApps, typ, false, false);
                            }

                            break;

                        case nameof(SdnLohnAg):

                            if (company.HybridLohnAktiv == 1)
                            {
                                // Buying SdnLohnAg for a hybrid company that is already
                                // synchronised resets the full-sync date to 0.
                                if (company.HybridLohnFullSyncStatus == FullSynchronisationStatus.Synchronisiert)
                                {
                                    company.HybridLohnFullSyncDatum = 0;
                                }
                            }

                            break;
                    }

                    // A LOES entry is requested for SdnLohnAg, SdnLohnAn and SofortmeldeApp while
                    // the company is not synchronised. WriteLoesEntry itself creates one only if
                    // none exists for the organisation.
                    if (!typ.Name.Equals(nameof(PuzMigrationApp)))
                    {
                        if (company.HybridLohnFullSyncStatus == FullSynchronisationStatus.NichtSynchronisiert)
                        {
                            WriteLoesEntry(company, DataPath);
                        }
                    }

                    break;

                default:
                    LmgHandlerHelper.LogMessage(
                        $"{typ.Name} für Firma: {company.Firmennummer} und orgId: {company.OrganizationId} ist unbekannt.", DataPath);
                    break;
            }
        }
        private void PruefeUndErstelleMigrationsnachricht(LegacyFirma company, MarketplaceAppDefinition marketPlaceApps, Type appType, bool nurBeiErstkauf, bool vorKaufKeinSelfServiceAktiv)
        {
            // The status must be NichtSynchronisiert, and then either nurBeiErstkauf is false or
            // the first-activation flag is true. For example, an SdnLohnAg purchase where OnlineAG
            // was already set gives true and false, so no notification is sent.
            if (company.HybridLohnFullSyncStatus == FullSynchronisationStatus.NichtSynchronisiert && (!nurBeiErstkauf || vorKaufKeinSelfServiceAktiv))
            {
                CreateNotificationForPuzMigrationRequest(company, marketPlaceApps, appType);
            }
        }

        internal static bool WurdeAGSelfServiceErstmalsAktiviert(MarketplaceAppType AktivierteAppsVorher, MarketplaceAppType AktivierteAppsNachher)
        {
            // Example: before is OnlineBanking and after is OnlineBanking | OnlineAG, which gives
            // true. If OnlineAG was already set before, the result is false regardless of the
            // after value.
            return (AktivierteAppsVorher & MarketplaceAppType.OnlineAG) != MarketplaceAppType.OnlineAG &&
                   (AktivierteAppsNachher & MarketplaceAppType.OnlineAG) == MarketplaceAppType.OnlineAG;
        }

        private void CreateNotificationForPuzMigrationRequest(LegacyFirma company, MarketplaceAppDefinition marketPlaceApps, Type appType)
        {
            // Without a Lohn INI for the data path, an error goes to the LMG logger and no
            // notification is created.
            if (DALTETEC.OneClick.Contracts.Communication.DaltetecLohnIni.GetLohnIni(DataPath) == null)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.LMG).Error($" Migrationsnachricht für Firma: {company.Firmennummer}/orgId: {company.OrganizationId} -->" +
                    $" erhalten, allerdings ist kein Datenpfad verfügbar");
                return;
            }

            // PuzMigrationApp qualifies only when IslHybridPayrolActivated is set; SdnLohnAg and
            // SdnLohnAn always qualify.
            if ((appType.Name.Equals(nameof(PuzMigrationApp)) && marketPlaceApps.IslHybridPayrolActivated)
                || (appType.Name.Equals(nameof(SdnLohnAg)) || appType.Name.Equals(nameof(SdnLohnAn))))
            {
                if (company.HybridLohnFullSyncStatus != FullSynchronisationStatus.Synchronisiert)
                {
                    // Falls back to a new GUID when the incoming message has no id. The same value
                    // is used for MsgId and for the OrginalMsgId payload entry.
                    string messageId = String.IsNullOrEmpty(lmgMessageContextCopy?.Description?.MessageId)
                       ? Guid.NewGuid().ToString()
                       : lmgMessageContextCopy?.Description?.MessageId;

                    var notification = new DALTETEC.OneClick.Contracts.Lohn.Scheduler.NotificationDto()
                    {
                        Msg = "Migration ist angefordert!",
                        IncommingTimeStamp = DateTime.Now,
                        MsgId = messageId,
                        NotificationMessage = DALTETEC.OneClick.Contracts.Lohn.Scheduler.NotificationMessageTypes.HybridMigrationRequest,
                        PayLoad = new System.Collections.Generic.List<DALTETEC.OneClick.Contracts.ResourcesObjects.SerializableKeyValuePair>
                        {
                            new("OrgId", company.OrganizationId.ToString()),
                            new("OrginalMsgId", messageId)
                        }
                    };
                    CreateNotification(notification);
                }
                else
                {
                    LmgHandlerHelper.LogMessage($"für Firma: {company.Firmennummer}/orgId: {company.OrganizationId} -->" +
                        $" hat seine Migration schon durchgeführt.",
                     DataPath);
                }
            }
            else
            {
                LmgHandlerHelper.LogMessage($"für Firma: {company.Firmennummer}/orgId: {company.OrganizationId} -->" +
                    $"Migration-Request bekommen, allerdings passt der App-Name nicht." +
                    $"Erwarteter AppName {nameof(PuzMigrationApp)}, aktueller AppName {appType.Name}",
                 DataPath);
            }
        }

        /// <summary>
        /// Aktualisiert die LOOC bezüglich der Lieferung der eAU-Meldungen.
        /// </summary>
        public static bool UpdateLooc(string appName, string datapath)
        {
            // Reads the record stored under key 1. If that read is not Ok, the method returns
            // false without writing.
            using (var repo = new LoocRepository(datapath))
            {
                var primaryKey = new IsamKeys(1);
                var mistCode = repo.Read(primaryKey, out LegacyLoocRecord record);

                if (mistCode == MistCodes.Ok)
                {
                    switch (appName)
                    {
                        case nameof(SdnLohnAg):
                        case nameof(SdnLohnAn):
                        case nameof(PuZApp):
                            // Flags are only raised from 0 to 1, never cleared. App names not
                            // listed in this switch leave the record unchanged.
                            if (record?.PuZAktiv == 0)
                            {
                                record.PuZAktiv = 1;
                            }

                            break;
                        case nameof(SofortmeldeApp):
                            if (record?.SofortmeldungenAktiv == 0)
                            {
                                record.SofortmeldungenAktiv = 1;
                            }
                            break;
                    }

                    // The record is written back even when no flag changed; success means
                    // MistCodes.Ok.
                    return repo.Update(record) == MistCodes.Ok;
                }

                return false;
            }
        }
        /// <summary>
        /// Erzeugt einen neuen LOES-Datensatz bei Kauf der App PuzMigrationApp oder SdnLohnAg oder SdnLohnAn durch den Administrator.
        /// Die Anlage kann direkt beim Hersteller oder via Lohnmarktplatz erfolgen.
        /// </summary>
        public static void WriteLoesEntry(LegacyFirma company, string datapath)
        {
            using (var repo = new LoesRepository(datapath))
            {
                // LOES records are keyed by the company's organisation id.
                var primaryKey = new IsamKeys(company.OrganizationId);
                var mistCode = repo.Read(primaryKey, out LegacyLoesRecord loesRecord);

                // Only a missing key leads to creation. An existing record is left untouched, and
                // other read results are skipped without logging.
                if (mistCode == MistCodes.KeyNotExists)
                {
                    // OrganizationId!.Value throws if the company has no organisation id. A new
                    // record starts with Verarbeitungsstatus 0 and the current ISAM date and time.
                    loesRecord = new LegacyLoesRecord
                    {
                        OrganisationsId = company.OrganizationId!.Value,
                        Verarbeitungsstatus = 0,
                        FirmenNr = company.Firmennummer,
                        Erstellungsdatum = IsamDate.Now,
                        Erstellungsuhrzeit = IsamDate.Time
                    };

                    // A failed create is only logged with its ISAM code; no exception is raised.
                    var result = repo.Create(loesRecord);

                    if (result == MistCodes.Ok)
                    {
                        LmgHandlerHelper.LogMessage($"LOES-Datensatz für Organization-ID {company.OrganizationId} erfolgreich erzeugt",
                            datapath);
                    }

                    else
                    {
                        LmgHandlerHelper.LogMessage(
                            $"LOES-Datensatz für Organization-ID {company.OrganizationId} konnte nicht erzeugt werden, " +
                            $"ISAM-Fehler: {result}", datapath);
                    }
                }
            }
        }

        private void CancelApp(LegacyFirma company, MarketplaceAppDefinition marketPlaceApps)
        {
            // For a cancellation, GetUpdatedApps clears the bit belonging to the cancelled app
            // type.
            company.ActivatedApps = GetUpdatedApps(company.ActivatedApps, marketPlaceApps);
            LmgHandlerHelper.LogMessage($"Aktivierte Apps: {((int)company.ActivatedApps)}", DataPath);

            var appType = marketPlaceApps.GetType();
            LmgHandlerHelper.LogMessage($"appType: {appType}", DataPath);

            // The log entry is written only when the details were actually reset and the external
            // eAU mode was kept.
            if (ResetCancelledAppDetails(company, marketPlaceApps))
            {
                if (company.EauAbwicklung == (long)EauAbwicklungTyp.ExterneEAuMeldung)
                {
                    LmgHandlerHelper.LogMessage($"App für Firma: {company.Firmennummer} und orgId: {company.OrganizationId}" +
                                                $" ist entkauft, eAU-Meldungen kommen nicht aus PuZ, sondern aus externer Quelle!!", DataPath);
                }
            }
        }

        internal static MarketplaceAppType GetUpdatedApps(MarketplaceAppType original, MarketplaceAppDefinition app)
        {
            // Only these three bits are managed. The result is masked to them, so any other bits
            // in original are not carried over.
            var messageHandlerApps = MarketplaceAppType.OnlineBanking | MarketplaceAppType.OnlineAG | MarketplaceAppType.OnlineAN;
            // Bits listed in ConfiguredApps take their value from AppType, and the other managed
            // bits keep their original value. Example: original is Banking | AG, ConfiguredApps is
            // AG | AN and AppType is AN, which gives Banking | AN.
            var notUpdatedApps = app.ConfiguredApps & messageHandlerApps;
            var updatedApps = ((original & ~notUpdatedApps) | (app.AppType & notUpdatedApps)) &
                              messageHandlerApps;

            /* Nachfolgend die Apps/App-Bits, bei denen eine Messagehandler-Änderung erforderlich ist, wenn weitere Apps im Marketplace hinzugenommen werden
            Bis jetzt wurde SdnLohnAn hinzugefügt */
            MarketplaceAppType messageHandlerSpecificApp = MarketplaceAppType.Default;
            switch (app.GetType().Name)
            {
                case nameof(OnlineBankingApp):
                    messageHandlerSpecificApp = MarketplaceAppType.OnlineBanking;
                    break;
                case nameof(SdnLohnAg):
                    messageHandlerSpecificApp = MarketplaceAppType.OnlineAG;
                    break;
                case nameof(SdnLohnAn):
                    messageHandlerSpecificApp = MarketplaceAppType.OnlineAN;
                    break;
                default:
                    break;
            }
            // The app's own bit is then forced on for Add or off for Cancel. Continuing the
            // example, cancelling SdnLohnAn clears AN and leaves Banking. Other tasks change
            // nothing.
            switch (app.Task)
            {
                case MarketPlaceTask.Add:
                    updatedApps |= messageHandlerSpecificApp;
                    break;

                case MarketPlaceTask.Cancel:
                    updatedApps &= ~messageHandlerSpecificApp;
                    break;
            }

            return updatedApps;
        }

        internal static bool ResetCancelledAppDetails(LegacyFirma company, MarketplaceAppDefinition app)
        {
            string appType = app.GetType().Name;
            // Only these four app types can trigger a reset; every other type returns false
            // without changing the company.
            if (appType == nameof(SdnLohnAg) || appType == nameof(SdnLohnAn) || appType == nameof(PuZWKSelfServiceApp) || appType == nameof(PuZApp))
            {
                // Example: cancelling SdnLohnAn while OnlineAG is still set returns false, and the
                // details and eAU mode stay as they are.
                if ((company.ActivatedApps & (MarketplaceAppType.OnlineAN | MarketplaceAppType.OnlineAG)) != 0)
                {
                    // verschiedene PuZ-Apps mit gleichen Bits beteiligt, Unterapps sollen nur zurückgesetzt werden, wenn alle Bits retourniert werden
                    return false;
                }
            }
            else
            {
                return false;
            }

            // The same (AOCAppType)(-1) value that the PuZ configuration handler stores when no
            // sub-module bit is set.
            company.ActivatedAppsDetail = (AOCAppType)(-1);
            // The external eAU mode is preserved; every other mode becomes KeineEAuMeldungen.
            if (company.EauAbwicklung != (long)EauAbwicklungTyp.ExterneEAuMeldung)
            {
                company.EauAbwicklung = (long)EauAbwicklungTyp.KeineEAuMeldungen;
            }
            return true;
        }

        private static bool TryParseContent(byte[] content, string datapath, out MarketPlaceResponseResource result)
        {
            using (var stream = new MemoryStream(content))
            {
                try
                {
                    // Any exception during XML deserialization is caught, logged with its message,
                    // and turned into a false result with a null output.
                    result = (MarketPlaceResponseResource)new XmlSerializer(
                            typeof(MarketPlaceResponseResource)).Deserialize(stream);
                    return true;
                }
                catch (Exception e)
                {
                    LmgHandlerHelper.LogMessage(
                        $"Fehler beim Deserialisieren des MarketPlaceResponse-Contents: {e.Message}", datapath);
                    result = null;
                    return false;
                }
            }
        }
    }
}
