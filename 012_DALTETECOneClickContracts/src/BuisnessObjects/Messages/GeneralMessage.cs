/*
 * Message whose module type is fixed to AdsModuleType.None, with the message type chosen by the
 * caller.
 */
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects.Messages
{
    public class GeneralMessage : OneClickMessage
    {
        public GeneralMessage(MessageType msgType)
            : base(msgType, AdsModuleType.None)
        { }
    }
}
