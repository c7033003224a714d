using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Tests.Handlers;
using Dorrinex.Service.MessageGateway.Contract;
using Google.Protobuf;
using Xunit;
using FullSyncResult = DALTETEC.OneClick.HybridLohn.HybridLohn.FullSyncResult;

namespace Daltetec.Lohn.Tests.InboundTypes
{
    /// <summary>Generic messages ("PayrollData" with a user-data subtype) through the host's handler into GenericMessageProcessor.</summary>
    public sealed class GenericMessageTests : HandlerTestBase
    {
        private readonly Guid _org = Guid.NewGuid();
        private readonly string _cwd = Directory.GetCurrentDirectory();

        public GenericMessageTests()
        {
            using (var lofi = new LofiRepository(Data.Path))
            {
                lofi.CreateNewOrFlatten();
                lofi.Create(new LegacyFirma { Firmennummer = 1, OrganizationId = _org, ActivatedAppsDetail = AOCAppType.All });
            }
            using (var looc = new LoocRepository(Data.Path))
            {
                looc.CreateNewOrFlatten();
                looc.Create(new LegacyLoocRecord { LfdNummer = 1 });
            }
            Directory.SetCurrentDirectory(Data.Path); // the in-tray stand-in writes under the process's data path
        }

        public override void Dispose()
        {
            Directory.SetCurrentDirectory(_cwd);
            base.Dispose();
        }

        private T Generic<T>(T message, string subtype, string more = "") where T : MessageDescription
        {
            message.MessageId = Guid.NewGuid().ToString();
            message.MessageType = "PayrollData";
            message.UserDataXml = $"<UserDataXml><organizationid>{_org}</organizationid><messagesubtype>{subtype}</messagesubtype>{more}</UserDataXml>";
            return message;
        }

        private MessageDescription Generic(string subtype, string more = "") => Generic(new MessageDescription(), subtype, more);

        private static byte[] Zip(string entry, string text)
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry(entry).Open()))
                writer.Write(text);
            return zip.ToArray();
        }

        private string InTray(string export) => File.ReadAllText(Path.Combine(Data.Path, "Postkorb", export + ".csv"));

        private string AllNotifications => string.Concat(Notifications.Select(File.ReadAllText));

        private LegacyFirma Company()
        {
            using (var lofi = new LofiRepository(Data.Path))
                return lofi.ReadAll().Single();
        }

        [Fact]
        public void MonthClosing_SavesTheZip_WritesTheInTrayEntry_AndNotifies()
        {
            var closing = Guid.NewGuid();
            Assert.True(Deliver(Generic("lohnvorerfassung"), Zip("m.struktur.xml",
                $"<Struktur><MonatsabschlussId>{closing}</MonatsabschlussId><AktuellerMonat>2026-03-01T00:00:00</AktuellerMonat></Struktur>")));

            Assert.True(File.Exists(Path.Combine(Data.Path, "OneClick", "PersonalUndZeit", "2026-03", closing + ".zip")));
            Assert.Contains($"{{{closing}}};202603;{{{_org}}}", InTray("PuZEingang"));
            Assert.Contains("Monatsabschluss 03/2026", AllNotifications);
        }

        [Fact]
        public void InstantReportRequestAndAnswer_SaveTheZips_WithInTrayEntries()
        {
            var report = Guid.NewGuid();
            var request = Generic("sofortmeldung", $"<sofortmeldungid>{report}</sofortmeldungid>");
            request.Description = "Sofortmeldung Zeitraum:03/2026>";
            var answer = Generic("personalfragebogen");
            Assert.True(Deliver(request, Zip("a.pdf", "a")));
            Assert.True(Deliver(answer, Zip("b.pdf", "b")));

            var personalUndZeit = Path.Combine(Data.Path, "OneClick", "PersonalUndZeit");
            Assert.True(File.Exists(Path.Combine(personalUndZeit, "Sofortmeldungen", report + ".zip")));
            Assert.True(File.Exists(Path.Combine(personalUndZeit, "Personalfragebogen", answer.MessageId + ".zip")));
            var entries = InTray("PuZSofortmeldung");
            Assert.Contains($"{{{report}}};{{{_org}}}", entries);
            Assert.Contains($"{{{answer.MessageId}}};{{{_org}}}", entries);
            Assert.Contains("Sofortmeldung 03/2026", AllNotifications);
            Assert.Equal(2, Notifications.Length);
        }

        [Fact]
        public void QuestionnaireWithItsOwnId_InTrayEntryNamesTheSavedFile()
        {
            var form = Guid.NewGuid();
            Assert.True(Deliver(Generic("personalfragebogen", $"<PersonalfragebogenID>{form}</PersonalfragebogenID>"), Zip("b.pdf", "b")));

            Assert.True(File.Exists(Path.Combine(Data.Path, "OneClick", "PersonalUndZeit", "Personalfragebogen", form + ".zip")));
            Assert.Contains($"{{{form}}};{{{_org}}}", InTray("PuZSofortmeldung"));
        }

        [Fact]
        public void PrintServiceResult_WritesTheInTrayEntry_AndNotifies()
        {
            var job = Guid.NewGuid();
            Assert.True(Deliver(Generic("print"), Zip("response.xml",
                $"<PrintServiceResponse xmlns=\"http://contracts.dorrinex.de/MessageGateway\"><JobId>{job}</JobId><ProcessedOn>2026-03-02T10:00:00</ProcessedOn><Status>2</Status><StatusText>gedruckt</StatusText></PrintServiceResponse>")));

            Assert.Contains("gedruckt", InTray("DruckService").Split('\n').Single(l => l.StartsWith("{" + job)));
            Assert.Contains(job.ToString(), AllNotifications);
        }

        [Fact]
        public void PuZConfiguration_Modules_AndOnlineBanking_SetTheCompanysFlags()
        {
            Assert.True(Deliver(Generic("payroll_configuration"), Encoding.UTF8.GetBytes("{\"instantMessages\":true,\"documentStorage\":true,\"incapacityOfWorkAbsences\":true}")));
            var company = Company();
            Assert.Equal(AOCAppType.DocumentStorage | AOCAppType.IncapacityOfWorkAbsences, company.ActivatedAppsDetail);
            Assert.Equal(8, company.EauAbwicklung);
            using (var looc = new LoocRepository(Data.Path))
                Assert.Equal(1, looc.ReadAll().Single().SofortmeldungenAktiv);
            Assert.Contains("erfolgreich!", AllNotifications);

            Assert.True(Deliver(Generic("modules"), Encoding.UTF8.GetBytes("{\"configurationData\":{\"isDocumentStorageEmployerSelfServiceActive\":true}}")));
            company = Company();
            Assert.Equal(AOCAppType.PuzDocumentStorage, company.ActivatedAppsDetail);
            Assert.Equal(0, company.EauAbwicklung);

            Assert.True(Deliver(Generic("bankaccount_onboarded"), Zip("konto.protobuf", "\u0008\u0003")));
            Assert.Equal(MarketplaceAppType.OnlineBanking, Company().ActivatedApps);
        }

        [Fact]
        public void FullSyncResult_ImportResult_AndClearingOutMessage_BecomeNotifications()
        {
            var result = new FullSyncResult { OriginalMessageId = "sync-1", Result = DALTETEC.OneClick.HybridLohn.HybridLohn.SyncResult.SrError };
            Assert.True(Deliver(Generic("payroll_fullsync_result"), result.ToByteArray()));
            Assert.True(Deliver(Generic("payroll_lohn_import_result"), new byte[0]));
            var clearing = Generic(new DorrinexMessageDescription { MessageSubtype = "clearingOutmessages" }, "clearingOutmessages");
            const string ns = "http://www.telrovo.com/clearing/schnittstelle/XMLSchema";
            Assert.True(Deliver(clearing, Encoding.UTF8.GetBytes($"<Schnittstelle xmlns=\"{ns}\"><Kunde><Mandant><ID>m-1</ID><Mandantennummer>7</Mandantennummer><Arbeitnehmer>" +
                "<ArbeitnehmerID>an-1</ArbeitnehmerID><Arbeitnehmernummer>3</Arbeitnehmernummer><DSME><Status xmlns=\"\">10</Status><Datensatz xmlns=\"\">DSME-Satz</Datensatz>" +
                "<Zeitstempel xmlns=\"\">2026-04-01T08:00:00</Zeitstempel></DSME></Arbeitnehmer></Mandant></Kunde></Schnittstelle>")));

            var all = AllNotifications;
            Assert.Contains("FullSync: Fehlgeschlagen", all);
            Assert.Contains("Kauf von AN/AG-Service ist Erfolgreich!", all);
            Assert.Contains("DSME-Satz", all);
            Assert.Equal(3, Notifications.Length);
        }

        [Fact]
        public void UnparsableUserData_Fails_AnUnknownSubtypeIsOnlyLogged()
        {
            var broken = Generic("print");
            broken.UserDataXml = "<userdataxml><organizationid>keine-guid</organizationid></userdataxml>";
            Assert.False(Deliver(broken, new byte[0]));
            Assert.True(File.Exists(Path.Combine(Data.Path, "LMQ", QueueId + "_FailedIn", broken.MessageId + ".header")));

            Assert.True(Deliver(Generic("gibtsnicht"), new byte[0]));
            Assert.Contains("Undefinierter MessageSubType gibtsnicht", ReadShared(Path.Combine(Data.Path, "Log", "MessageErrorLog.log")));
            Assert.Empty(Notifications);
        }
    }
}
