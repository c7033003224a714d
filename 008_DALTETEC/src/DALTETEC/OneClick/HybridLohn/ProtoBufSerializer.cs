/*
 * Extension methods that parse a whole stream into a protobuf message: a full sync result, a full
 * sync request, or a client create-or-update command.
 */
using System.IO;

namespace DALTETEC.OneClick.HybridLohn
{
    public static class ProtoBufSerializer
    {
        public static HybridLohn.FullSyncResult GetResult(this Stream stream)
        {
            return HybridLohn.FullSyncResult.Parser.ParseFrom(stream);
        }

        public static eldetec.cpm.api.proto3.requests.FullSyncRequest GetFullSyncRequest(this Stream stream)
        {
            return eldetec.cpm.api.proto3.requests.FullSyncRequest.Parser.ParseFrom(stream);
        }

        /// <summary>
        /// Parses a CreateOrUpdateClientCommand, not a FullSyncRequest.
        /// </summary>
        public static eldetec.cpm.api.proto3.CreateOrUpdateClientCommand GetFullSyncRequest1(this Stream stream)
        {
            return eldetec.cpm.api.proto3.CreateOrUpdateClientCommand.Parser.ParseFrom(stream);
        }
    }
}
