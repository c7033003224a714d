/*
 * DataContract serialization writes the EnumMember text, so ChangedAfterTransfer appears as
 * CHANGED_AFTER_TRANSFER, and renaming a member leaves the wire form unchanged.
 */
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public enum TransferStatusToPayrollAccounting
    {
        [EnumMember(Value = "NOT_TRANSFERRED")]
        NotTransferred = 0,
        [EnumMember(Value = "TRANSFERRED")]
        Transferred = 1,
        [EnumMember(Value = "CHANGED_AFTER_TRANSFER")]
        ChangedAfterTransfer = 2
    }
}
