using System;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
    public class Member
    {
        public Guid MemberId { get; set; }
        public Guid OrganizationId { get; set; }
        public int MemberNr { get; set; }
        public string LoginName { get; set; }
        public string Title { get; set; }
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Email { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public long Housenumber { get; set; }
        public string AdditionalHouseInformation { get; set; }
        public string ZipCode { get; set; }
        public string FormattedAddress { get; set; }
        public MemberType Type { get; set; }
    }
}
