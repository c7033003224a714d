/*
 * Serves as the root JSON object for one employee's master data, with Json.NET mapping each named
 * property onto a field. The nested sections (address, basic data, contract, social insurance,
 * tax, vacation, working time and others) are the classes defined alongside. Every field starts
 * null, so any section missing from the JSON stays null, and callers must check for null before
 * reading into it. HybridLohnChange carries this object as its data next to an id, a version and a
 * new flag.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    /// <summary>
    /// This type describes the models that allow personnel data to be exchanged between SAP Success Factors and DALTETEC Lohn.
    /// </summary>
    public class EmployeeMasterData
    {
        [JsonProperty("accidentInsuranceData")]
        public AccidentInsuranceData AccidentInsuranceData = null;

        [JsonProperty("address")]
        public Address Address = null;

        [JsonProperty("basicData")]
        public BasicData BasicData = null;

        [JsonProperty("communicationItems")]
        public System.Collections.Generic.List<CommunicationItem> CommunicationItems = null;

        /// <summary>
        /// An employee can have several agreements, each with its own validity start and cost
        /// assignment.
        /// </summary>
        [JsonProperty("compensationAgreements")]
        public System.Collections.Generic.List<CompensationAgreement> CompensationAgreements = null;

        [JsonProperty("contractData")]
        public ContractData ContractData = null;

        /// <summary>
        /// Each CompensationAgreement has its own cost center and unit; this pair sits at the
        /// employee level.
        /// </summary>
        [JsonProperty("costCenterNumber")]
        public string CostCenterNumber = null;

        [JsonProperty("costUnitNumber")]
        public string CostUnitNumber = null;

        [JsonProperty("networkMemberId")]
        public NetworkMemberId NetworkMemberId = null;

        [JsonProperty("paymentInformation")]
        public PaymentInformation PaymentInformation = null;

        [JsonProperty("pensionData")]
        public PensionData PensionData = null;

        /// <summary>
        /// Holds the month and year the record applies to; both ints default to 0 when missing.
        /// </summary>
        [JsonProperty("period")]
        public Period Period = null;

        [JsonProperty("permitDetails")]
        public PermitDetails PermitDetails = null;

        [JsonProperty("personalNumber")]
        public string PersonalNumber = null;

        [JsonProperty("socialInsuranceData")]
        public SocialInsuranceData SocialInsuranceData = null;

        [JsonProperty("taxData")]
        public TaxData TaxData = null;

        [JsonProperty("vacation")]
        public Vacation Vacation = null;

        [JsonProperty("workingTime")]
        public WorkingTime WorkingTime = null;
    }
}
