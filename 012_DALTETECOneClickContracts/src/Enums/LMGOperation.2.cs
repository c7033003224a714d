/*
 * Gives each operation a string through EnumStringValue. None carries null, and only
 * createWithSecret uses mixed case.
 */
using DALTETEC.OneClick.Contracts.Attributes;

namespace DALTETEC.OneClick.Contracts.Enums;

public enum LmgOperation
{
    [EnumStringValue(null)]
    None,
    [EnumStringValue("create")]
    Create,
    [EnumStringValue("resetpassword")]
    ResetPassword,
    [EnumStringValue("update")]
    Update,
    [EnumStringValue("sync")]
    Sync,
    [EnumStringValue("createsecret")]
    Createsecret,
    [EnumStringValue("createWithSecret")]
    CreateWithSecret
}
