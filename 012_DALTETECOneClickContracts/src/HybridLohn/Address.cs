/*
 * Address model: city, street, house number and foreign postal code strings plus a nested
 * countryNationalityId object; absent keys stay null.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    using Newtonsoft.Json;
    
    
    public class Address
    {
        
        [JsonProperty("city")]
        public string City;
        
        [JsonProperty("countryNationalityId")]
        public CountryNationalityId CountryNationalityId;
        
        [JsonProperty("foreignPostalCode")]
        public string ForeignPostalCode;
        
        [JsonProperty("houseNumber")]
        public string HouseNumber;
        
        [JsonProperty("street")]
        public string Street;
    }
}
