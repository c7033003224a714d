/*
 * Root Json.NET model of an employee record: each field binds one camelCase key to a nested
 * section type, a list or a plain string. Sections absent from the JSON stay null, and the two
 * lists also stay null rather than empty when their keys are missing.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    
    
    public class EmployeeMasterData
    {        
        [JsonProperty("accidentInsuranceData")]
        public AccidentInsuranceData AccidentInsuranceData;
        
        [JsonProperty("address")]
        public Address Address;
        
        [JsonProperty("basicData")]

        public BasicData BasicData;
        
        /// <summary>
        /// Each array element becomes one CommunicationItem; an empty JSON array gives an empty
        /// list.
        /// </summary>
        [JsonProperty("communicationItems")]

        public List<CommunicationItem> CommunicationItems;

        [JsonProperty("compensationAgreements")]

        public List<CompensationAgreement> CompensationAgreements;

        [JsonProperty("contractData")]

        public ContractData ContractData;

        /// <summary>
        /// Top-level cost center and cost unit strings, separate from the ones inside each
        /// compensation agreement.
        /// </summary>
        [JsonProperty("costCenterNumber")]

        public string CostCenterNumber;

        [JsonProperty("costUnitNumber")]

        public string CostUnitNumber;

        [JsonProperty("networkMemberId")]

        public NetworkMemberId NetworkMemberId;

        [JsonProperty("paymentInformation")]

        public PaymentInformation PaymentInformation;

        [JsonProperty("pensionData")]

        public PensionData PensionData;

        [JsonProperty("period")]

        public Period Period;

        [JsonProperty("permitDetails")]

        public PermitDetails PermitDetails;

        [JsonProperty("personalNumber")]

        public string PersonalNumber;

        [JsonProperty("socialInsuranceData")]

        public SocialInsuranceData SocialInsuranceData;

        [JsonProperty("taxData")]

        public TaxData TaxData;

        [JsonProperty("vacation")]

        public Vacation Vacation;

        [JsonProperty("workingTime")]

        public WorkingTime WorkingTime;
    }
}
