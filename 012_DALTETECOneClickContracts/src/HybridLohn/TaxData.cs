/*
 * Tax section of the employee record: church memberships, tax class and tax id as strings, a
 * flat-rate flag, and nested allowance and factor objects.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class TaxData
    {
        /// <summary>
        /// AnnualAllowance, MonthlyAllowance and DesiredAnnualTaxFreeAmount are empty, so their
        /// JSON contents are dropped.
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
        /// Holds only an optional afterDecimal int.
        /// </summary>
        [JsonProperty("taxFactor")]
        public TaxFactor TaxFactor;

        [JsonProperty("taxId")]
        public string TaxId;
    }
}
