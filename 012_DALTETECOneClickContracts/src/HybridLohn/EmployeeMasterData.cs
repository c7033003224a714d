/*
 * Root object for one employee's master data as exchanged in JSON. It nests the basic, contract,
 * pay, tax, social insurance, vacation and working time sections, each defined as a separate
 * class. Newtonsoft fills each field by its JsonProperty name. Any section missing from the JSON
 * stays null, so readers must check each one before use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class EmployeeMasterData
    {
        [JsonProperty("accidentInsuranceData")]
        public AccidentInsuranceData AccidentInsuranceData;

        [JsonProperty("address")]
        public Address Address;

        [JsonProperty("basicData")]
        public BasicData BasicData;

        /// <summary>
        /// Null, not empty, when communicationItems is absent; the same holds for
        /// compensationAgreements.
        /// </summary>
        [JsonProperty("communicationItems")]
        public List<CommunicationItem> CommunicationItems;

        [JsonProperty("compensationAgreements")]
        public List<CompensationAgreement> CompensationAgreements;

        [JsonProperty("contractData")]
        public ContractData ContractData;

        /// <summary>
        /// Top-level cost center and cost unit strings, separate from the per-agreement ones in
        /// CompensationAgreement.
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
