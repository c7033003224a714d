/*
 * Member-less target for receivedPaymentData; nested properties are ignored by default.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ReceivedPaymentData
    {
    }
}
