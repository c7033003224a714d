using System;
using System.Runtime.Serialization;
using System.Security.Policy;
using DALTETEC.OneClick.Contracts.BuisnessObjects;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    [DataContract(Name="ApiInfo")]
    public sealed class ApiInfoPortalApi
    {
        [DataMember]
        public string ApiVersion { get; set; }

        [DataMember]
        public string MigrationDate { get; set; }

        [DataMember]
        public string Url { get; set; }

        public BuisnessObjects.ApiInfo ToDomainObject()
        {
            // A null, empty or unparseable MigrationDate becomes DateTime.MinValue instead of
            // throwing. The check and the parse both use the current culture, so text that passes
            // the check parses the same way.
            return new BuisnessObjects.ApiInfo
            {
                ApiVersion = ApiVersion,
                MigrationDate = IsCorrectDatetime(MigrationDate)?DateTime.Parse(MigrationDate): DateTime.MinValue,
                
                Url = new Url(Url)
            };
        }

        private bool IsCorrectDatetime(string datetime)
        {

            if (string.IsNullOrEmpty(datetime))
                return false;
            DateTime parsedDate;
            return DateTime.TryParse(datetime, out parsedDate);
        }
    }
}
