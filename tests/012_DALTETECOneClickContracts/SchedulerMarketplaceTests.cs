using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Inet;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.Contracts.SVVersionValidator;
using DALTETEC.OneClick.Contracts.Tor;
using Xunit;

namespace Daltetec.Lohn.Tests.Contracts
{
    public class SchedulerMarketplaceTests
    {
        [Fact]
        public void SvVersion_DecidesFromTheVersionFile()
        {
            using var folder = new TestFolder();
            var file = folder.File(SVVersionValidate.VERSION_FILE);
            File.WriteAllText(file, "<Datensaetze><Datensatz name=\"DSME\"><Version nr=\"5\" ab=\"2020-01-01\" bis=\"2022-12-31\"/>" +
                "<Version nr=\"6\" ab=\"2023-01-01\"/><Version nr=\"7\" ab=\"2099-01-01\"/></Datensatz></Datensaetze>");
            var validate = new SVVersionValidate(file);
            Assert.Equal(SvVersionValidationResult.VersionValid, validate.IsVersionAllowed(6, "DSME"));
            Assert.Equal(SvVersionValidationResult.VersionFailure, validate.IsVersionAllowed(5, "DSME"));
            Assert.Equal(SvVersionValidationResult.VersionFailure, validate.IsVersionAllowed(4, "DSME"));
            Assert.Equal(SvVersionValidationResult.VersionNotSupported, validate.IsVersionAllowed(7, "DSME"));
            Assert.Equal(SvVersionValidationResult.VersionNotSupported, validate.IsVersionAllowed(8, "DSME"));
            Assert.Equal(SvVersionValidationResult.VersionFailure, validate.IsVersionAllowed(6, "DSBD"));
        }

        [Fact]
        public void Scheduler_ReadsJobSettingsAndHostProperty()
        {
            // The job settings come from tests/App.config.
            CDelphiCBack.SetFuncDefaultCallbackGet(1, (uint o, string key, ref object data) =>
            {
                if (key != "AppProperty.PayrollHybridAktiv") return false;
                data = true;
                return true;
            });

            if (SchedulerConfigManager.GetJobConfig(Constants.DSNotificationsMonitoringJobID) == null)
                SchedulerConfigManager.InitJobConfigs();
            SchedulerConfigManager.SynJobConfig("");

            var job = SchedulerConfigManager.GetJobConfig(Constants.DSNotificationsMonitoringJobID);
            Assert.Equal((true, 3600, 10, true), (job.IsActiv, job.Interval, job.Delay, job.ForceToRun));
            Assert.True(SchedulerConfigManager.IsJobActive(NotificationMessageTypes.DSMeldungen));
            Assert.False(SchedulerConfigManager.IsJobActive(NotificationMessageTypes.EDocuments));
            Assert.True(SchedulerConfigManager.GetJobConfig(Constants.HpDataSynchronizationJobId).IsActiv);
            Assert.False(SchedulerConfigManager.GetJobConfig(Constants.DefaultTsenitMessageReaderJobID).IsActiv);
            Assert.True(SchedulerConfigManager.IsJobActive(NotificationMessageTypes.HybridLohnMigrationRequest));
            Assert.Throws<ArgumentOutOfRangeException>(() => SchedulerConfigManager.IsJobActive(NotificationMessageTypes.Alle));

            using var folder = new TestFolder();
            KcDownloadInfoManager.CreateNotification("kc-1", folder.Path, "Neue Version verfügbar");
            var written = GenericXmlSerializer.Deserialize<NotificationDto>(
                Path.Combine(folder.Path, Constants.Scheduler, Constants.Notifications, Constants.NotificationMessageXmlNew, "kc-1.xml"));
            Assert.Equal(("Neue Version verfügbar", NotificationMessageTypes.InfoAktuell), (written.Msg, written.NotificationMessage));
        }

        [Fact]
        public void Notification_IsStoredInThePayrollDataFolder()
        {
            using var folder = new TestFolder();
            var id = Guid.NewGuid().ToString("D");
            Assert.True(NotificationMessageController.CreateMsg(folder.Path, new NotificationDto
            {
                Cmd = Commands.LMGMsg,
                Msg = "Druckauftrag erledigt",
                IncommingTimeStamp = new DateTime(2024, 5, 1, 8, 30, 0),
                MessageContext = new NotificationMessageContext { MsgId = id, NotificationMessage = NotificationMessageTypes.PrintserviceResult },
                PayLoad = new List<SerializableKeyValuePair> { new SerializableKeyValuePair { Key = Constants.CRC, Value = "abc" } }
            }));
            Assert.False(NotificationMessageController.CreateMsg(folder.Path, null));

            var files = Directory.GetFiles(NotificationMessageController.GetNewMessagesDirectory(folder.Path));
            Assert.Equal(id + ".xml", Path.GetFileName(Assert.Single(files)));
            var stored = GenericXmlSerializer.Deserialize<NotificationDto>(files[0]);
            Assert.Equal((Commands.LMGMsg, NotificationMessageTypes.PrintStreetResponseMessages, "abc"), (stored.Cmd, stored.NotificationMessage, stored.PayLoad[0].Value));
            Assert.Equal(new DateTime(2024, 5, 1, 8, 30, 0), stored.IncommingTimeStamp);
        }

        [Fact]
        public void MarketPlace_MakesTheConfiguredAppAndRefusesUnknownOnes()
        {
            MarketPlaceResponseResource Response(string app, string items) => XMLSerializer.Deserialize<MarketPlaceResponseResource>(new MemoryStream(Encoding.UTF8.GetBytes(
                $"<MarketPlace Task=\"Add\" CreatedOn=\"2024-05-01T00:00:00\"><Receiver OrganizationId=\"{Guid.NewGuid()}\"/><App Name=\"{app}\"/><Configuration>{items}</Configuration></MarketPlace>")));

            var factory = new MarketPlaceAppFactory();
            var response = Response("Lohn AG SelfService", "<item key=\"banking\" value=\"3\"/><item key=\"de_sdn_lohnag\" value=\"true\"/><item key=\"de_sdn_lohnan\" value=\"false\"/>");
            var type = factory.GetAppType(response.App.Name);
            Assert.Equal(typeof(SdnLohnAg), type);
            var app = factory.CreateAppDefinition(response, type);
            Assert.Equal(MarketPlaceTask.Buy, app.Task);
            Assert.Equal(MarketplaceAppType.OnlineBanking | MarketplaceAppType.OnlineAG | MarketplaceAppType.OnlineAN, app.ConfiguredApps);
            Assert.Equal(MarketplaceAppType.OnlineBanking | MarketplaceAppType.OnlineAG, app.AppType);
            Assert.Equal(typeof(OnlineBankingApp), factory.GetAppType("Bank-Upload (MU)"));

            Assert.Null(factory.GetAppType("Unbekannte App"));
            Assert.Null(factory.CreateAppDefinition(response, factory.GetAppType("Unbekannte App")));
            Assert.Throws<FormatException>(() => factory.CreateAppDefinition(Response("SDN Banking", "<item key=\"banking\" value=\"ja\"/>"), typeof(OnlineBankingApp)));
            Assert.Throws<FormatException>(() => factory.CreateAppDefinition(Response("SDN Banking", "<item key=\"banking\" value=\"3\"/><item key=\"banking\" value=\"5\"/>"), typeof(OnlineBankingApp)));
        }

        [Fact]
        public void PersonalZip_ReadsTheStructureEntry()
        {
            var id = Guid.NewGuid();
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            {
                using (var writer = new StreamWriter(archive.CreateEntry("daten.csv").Open()))
                    writer.Write("1;2");
                using (var writer = new StreamWriter(archive.CreateEntry("Monat.STRUKTUR.xml").Open()))
                    writer.Write($"<Struktur><MonatsabschlussId>{id}</MonatsabschlussId><AktuellerMonat>2024-03-01T00:00:00</AktuellerMonat></Struktur>");
            }
            var struktur = new PersonalZipStrukturExtractor().Extract(zip.ToArray());
            Assert.Equal((id, new DateTime(2024, 3, 1)), (struktur.MonatsabschlussId, struktur.AktuellerMonat));
            Assert.False(new PersonalZipStrukturExtractor().TryExtract(new MemoryStream(Encoding.UTF8.GetBytes("kein zip")), out _));
        }
    }
}
