/*
 * Social insurance section of the employee record: status and key strings, many bool flags and
 * several nested amount objects. Bool flags read as false whenever their key is missing, so an
 * absent flag cannot be told apart from an explicit false; nested objects and strings stay null
 * instead.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class SocialInsuranceData
    {
        
        [JsonProperty("continuedRemuneration")]
        public string ContinuedRemuneration;
        
        /// <summary>
        /// Nested object with one string code for each of four insurance branches.
        /// </summary>
        [JsonProperty("contributionGroupKey")]
        public ContributionGroupKey ContributionGroupKey;
        
        [JsonProperty("contributionMethodU1U2")]
        public string ContributionMethodU1U2;
        
        [JsonProperty("contributionToPrivateHealthInsurance")]
        public ContributionToPrivateHealthInsurance ContributionToPrivateHealthInsurance;
        
        [JsonProperty("evidenceOfParenthood")]
        public bool EvidenceOfParenthood;
        
        [JsonProperty("exemptedFromInsolvencyContribution")]
        public bool ExemptedFromInsolvencyContribution;
        
        [JsonProperty("exemptedFromUnemploymentInsurance")]
        public bool ExemptedFromUnemploymentInsurance;
        
        /// <summary>
        /// ReceivedPaymentData declares no members, so beyond this flag nothing of the received
        /// payment object is kept.
        /// </summary>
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
        
        /// <summary>
        /// The monthly contribution objects carry only preDecimal strings.
        /// </summary>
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
        
        [JsonProperty("receivedPaymentData")]
        public ReceivedPaymentData ReceivedPaymentData;
        
        /// <summary>
        /// The SickPayInsurance flag and the SickPayInsuranceAmount object are read independently;
        /// nothing here ties the amount to the flag.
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
