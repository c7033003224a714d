/*
 * EnumMember values give each state its wire text, for example ChangedAfterTransfer as
 * CHANGED_AFTER_TRANSFER, for serializers that honor that attribute.
 */
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2;

public enum TransferStatusToPayrollAccounting
{
    [EnumMember(Value = "NOT_TRANSFERRED")]
    NotTransferred,
    [EnumMember(Value = "TRANSFERRED")]
    Transferred,
    [EnumMember(Value = "CHANGED_AFTER_TRANSFER")]
    ChangedAfterTransfer
}
