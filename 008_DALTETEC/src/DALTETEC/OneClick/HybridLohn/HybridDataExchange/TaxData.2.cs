/*
 * Tax section: tax class, tax id and church membership strings, one flag, and nested allowance,
 * benefit and factor objects.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class TaxData
    {        
        /// <summary>
        /// AnnualAllowance, DesiredAnnualTaxFreeAmount and MonthlyAllowance declare no members, so
        /// those keys bind to empty objects.
        /// </summary>
        [JsonProperty("annualAllowance")]
        public AnnualAllowance AnnualAllowance;
        
        [JsonProperty("childBenefit")]
        public ChildBenefit ChildBenefit;
        
        [JsonProperty("churchMembership")]
        public string ChurchMembership;
        
        [JsonProperty("churchMembershipSpouse")]
        public string ChurchMembershipSpouse;
        
        [JsonProperty("desiredAnnualTaxFreeAmount")]
        public DesiredAnnualTaxFreeAmount DesiredAnnualTaxFreeAmount;
        
        [JsonProperty("monthlyAllowance")]
        public MonthlyAllowance MonthlyAllowance;
        
        [JsonProperty("rollOfFlatRateTax")]
        public bool RollOfFlatRateTax;
        
        [JsonProperty("taxClass")]
        public string TaxClass;
        
        /// <summary>
        /// TaxFactor reads only a nullable int afterDecimal.
        /// </summary>
        [JsonProperty("taxFactor")]
        public TaxFactor TaxFactor;
        
        [JsonProperty("taxId")]
        public string TaxId;
    }
}
