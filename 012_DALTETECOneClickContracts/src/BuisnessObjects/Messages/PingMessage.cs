/*
 * Message with type Ping and no module; it adds no members of its own.
 */
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects.Messages
{
    public class PingMessage : OneClickMessage
    {
        public PingMessage() : base(MessageType.Ping, AdsModuleType.None)
        { }
    }
}
