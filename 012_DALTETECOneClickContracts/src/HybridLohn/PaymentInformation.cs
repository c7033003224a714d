/*
 * Bank payment details: bic, iban and payment method, all plain strings with no checks here.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class PaymentInformation
    {
        [JsonProperty("bic")]
        public string Bic;

        [JsonProperty("iban")]
        public string Iban;

        [JsonProperty("paymentMethod")]
        public string PaymentMethod;
    }
}
