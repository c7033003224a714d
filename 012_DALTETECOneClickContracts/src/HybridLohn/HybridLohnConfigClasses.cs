/*
 * Newtonsoft.Json data classes for a configuration payload: capture status counts, active
 * features, license entries and two sets of per-absence-type switches. Each property is bound by
 * its JsonProperty name, so C# names can change freely, but the quoted keys must match the JSON
 * keys in spelling. Keys missing from the JSON leave the default: 0 for numbers, false for flags
 * and null for strings. Under default settings, keys with no matching property are ignored.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

// ReSharper disable CheckNamespace

namespace DALTETEC.OneClick.Contracts.HybridLohn;

public class OverallCaptureStatus
{
    /// <summary>
    /// Plain counters with no cross-check; the three values are not required to sum to anything,
    /// and a missing key reads as 0.
    /// </summary>
    [JsonProperty("open")]
    public int Open { get; set; }

    [JsonProperty("inProgress")]
    public int InProgress { get; set; }

    [JsonProperty("closed")]
    public int Closed { get; set; }
}

public class ActiveFeature
{
    /// <summary>
    /// Both values stay null when absent, so callers comparing names have to handle null.
    /// </summary>
    [JsonProperty("featureName")]
    public string FeatureName { get; set; }

    [JsonProperty("featureDomain")]
    public string FeatureDomain { get; set; }
}

#region Licenses

/// <summary>
/// License entry under the "dorrinexLohnOnline_AG" key. Its shape matches DorrinexLohnOnlineAN field
/// for field, so a change to one usually has to be made to the other.
/// </summary>
public class DorrinexLohnOnlineAG
{
    /// <summary>
    /// Being a non-nullable int, a JSON null here makes deserialization throw, while a missing key
    /// leaves 0.
    /// </summary>
    [JsonProperty("licenceNumber")]
    public int LicenceNumber { get; set; }

    [JsonProperty("aocKey")]
    public string AocKey { get; set; }

    [JsonProperty("active")]
    public bool Active { get; set; }
}

/// <summary>
/// License entry under the "dorrinexLohnOnline_AN" key, with the same fields as DorrinexLohnOnlineAG.
/// </summary>
public class DorrinexLohnOnlineAN
{
    [JsonProperty("licenceNumber")]
    public int LicenceNumber { get; set; }

    [JsonProperty("aocKey")]
    public string AocKey { get; set; }

    /// <summary>
    /// Active reads as false when the key is absent from the entry.
    /// </summary>
    [JsonProperty("active")]
    public bool Active { get; set; }
}

/// <summary>
/// One flag per absence type, 42 in all. A type absent from the JSON reads as false, so it is off
/// unless the payload sets it to true.
/// </summary>
public class AllowedAbsenceTypes
{
    /// <summary>
    /// The first two properties use mixed case while the rest mirror the upper-case keys; only the
    /// JsonProperty string matters for binding.
    /// </summary>
    [JsonProperty("INCAPACITY_TO_WORK_WITHDRAWAL")]
    public bool Incapacitytoworkwithdrawal { get; set; }

    [JsonProperty("IRREVOCABLE_LEAVE")]
    public bool Irrevocableleave { get; set; }

    [JsonProperty("PARENTAL_LEAVE")]
    public bool Parentalleave { get; set; }

    [JsonProperty("INCAPACITY_TO_WORK_PRIVATELY_INSURED")]
    public bool INCAPACITYTOWORKPRIVATELYINSURED { get; set; }

    [JsonProperty("INCAPACITY_TO_WORK_CESSATION_OF_EARNINGS")]
    public bool INCAPACITYTOWORKCESSATIONOFEARNINGS { get; set; }

    [JsonProperty("TRANSITIONAL_ALLOWANCE")]
    public bool TRANSITIONALALLOWANCE { get; set; }

    [JsonProperty("CARE_FULL_TIME")]
    public bool CAREFULLTIME { get; set; }

    [JsonProperty("CARE_FULL_TIME_PERSON_IN_NEED")]
    public bool CAREFULLTIMEPERSONINNEED { get; set; }

    [JsonProperty("MILITARY_SERVICE")]
    public bool MILITARYSERVICE { get; set; }

    [JsonProperty("INCAPACITY_TO_WORK_MARGINALLY")]
    public bool INCAPACITYTOWORKMARGINALLY { get; set; }

    [JsonProperty("SICK_CHILD_CARE")]
    public bool SICKCHILDCARE { get; set; }

    [JsonProperty("CARE_SUPPORT")]
    public bool CARESUPPORT { get; set; }

    [JsonProperty("LOCKOUT")]
    public bool LOCKOUT { get; set; }

    [JsonProperty("CONTINUED_REMUNERATION")]
    public bool CONTINUEDREMUNERATION { get; set; }

    [JsonProperty("REVOCABLE_LEAVE_OF_ABSENCE")]
    public bool REVOCABLELEAVEOFABSENCE { get; set; }

    [JsonProperty("UNPAID_ABSENCE")]
    public bool UNPAIDABSENCE { get; set; }

    [JsonProperty("MILITARY_EXERCISE")]
    public bool MILITARYEXERCISE { get; set; }

    [JsonProperty("INCAPACITY_TO_WORK_SICK_CHILD")]
    public bool INCAPACITYTOWORKSICKCHILD { get; set; }

    [JsonProperty("MATERNITY")]
    public bool MATERNITY { get; set; }

    [JsonProperty("SICK_LEAVE_WITHOUT_MEDICAL_CERTIFICATE")]
    public bool SICKLEAVEWITHOUTMEDICALCERTIFICATE { get; set; }

    /// <summary>
    /// The long key must match the payload character for character; a typo here leaves the flag
    /// false without raising an error.
    /// </summary>
    [JsonProperty("INCAPACITY_TO_WORK_FULL_REDUCED_OR_OLD_AGE_PENSION")]
    public bool INCAPACITYTOWORKFULLREDUCEDOROLDAGEPENSION { get; set; }

    [JsonProperty("SICKNESS_BENEFIT")]
    public bool SICKNESSBENEFIT { get; set; }

    [JsonProperty("SHORT_TERM_INCAPACITY_TO_WORK")]
    public bool SHORTTERMINCAPACITYTOWORK { get; set; }

    [JsonProperty("MANDATORY_MEDICAL_LEAVE")]
    public bool MANDATORYMEDICALLEAVE { get; set; }

    [JsonProperty("FEDERAL_VOLUNTARY_SERVICE")]
    public bool FEDERALVOLUNTARYSERVICE { get; set; }

    [JsonProperty("PARENTAL_CARE")]
    public bool PARENTALCARE { get; set; }

    [JsonProperty("SICK_LEAVE_WITH_MEDICAL_CERTIFICATE")]
    public bool SICKLEAVEWITHMEDICALCERTIFICATE { get; set; }

    [JsonProperty("SICKNESS_BENEFIT_KUG")]
    public bool SICKNESSBENEFITKUG { get; set; }

    [JsonProperty("LAWFUL_STRIKE")]
    public bool LAWFULSTRIKE { get; set; }

    [JsonProperty("DUAL_STUDY")]
    public bool DUALSTUDY { get; set; }

    [JsonProperty("RECEIPT_OF_SICKNESS_ACCOMPANYING_PERSON")]
    public bool RECEIPTOFSICKNESSACCOMPANYINGPERSON { get; set; }

    [JsonProperty("FITNESS_EXERCISE")]
    public bool FITNESSEXERCISE { get; set; }

    [JsonProperty("INJURY_BENEFIT")]
    public bool INJURYBENEFIT { get; set; }

    [JsonProperty("COMPENSATION_DUE_TO_SICK_LEAVE")]
    public bool COMPENSATIONDUETOSICKLEAVE { get; set; }

    [JsonProperty("TIME_OFF_WORKING_TIME_ARRANGEMENTS")]
    public bool TIMEOFFWORKINGTIMEARRANGEMENTS { get; set; }

    [JsonProperty("SICKNESS_BENEFIT_SERIOUSLY_ILL_CHILD")]
    public bool SICKNESSBENEFITSERIOUSLYILLCHILD { get; set; }

    [JsonProperty("PAID_LEAVE")]
    public bool PAIDLEAVE { get; set; }

    [JsonProperty("SICKNESS_BENEFIT_DAILY_ALLOWANCE")]
    public bool SICKNESSBENEFITDAILYALLOWANCE { get; set; }

    [JsonProperty("UNPAID_LEAVE")]
    public bool UNPAIDLEAVE { get; set; }

    [JsonProperty("END_OF_SICKNESS_START_OF_UNEMPLOYMENT")]
    public bool ENDOFSICKNESSSTARTOFUNEMPLOYMENT { get; set; }

    [JsonProperty("UNLAWFUL_STRIKE")]
    public bool UNLAWFULSTRIKE { get; set; }

    [JsonProperty("WEEKEND_WITHOUT_PAY")]
    public bool WEEKENDWITHOUTPAY { get; set; }
}

/// <summary>
/// Holds seven of the same keys as AllowedAbsenceTypes in a separate object. Values in the two
/// classes are set independently, and nothing here keeps them in step.
/// </summary>
public class AllowedAbsenceTypesEmployeeSelfService
{
    [JsonProperty("PAID_LEAVE")]
    public bool PAIDLEAVE { get; set; }

    [JsonProperty("PARENTAL_LEAVE")]
    public bool PARENTALLEAVE { get; set; }

    [JsonProperty("UNPAID_LEAVE")]
    public bool UNPAIDLEAVE { get; set; }

    [JsonProperty("MANDATORY_MEDICAL_LEAVE")]
    public bool MANDATORYMEDICALLEAVE { get; set; }

    [JsonProperty("PARENTAL_CARE")]
    public bool PARENTALCARE { get; set; }

    [JsonProperty("MATERNITY")]
    public bool MATERNITY { get; set; }

    /// <summary>
    /// A key added to one of the two absence classes is not picked up by the other; each needs its
    /// own property and JsonProperty entry.
    /// </summary>
    [JsonProperty("SICK_LEAVE_WITH_MEDICAL_CERTIFICATE")]
    public bool SICKLEAVEWITHMEDICALCERTIFICATE { get; set; }
}

#endregion
