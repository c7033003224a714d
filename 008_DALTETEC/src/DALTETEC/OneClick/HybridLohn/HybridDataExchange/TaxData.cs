/*
 * Holds the tax section of the employee JSON: tax class, tax id, church membership for the
 * employee and spouse, child benefit, tax factor, allowances and a flat-rate flag.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class TaxData
    {
        /// <summary>
        /// AnnualAllowance, MonthlyAllowance and DesiredAnnualTaxFreeAmount declare no members, so
        /// they arrive as empty objects whatever the JSON holds under them.
        /// </summary>
        [JsonProperty("annualAllowance")]
        public AnnualAllowance AnnualAllowance = null;

        [JsonProperty("childBenefit")]
        public ChildBenefit ChildBenefit = null;

        [JsonProperty("churchMembership")]
        public string ChurchMembership = null;

        [JsonProperty("churchMembershipSpouse")]
        public string ChurchMembershipSpouse = null;

        [JsonProperty("desiredAnnualTaxFreeAmount")]
        public DesiredAnnualTaxFreeAmount DesiredAnnualTaxFreeAmount = null;

        [JsonProperty("monthlyAllowance")]
        public MonthlyAllowance MonthlyAllowance = null;

        [JsonProperty("rollOfFlatRateTax")]
        public bool RollOfFlatRateTax = false;

        [JsonProperty("taxClass")]
        public string TaxClass = null;

        /// <summary>
        /// TaxFactor holds only a nullable int after-decimal part and has no integer-part field.
        /// </summary>
        [JsonProperty("taxFactor")]
        public TaxFactor TaxFactor = null;

        [JsonProperty("taxId")]
        public string TaxId = null;
    }
}
