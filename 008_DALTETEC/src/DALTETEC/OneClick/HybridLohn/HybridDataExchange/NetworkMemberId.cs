using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    /// <summary>
    /// Only a string wrapper; nothing here enforces the twelve-character layout.
    /// </summary>
    public class NetworkMemberId
    {
        /// <summary>
        /// 12-digit alphanumeric character string, where the first six digits contain the employer number according to § 75 SGB IV and the second six digits contain the internal company number.
        /// </summary>
        [JsonProperty("value")]
        public string Value = null;
    }
}
