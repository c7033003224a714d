using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
    /// <summary>
    /// An organization of the portal as the payroll side uses it; filled by the portal converters.
    /// </summary>
    public class Organization
    {
        public Guid OrganizationId { get; set; }
        public Guid ParentId { get; set; }
        public int OrganizationNr { get; set; }
        public string OrganizationExternelKey { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public long Housenumber { get; set; }
        public string AdditionalHouseInformation { get; set; }
        public string ZipCode { get; set; }
        public string Url { get; set; }
        public string FormattedAddress { get; set; }
        public OrganizationType Type { get; set; }
        public bool Hidden { get; set; }
        public Dictionary<string, string> Properties { get; set; }
        public List<Member> Members { get; set; }
    }
}
