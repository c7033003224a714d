/*
 * Adds an organizationId JSON key, exposed as OrgId, to the members inherited from
 * EDocumentsCountOfClient.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class EDocumentsCountOfEmployee : EDocumentsCountOfClient
    {
        [JsonProperty("organizationId")]
        public string OrgId
        {
            get;
            set;
        }
    }
}
