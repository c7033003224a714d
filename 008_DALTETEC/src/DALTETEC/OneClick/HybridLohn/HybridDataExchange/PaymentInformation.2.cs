/*
 * Payment data: BIC, IBAN and payment method, each a plain string with no format check in this
 * type.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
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
