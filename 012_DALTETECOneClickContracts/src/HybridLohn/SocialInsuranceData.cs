/*
 * Social insurance section of the employee record: status strings, an insurance company number,
 * contribution group codes, flags and nested amount objects. Newtonsoft fills each one from the
 * JSON key named in its JsonProperty. Each bool defaults to false, and each string or nested
 * object to null, when its key is missing. A false flag can therefore mean either sent as false or
 * not sent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class SocialInsuranceData
    {
        [JsonProperty("continuedRemuneration")]
        public string ContinuedRemuneration;

        /// <summary>
        /// Holds four separate codes, for health, long-term care, pension and unemployment
        /// insurance.
        /// </summary>
        [JsonProperty("contributionGroupKey")]
        public ContributionGroupKey ContributionGroupKey;

        [JsonProperty("contributionMethodU1U2")]
        public string ContributionMethodU1U2;

        /// <summary>
        /// Unlike the monthly contribution types, this one also has a nullable afterDecimal.
        /// </summary>
        [JsonProperty("contributionToPrivateHealthInsurance")]
        public ContributionToPrivateHealthInsurance ContributionToPrivateHealthInsurance;

        [JsonProperty("evidenceOfParenthood")]
        public bool EvidenceOfParenthood;

        [JsonProperty("exemptedFromInsolvencyContribution")]
        public bool ExemptedFromInsolvencyContribution;

        [JsonProperty("exemptedFromUnemploymentInsurance")]
        public bool ExemptedFromUnemploymentInsurance;

        [JsonProperty("hasReceivedPayment")]
        public bool HasReceivedPayment;

        [JsonProperty("healthInsuranceCompanyNumber")]
        public string HealthInsuranceCompanyNumber;

        [JsonProperty("healthInsurancePaidByEmployee")]
        public bool HealthInsurancePaidByEmployee;

        [JsonProperty("isLkkOrSvlfg")]
        public bool IsLkkOrSvlfg;

        [JsonProperty("isSubsidy")]
        public bool IsSubsidy;

        [JsonProperty("monthlyContributionToHealthInsurance")]
        public MonthlyContributionToHealthInsurance MonthlyContributionToHealthInsurance;

        [JsonProperty("monthlyContributionToNursingInsurance")]
        public MonthlyContributionToNursingInsurance MonthlyContributionToNursingInsurance;

        [JsonProperty("payInTransitionZone")]
        public bool PayInTransitionZone;

        [JsonProperty("pensionInsuranceStatus")]
        public string PensionInsuranceStatus;

        [JsonProperty("personGroupKey")]
        public string PersonGroupKey;

        /// <summary>
        /// An empty type, so only its presence as an object is kept and its contents are dropped.
        /// </summary>
        [JsonProperty("receivedPaymentData")]
        public ReceivedPaymentData ReceivedPaymentData;

        /// <summary>
        /// The amount sits separately in SickPayInsuranceAmount; no code here ties the flag and the
        /// amount together.
        /// </summary>
        [JsonProperty("sickPayInsurance")]
        public bool SickPayInsurance;

        [JsonProperty("sickPayInsuranceAmount")]
        public SickPayInsuranceAmount SickPayInsuranceAmount;

        [JsonProperty("socialInsuranceStatus")]
        public string SocialInsuranceStatus;

        [JsonProperty("socialSecurityNumberNotKnown")]
        public bool SocialSecurityNumberNotKnown;

        [JsonProperty("typeOfHealthInsurance")]
        public string TypeOfHealthInsurance;
    }
}
