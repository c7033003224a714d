using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Dorrinex.Service.MessageGateway.Contract;
using Google.Protobuf;
using ProtoBuf;
using Xunit;
using ClientConfiguration = DALTETEC.OneClick.Contracts.LMG.ClientConfiguration;
using L4N = Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger;

namespace Daltetec.Lohn.Tests.Handlers
{
    /// <summary>The handler jobs through the MEF-composed handlers of the gateway host stand-in, on a fresh data folder.</summary>
    public sealed class HandlerJobTests : HandlerTestBase
    {
        [Fact]
        public void DataPath_ComesFromTheClientConfiguration_OrTheHandlerIni()
        {
            Assert.Equal(Data.Path, LmgHandlerHelper.GetLohnDataPath(QueueId));
            Assert.Throws<DirectoryNotFoundException>(() => LmgHandlerHelper.GetLohnDataPath(Guid.NewGuid()));

            File.WriteAllText(Data.File(LmgHandlerIni.LmgHandlerIniName), "[Allgemein]\r\nLohnDataPath=/srv/lohn-anderswo\r\n");
            Assert.Equal("/srv/lohn-anderswo", LmgHandlerHelper.GetLohnDataPath(QueueId));
        }

        [Fact]
        public void Ping_StoresTheTestMessageState_AndActivatesTheGateway()
        {
            var sent = Guid.NewGuid().ToString();
            LmgHandlerHelper.SetTestMessageState(new TestMessageResultEntity { MessageId = sent, IsLmgTestMessage = true }, Data.Path, LmgCommunitionStates.Sent);
            var localData = Directory.CreateDirectory(Path.Combine(Data.Path, "LMQ", "LocalData")).FullName;
            var current = new ClientConfiguration { Url = "https://gateway.example", QueueId = QueueId.ToString(), ActivationKey = "schluessel" };
            GenericXmlSerializer.Serialize(new LocalGatewayDataSet { ClientConfiguration = current }, Path.Combine(localData, "LocalGatewayDataset.xml"));
            LmgHandlerHelper.AddLmgClientConfig(Data.Path, new LmgClientConfiguration
                { Url = current.Url, OrgId = QueueId.ToString(), LocalGatewayDataSet = new LocalGatewayDataSet { ClientConfiguration = new ClientConfiguration() } });

            var ping = Message("Ping");
            ping.OriginalMessageId = sent;
            Handle(ping, new byte[0]);

            var state = GenericXmlSerializer.DeserializeByDataContract<TestMessageResultEntity>(Path.Combine(Data.Path, "LastLmgTestMessage.xml"));
            Assert.Equal(LmgCommunitionStates.Success, state.LmgCommunitionState);
            var gateway = GenericXmlSerializer.Deserialize<List<LmgClientConfiguration>>(Path.Combine(localData, "LocalGatewayDatasets.xml")).Single();
            Assert.True(gateway.LmgActivationSuccessful);
            Assert.Equal("schluessel", gateway.LocalGatewayDataSet.ClientConfiguration.ActivationKey);

            var fromAkte = new LmgMessageContext(Message("Ping"), new byte[0],
                new DaltetecMessageQueueProperty { LohnDataDir = Data.Path, MessageQueueProperties = Queue }, LmgMessageSourceTypes.MessageFromAkteLmg);
            Assert.Equal(LmgMessageProcessor.MessageProcessingMethod.Delete, LmgMessageProcessor.IsMessageKnownInDaltetecLohn(fromAkte, Data.Path));
        }

        private LegacyLoocRecord Looc()
        {
            using (var looc = new LoocRepository(Data.Path))
                return looc.ReadAll().Single();
        }

        private void CreateLooc()
        {
            using (var looc = new LoocRepository(Data.Path))
            {
                Assert.Equal(MistCodes.Ok, looc.CreateNewOrFlatten());
                Assert.Equal(MistCodes.Ok, looc.Create(new LegacyLoocRecord { LfdNummer = 1 }));
            }
        }

        private static byte[] Protobuf<T>(T message)
        {
            var content = new MemoryStream();
            Serializer.Serialize(content, message);
            return content.ToArray();
        }

        private static byte[] LicenceChange(bool enabled)
        {
            var change = new LicensesChangeEvent { Succeeded = true };
            change.Licenses.Add(new License { LicenseId = 1200, Enabled = enabled });
            return Protobuf(change);
        }

        [Fact]
        public void LicenceChange_SetsTheOnlineFlag_WithANotification_AndTheStateEventIsLogged()
        {
            CreateLooc();
            Handle(Message("sdn.directory.licenses.changeevent"), LicenceChange(true));
            Assert.Equal(1, Looc().OcLLohnOnLineAktiv);
            Handle(Message("sdn.directory.licenses.changeevent"), LicenceChange(false));
            Assert.Equal(2, Looc().OcLLohnOnLineAktiv);
            Assert.Equal(2, Notifications.Length);

            var state = new LicensesStateEvent();
            state.Licenses.Add(new License { LicenseId = 1100, Enabled = true });
            Handle(Message("sdn.directory.licenses.stateevent"), Protobuf(state));
            Assert.Contains("LicensesStateEvent", ReadShared(Path.Combine(Data.Path, "Log", "Dokumentenstack.log")));
        }

        [Fact]
        public void CpmSyncRequest_SetsTheFullSyncFields_AndRemovesTheSchedulersStateFile()
        {
            CreateLooc();
            var stateFile = Path.Combine(Directory.CreateDirectory(Data.File("Scheduler")).FullName, "Cpm2FullSyncState.xml");
            File.WriteAllText(stateFile, "<state/>");
            Guid organisation = Guid.NewGuid(), tenant = Guid.NewGuid();
            var request = new eldetec.cpm.api.proto3.requests.FullSyncRequest { Header = new eldetec.cpm.api.proto3.Header
                { OrganizationId = new eldetec.cpm.api.proto3.UUID { Value = organisation.ToString() }, TenantId = new eldetec.cpm.api.proto3.UUID { Value = tenant.ToString() } } };
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var entry = archive.CreateEntry("request.protobuf").Open())
                request.WriteTo(entry);

            Handle(Message("CpmSyncRequest"), zip.ToArray());

            var looc = Looc();
            Assert.Equal(2, looc.OcCpm2FullSync);
            Assert.Equal(organisation, looc.Cpm2OrgId);
            Assert.Equal(tenant, looc.TenantId);
            Assert.False(File.Exists(stateFile));
            Assert.Single(Notifications);
        }

        /// <summary>A document stack as the gateway sends it: 4 header bytes, then the gzipped DataSet.</summary>
        private static byte[] DocumentStack(string title)
        {
            var dataSet = new DataSet();
            dataSet.Tables.Add("Table").Columns.AddRange(new[] { new DataColumn("Title"), new DataColumn("DocumentType"), new DataColumn("I_Organization") });
            dataSet.Tables["Table"].Rows.Add(title, "1", "org-1");
            dataSet.Tables.Add("Table1").Columns.AddRange(new[] { new DataColumn("Filename"), new DataColumn("Stream", typeof(byte[])) });
            dataSet.Tables["Table1"].Rows.Add("lohn.pdf", new byte[] { 1, 2, 3 });
            var content = new MemoryStream();
            content.Write(new byte[4], 0, 4);
            using (var gzip = new GZipStream(content, CompressionMode.Compress, true))
                new XmlSerializer(typeof(DataSet)).Serialize(gzip, dataSet);
            return content.ToArray();
        }

        [Fact]
        public void DocumentStack_BothRoutesStoreTheDocuments_AnotherTitleIsNotStored()
        {
            var asBytes = Message("documentstack");
            Handle(asBytes, DocumentStack("Lohn/Gehalt"));
            var asFile = Message("documentstack");
            File.WriteAllBytes(Data.File("stack.content"), DocumentStack("Lohn/Gehalt"));
            Gateway.FindFileHandler("documentstack").HandleMessage(Queue, asFile, Data.File("stack.content"));
            var other = Message("documentstack");
            Handle(other, DocumentStack("Rechnungen"));

            foreach (var message in new[] { asBytes, asFile })
            {
                var dir = Path.Combine(Data.Path, "Documentstack", "org-1", message.MessageId);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(dir, "lohn.pdf")));
                foreach (var extension in new[] { ".content", ".header", ".xml" })
                    Assert.True(File.Exists(Path.Combine(dir, message.MessageId + extension)), extension);
            }
            Assert.False(Directory.Exists(Path.Combine(Data.Path, "Documentstack", "org-1", other.MessageId)));
            Assert.Equal(2, Notifications.Length);
        }

        [Fact]
        public void DeletedAndUnknownTypes_AreLoggedAndRemoved()
        {
            Assert.True(Deliver(Message("CpmVersionChangeRequest"), new byte[0]));
            Assert.True(Deliver(Message("MailExchange"), new byte[0]));

            Assert.Empty(Directory.GetFiles(Path.Combine(Data.Path, "LMQ", QueueId + "_In")));
            Assert.Contains("CpmVersionChangeRequest ist nicht für OnPremise", HandlerLog);
            Assert.Contains("Unbekannter Message-Typ: \"MailExchange\"", HandlerLog);
        }

        [Fact]
        public void FailingMessages_AreLogged_AndStayInFailedIn()
        {
            var failedIn = Directory.CreateDirectory(Path.Combine(Data.Path, "LMQ", QueueId + "_FailedIn")).FullName;
            var broken = Message("sdn.directory.licenses.changeevent");
            File.WriteAllText(Path.Combine(failedIn, broken.MessageId + ".header"), "frueherer Versuch");

            Assert.False(Deliver(broken, new byte[] { 0xFF, 0xFF, 0xFF }));
            Assert.Contains(broken.MessageId, File.ReadAllText(Path.Combine(failedIn, broken.MessageId + ".header")));
            Assert.Contains($"id: {broken.MessageId} wurde nicht korrekt verarbeitet", HandlerLog);
            Assert.False(Deliver(Message("documentstack"), new byte[0]));

            File.WriteAllText(Data.File(LmgHandlerIni.LmgHandlerIniName), "[Allgemein]\r\nLohnDataPath=" + Data.File("fehlt") + "\r\n");
            var unreachable = Message("documentstack");
            Assert.False(Deliver(unreachable, new byte[0]));
            Assert.Contains("DirectoryNotFoundException", File.ReadAllText(Path.Combine(failedIn, unreachable.MessageId + ".log")));
        }

        [Fact]
        public void PipeLogger_SendsTheHandlersLinesToThePipeLogServer()
        {
            File.WriteAllText(Data.File(DaltetecLohnIni.DaltetecLohnIniName), "[LMG]\r\nPIPELOGGER_AKTIV=1\r\n");
            L4N.InitLogger(Data.Path);
            LoggingInitializer.Initialize(L4N.GetLog4NetLogger(LogFileTypes.LmgPipeLoggerService));
            try
            {
                Handle(Message("CpmVersionChangeRequest"), new byte[0]); // starts the pipe writer, which connects in the background
                for (var i = 0; i < 600 && !NamedLogStreamWriter.Instance.IsConnected(); i++)
                    Thread.Sleep(100);
                Handle(Message("CpmVersionChangeRequest"), new byte[0]);
                var serverLog = Path.Combine(Data.Path, "Log", "LmgService.log");
                for (var i = 0; i < 100 && !(File.Exists(serverLog) && ReadShared(serverLog).Contains("OnPremise")); i++)
                    Thread.Sleep(100);
                Assert.Contains("Die CpmVersionChangeRequest ist nicht für OnPremise", ReadShared(serverLog));
            }
            finally
            {
                LoggingInitializer.ShutdownLmg();
                LoggingInitializer.Shutdown();
            }
        }
    }
}
