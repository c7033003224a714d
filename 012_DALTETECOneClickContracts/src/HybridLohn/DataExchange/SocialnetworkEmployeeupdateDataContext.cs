/*
 * Carries a batch of member updates, each holding a member id, a description and flags as plain
 * strings; Members starts as an empty list, not null.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange
{
    public class SocialnetworkEmployeeupdateDataContext
    {
        public List<SocialnetworkEmployeeupdate> Members { get; set; } = new List<SocialnetworkEmployeeupdate>();
    }

    public class SocialnetworkEmployeeupdate
    {
        public string MemberId { get; set; }
        public string Description { get; set; }
        public string Flags { get; set; } 
    }

}
