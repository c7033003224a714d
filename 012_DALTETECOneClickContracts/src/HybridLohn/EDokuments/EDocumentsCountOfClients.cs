/*
 * Adds an employees JSON array of EDocumentsCountOfClient items on top of everything inherited
 * from EDocumentsCountOfEmployee, including its organizationId.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class EDocumentsCountOfClients : EDocumentsCountOfEmployee
    {
        [JsonProperty("employees")] 
        public List<EDocumentsCountOfClient> Employees 
        { 
            get; 
            set; 
        }
    }
}
