using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Tests.Handlers;
using Xunit;

namespace Daltetec.Lohn.Tests.InboundTypes
{
    /// <summary>Print-service protocol, invoices, communication events, document uploads and the protocols nothing handles.</summary>
    public sealed class OtherProtocolTests : HandlerTestBase
    {
        private static byte[] Zip(string name, string text)
        {
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var entry = new StreamWriter(archive.CreateEntry(name).Open()))
                entry.Write(text);
            return zip.ToArray();
        }

        [Fact]
        public void RueckPrintFaktura_WritesTheMonthsProtocol_AnUnknownOrganisationFails()
        {
            var organisation = Guid.NewGuid();
            using (var lofi = new LofiRepository(Data.Path))
            {
                Assert.Equal(MistCodes.Ok, lofi.CreateNewOrFlatten());
                Assert.Equal(MistCodes.Ok, lofi.Create(new LegacyFirma { Firmennummer = 7, OrganizationId = organisation }));
            }
            var message = Message("rueck_printfaktura");
            message.OrganizationId = organisation.ToString();
            message.CreationDate = new DateTime(2026, 3, 10);
            Assert.True(Deliver(message, Encoding.UTF8.GetBytes("<Protokoll/>")));
            Assert.Equal("<Protokoll/>", File.ReadAllText(Path.Combine(Data.Path, "OneClick", "Druckservice", "00007", "Protokoll", "2026-03.xml")));

            message = Message("rueck_printfaktura");
            message.OrganizationId = Guid.NewGuid().ToString();
            Assert.False(Deliver(message, Encoding.UTF8.GetBytes("<Protokoll/>")));
            Assert.Contains("konnte nicht gefunden werden", HandlerLog);
        }

        [Fact]
        public void InvoiceDetail_UnpacksTheZipIntoTheFakturaFolder()
        {
            var message = Message("InvoiceDetail");
            message.CreationDate = new DateTime(2026, 3, 10);
            Assert.True(Deliver(message, Zip("rechnung.txt", "Rechnung 1")));
            Assert.Equal("Rechnung 1", File.ReadAllText(Path.Combine(Data.Path, "OneClick", "Faktura", "2026-03-10_" + message.MessageId, "rechnung.txt")));
        }

        private static byte[] Event(Guid author, string authorType) => Zip("event.xml",
            $"<CommunicationEvent><EventDate>2026-03-10T08:00:00</EventDate><TopicId>thema-1</TopicId><AuthorId>{author}</AuthorId><AuthorType>{authorType}</AuthorType></CommunicationEvent>");

        [Fact]
        public void CommunicationEvent_OfAPostmasterOrPortalUser_BecomesANotificationWithTheOrganisationFromLoxy()
        {
            Guid postmaster = Guid.NewGuid(), portalUser = Guid.NewGuid(), organisation = Guid.NewGuid();
            using (var loxy = new Loxyrepository(Data.Path))
            {
                Assert.Equal(MistCodes.Ok, loxy.CreateNewOrFlatten());
                Assert.Equal(MistCodes.Ok, loxy.Create(new LegacyLoxyRecord { Datei = 502, Schluessel1 = 7, ADS_GUID = organisation }));
                Assert.Equal(MistCodes.Ok, loxy.Create(new LegacyLoxyRecord { Datei = 547, Schluessel1 = 7, Schluessel2 = 1, ADS_GUID = postmaster }));
                Assert.Equal(MistCodes.Ok, loxy.Create(new LegacyLoxyRecord { Datei = 547, Schluessel1 = 7, Schluessel2 = 2, ADS_GUID = portalUser }));
            }

            Assert.True(Deliver(Message("CommunicationEvent"), Event(postmaster, "ClientPostmaster")));
            Assert.True(Deliver(Message("CommunicationEvent"), Event(portalUser, "PortalUser")));
            Assert.True(Deliver(Message("CommunicationEvent"), Event(postmaster, "Clerk")));

            Assert.Equal(2, Notifications.Length);
            Assert.All(Notifications, n => Assert.Contains(organisation.ToString(), File.ReadAllText(n)));
        }

        [Fact]
        public void DocumentUpload_LabelledLohnUndGehalt_BecomesANotification()
        {
            Assert.True(Deliver(Message("out document uploads"), Encoding.UTF8.GetBytes("{\"Label\":\"Lohn & Gehalt\",\"CreatedByOrganizationId\":\"org-7\",\"CreatedByMemberId\":\"m-1\"}")));
            Assert.True(Deliver(Message("out document uploads"), Encoding.UTF8.GetBytes("{\"Label\":\"Rechnungen\",\"CreatedByOrganizationId\":\"org-7\"}")));
            Assert.Contains("org-7", File.ReadAllText(Notifications.Single()));
        }

        [Fact]
        public void OtherExportedProtocols_ReachTheProcessor_AndEndAsItAnswersTheirType()
        {
            foreach (var protocol in new[] { "BuyerInvoicing", "Buyer Billing Configurator", "MailExchange", "PayrollCreatedInstantMessageCommand" })
            {
                Assert.True(Deliver(Message(protocol), new byte[0]), protocol);
                Assert.Contains($"Unbekannter Message-Typ: \"{protocol}\"", HandlerLog);
            }
            Assert.False(Deliver(Message("PayrollData"), new byte[0])); // a generic message without user data
            Assert.Contains("Message-Typ: GenericResponse", HandlerLog);
            Assert.Empty(Directory.GetFiles(Path.Combine(Data.Path, "LMQ", QueueId + "_In")));
        }
    }
}
