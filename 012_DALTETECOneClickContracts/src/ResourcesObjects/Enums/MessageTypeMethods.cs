/*
 * Converts MessageType values to and from strings. GetStringOf names two members and returns
 * "Undefined" for any other. GetValidTypeOf maps two lowercase keys explicitly and hands every
 * other string to Enum.Parse.
 */
namespace DALTETEC.OneClick.Contracts.ResourcesObjects.Enums
{
    public static class MessageTypeMethods
    {
        public static string GetStringOf(this MessageType messageType)
        {
            return messageType switch
            {
                MessageType.Generic => "Generic",
                MessageType.MarketPlaceResponse => "MarketPlaceResponse",
                _ => "Undefined"
            };
        }

        /// <summary>
        /// Enum.Parse here is case-sensitive and throws ArgumentException for an unknown name and
        /// ArgumentNullException for null.
        /// </summary>
        public static MessageType GetValidTypeOf(string messageTypeAsString)
        {
            return messageTypeAsString switch
            {
                "generic" => MessageType.Generic,
                "rueck_printfaktura" => MessageType.Rueck_PrintFaktura,
                _ => (MessageType)System.Enum.Parse(typeof(MessageType), messageTypeAsString),
            };
        }
    }
}
