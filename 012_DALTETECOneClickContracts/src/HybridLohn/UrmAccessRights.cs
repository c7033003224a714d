using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    /// <summary>
    /// The "urmAccessRights" object of the licence JSON, kept as read (nothing evaluates it).
    /// </summary>
    public class UrmAccessRights : Dictionary<string, object>
    {
    }
}
