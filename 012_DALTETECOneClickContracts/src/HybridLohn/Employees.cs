/*
 * JSON DTO with three employee counters: master-data changes, variable-agreement changes and new
 * employees.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class Employees
    {
        [JsonProperty("masterDataChanges")] public int MasterDataChanges { get; set; }
        [JsonProperty("variableAgreementsChanges")] public int VariableAgreementsChanges { get; set; }
        [JsonProperty("newEmployees")] public int NewEmployees { get; set; }
    }
}
