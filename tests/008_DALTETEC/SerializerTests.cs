using System;
using System.IO;
using DALTETEC.OneClick.HybridLohn;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using eldetec.cpm.api.proto3;
using eldetec.cpm.api.proto3.requests;
using Google.Protobuf;
using Xunit;

namespace Daltetec.Lohn.Tests.HybridLohn
{
    public class ProtoBufSerializerTests
    {
        [Fact]
        public void ReadsResultRequestAndClientCommandFromStreams()
        {
            var result = new FullSyncResult { OriginalMessageId = Guid.NewGuid().ToString(), Result = SyncResult.SrError, ErrorText = "Mandant fehlt" };
            Assert.Equal(result, new MemoryStream(result.ToByteArray()).GetResult());

            var header = new Header
            {
                OrganizationId = new eldetec.cpm.api.proto3.UUID { Value = Guid.NewGuid().ToString() },
                TenantId = new eldetec.cpm.api.proto3.UUID { Value = Guid.NewGuid().ToString() },
                Params = { { "mode", "full" } }
            };
            var request = new FullSyncRequest { Header = header };
            Assert.Equal(header.OrganizationId.Value, new MemoryStream(request.ToByteArray()).GetFullSyncRequest().Header.OrganizationId.Value);

            var command = new CreateOrUpdateClientCommand { Header = header, Client = new Client() };
            Assert.Equal(command, new MemoryStream(command.ToByteArray()).GetFullSyncRequest1());
        }
    }
}
