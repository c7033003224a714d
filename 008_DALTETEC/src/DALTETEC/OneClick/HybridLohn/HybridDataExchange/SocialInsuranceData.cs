/*
 * Holds the social insurance section of the employee JSON: status codes, the health insurer
 * number, contribution group keys, contribution amounts and a run of yes/no flags. Strings and
 * nested objects start null while each bool starts false, so a flag the JSON omits cannot be told
 * apart from an explicit false. The amount objects carry only a string integer part, except
 * ContributionToPrivateHealthInsurance, which also has a nullable int fraction.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class SocialInsuranceData
    {
        [JsonProperty("continuedRemuneration")]
        public string ContinuedRemuneration = null;

        /// <summary>
        /// Holds four string codes, one per insurance branch; the whole object is null when the
        /// JSON omits the key.
        /// </summary>
        [JsonProperty("contributionGroupKey")]
        public ContributionGroupKey ContributionGroupKey = null;

        [JsonProperty("contributionMethodU1U2")]
        public string ContributionMethodU1U2 = null;

        [JsonProperty("contributionToPrivateHealthInsurance")]
        public ContributionToPrivateHealthInsurance ContributionToPrivateHealthInsurance = null;

        [JsonProperty("evidenceOfParenthood")]
        public bool EvidenceOfParenthood = false;

        [JsonProperty("exemptedFromInsolvencyContribution")]
        public bool ExemptedFromInsolvencyContribution = false;

        [JsonProperty("exemptedFromUnemploymentInsurance")]
        public bool ExemptedFromUnemploymentInsurance = false;

        /// <summary>
        /// ReceivedPaymentData below declares no members, so this flag is the only received-payment
        /// information read from the JSON.
        /// </summary>
        [JsonProperty("hasReceivedPayment")]
        public bool HasReceivedPayment = false;

        [JsonProperty("healthInsuranceCompanyNumber")]
        public string HealthInsuranceCompanyNumber = null;

        [JsonProperty("healthInsurancePaidByEmployee")]
        public bool HealthInsurancePaidByEmployee = false;

        [JsonProperty("isLkkOrSvlfg")]
        public bool IsLkkOrSvlfg = false;

        [JsonProperty("isSubsidy")]
        public bool IsSubsidy = false;

        [JsonProperty("monthlyContributionToHealthInsurance")]
        public MonthlyContributionToHealthInsurance MonthlyContributionToHealthInsurance = null;

        [JsonProperty("monthlyContributionToNursingInsurance")]
        public MonthlyContributionToNursingInsurance MonthlyContributionToNursingInsurance = null;

        [JsonProperty("payInTransitionZone")]
        public bool PayInTransitionZone = false;

        [JsonProperty("pensionInsuranceStatus")]
        public string PensionInsuranceStatus = null;

        [JsonProperty("personGroupKey")]
        public string PersonGroupKey = null;

        [JsonProperty("receivedPaymentData")]
        public ReceivedPaymentData ReceivedPaymentData = null;

        /// <summary>
        /// Flags sick pay insurance; the amount is kept separately in SickPayInsuranceAmount as a
        /// string integer part.
        /// </summary>
        [JsonProperty("sickPayInsurance")]
        public bool SickPayInsurance = false;

        [JsonProperty("sickPayInsuranceAmount")]
        public SickPayInsuranceAmount SickPayInsuranceAmount = null;

        [JsonProperty("socialInsuranceStatus")]
        public string SocialInsuranceStatus = null;

        [JsonProperty("socialSecurityNumberNotKnown")]
        public bool SocialSecurityNumberNotKnown = false;

        [JsonProperty("typeOfHealthInsurance")]
        public string TypeOfHealthInsurance = null;
    }
}
