/*
 * Data shape for one shop app record, read from or written to JSON with Newtonsoft.Json. Each
 * JsonProperty name equals its property name, so the JSON keys are exactly these names. The type
 * has no behaviour of its own.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    public class AocShopApp
    {
        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("ItemTemplateId")]
        public string ItemTemplateId { get; set; }

        [JsonProperty("ItemId")]
        public string ItemId { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("AppKey")]
        public string AppKey { get; set; }

        /// <summary>
        /// Properties typed object take whatever Json.NET produces for that key, such as a
        /// primitive, a token for nested JSON, or null. Callers must inspect or cast them.
        /// </summary>
        [JsonProperty("ConfiguratorKey")]
        public object ConfiguratorKey { get; set; }

        [JsonProperty("IsExternalApplication")]
        public bool IsExternalApplication { get; set; }

        [JsonProperty("PayInstrument")]
        public object PayInstrument { get; set; }

        [JsonProperty("PayPeriod")]
        public object PayPeriod { get; set; }

        [JsonProperty("PayDate")]
        public object PayDate { get; set; }

        [JsonProperty("PaymentBy")]
        public object PaymentBy { get; set; }

        [JsonProperty("Licensing")]
        public object Licensing { get; set; }

        [JsonProperty("UserPackage")]
        public object UserPackage { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }

        [JsonProperty("ConfigurationXml")]
        public string ConfigurationXml { get; set; }

        [JsonProperty("Culture")]
        public string Culture { get; set; }
    }
}
