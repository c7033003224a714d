using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    /// <summary>
    /// All members stay null when their key is absent; house number is a string and not parsed.
    /// </summary>
    public class Address
    {
        [JsonProperty("city")]
        public string City = null;

        [JsonProperty("countryNationalityId")]
        public CountryNationalityId CountryNationalityId = null;

        [JsonProperty("foreignPostalCode")]
        public string ForeignPostalCode = null;

        [JsonProperty("houseNumber")]
        public string HouseNumber = null;

        [JsonProperty("street")]
        public string Street = null;
    }
}
