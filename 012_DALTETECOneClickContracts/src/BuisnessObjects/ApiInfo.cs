using System;
using System.Security.Policy;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
    public class ApiInfo
    {
        public string ApiVersion { get; set; }
        public DateTime MigrationDate { get; set; }
        public Url Url { get; set; }
    }
}
