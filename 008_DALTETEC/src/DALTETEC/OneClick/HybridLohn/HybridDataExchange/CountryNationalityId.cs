using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    /// <summary>
    /// The German country key according to the specification of the Federal Statistical Office (see https://www.destatis.de/DE/Themen/Laender-Regionen/Regionales/Gemeindeverzeichnis/_inhalt.html). 11000000 is Germany.
    /// </summary>
    public class CountryNationalityId
    {
        /// <summary>
        /// Zwei Buchstaben according to ISO 3166.
        /// </summary>
        [JsonProperty("index")]
        public string Index = null;

        /// <summary>
        /// A number with a length of 1 to 9.
        /// </summary>
        [JsonProperty("key")]
        public string Key = null;
    }
}
