/*
 * Lists message subtypes, each tagged with an EnumStringValue string; undefined, with value 0,
 * carries none.
 */
using DALTETEC.OneClick.Contracts.Attributes;

namespace DALTETEC.OneClick.Contracts.LMG;

public enum GenericMessageSubType
{
    undefined,
    [EnumStringValue("print")]
    print,
    [EnumStringValue("lohnvorerfassung")]
    lohnvorerfassung,
    [EnumStringValue("sofortmeldung")]
    sofortmeldung,
    [EnumStringValue("personalfragebogen")]
    personalfragebogen,
    [EnumStringValue("bankaccount_onboarded")]
    bankaccount_onboarded,
    /// <summary>
    /// bankkontoumsaetze and bankturnovers are separate members, with values 6 and 7.
    /// </summary>
    [EnumStringValue("bankkontoumsaetze")]
    bankkontoumsaetze,
    [EnumStringValue("bankturnovers")]
    bankturnovers,
    [EnumStringValue("accounting_connected_to_premiumpartner")]
    accounting_connected_to_premiumpartner,
    [EnumStringValue("datei")]
    datei,
    /// <summary>
    /// Every string equals its member name, case included, as eAU shows; renaming a member without
    /// its string would break that match.
    /// </summary>
    [EnumStringValue("eAU")]
    eAU,
    [EnumStringValue("payroll_configuration")]
    payroll_configuration,
    [EnumStringValue("payroll_fullsync_result")]
    payroll_fullsync_result,
    [EnumStringValue("payroll_lohn_import_result")]
    payroll_lohn_import_result
}
