/*
 * Holds bank details for payment as BIC, IBAN and payment method strings, each left null if
 * absent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class PaymentInformation
    {
        [JsonProperty("bic")]
        public string Bic = null;

        [JsonProperty("iban")]
        public string Iban = null;

        [JsonProperty("paymentMethod")]
        public string PaymentMethod = null;
    }
}
