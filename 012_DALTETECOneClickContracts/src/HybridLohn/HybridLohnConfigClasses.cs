using System.Collections.Generic;
using Newtonsoft.Json;

// ReSharper disable CheckNamespace

namespace DALTETEC.OneClick.Contracts.HybridLohn;

/// <summary>
/// Counts of capture entries per state, read from the JSON keys "open", "inProgress" and "closed".
/// A missing key leaves the count at 0.
/// </summary>
public class OverallCaptureStatus
{
    [JsonProperty("open")]
    public int Open { get; set; }

    [JsonProperty("inProgress")]
    public int InProgress { get; set; }

    [JsonProperty("closed")]
    public int Closed { get; set; }
}

/// <summary>
/// One feature switched on for the tenant. Both strings stay null when the key is absent from the
/// JSON.
/// </summary>
public class ActiveFeature
{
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
    /// The wire spelling "licence" differs from the class names that use "License", so keep the
    /// JSON name when renaming the property.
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

    [JsonProperty("active")]
    public bool Active { get; set; }
}

/// <summary>
/// One flag per absence type, keyed by the service's upper-case enum names. The C# property names
/// do not matter on the wire, and only the JsonProperty strings must match. An absent key
/// deserializes to false, so an unknown or omitted type counts as not allowed.
/// </summary>
public class AllowedAbsenceTypes
{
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
/// Subset of absence types offered in employee self service. It is a separate class, so a type
/// allowed in AllowedAbsenceTypes is not allowed here unless its own flag is set.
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

    [JsonProperty("SICK_LEAVE_WITH_MEDICAL_CERTIFICATE")]
    public bool SICKLEAVEWITHMEDICALCERTIFICATE { get; set; }
}

/// <summary>
/// Tenant configuration switches. Each bool defaults to false when the key is missing, so a feature
/// counts as off unless the service sends true.
/// </summary>
public class ConfigurationData
{
    /// <summary>
    /// Null when the "allowedAbsenceTypes" object is absent from the JSON, so readers must check
    /// before reading flags.
    /// </summary>
    [JsonProperty("allowedAbsenceTypes")]
    public AllowedAbsenceTypes AllowedAbsenceTypes { get; set; }

    [JsonProperty("allowedAbsenceTypesEmployeeSelfService")]
    public AllowedAbsenceTypesEmployeeSelfService AllowedAbsenceTypesEmployeeSelfService { get; set; }

    [JsonProperty("employeeSelfServiceTimeRecord")]
    public bool EmployeeSelfServiceTimeRecord { get; set; }

    [JsonProperty("timeRecordBaseFunctionalityActive")]
    public bool TimeRecordBaseFunctionalityActive { get; set; }

    [JsonProperty("costCenterActive")]
    public bool CostCenterActive { get; set; }

    [JsonProperty("costUnitActive")]
    public bool CostUnitActive { get; set; }

    [JsonProperty("documentStorageAdvancedUploadModeForClientsActive")]
    public bool DocumentStorageAdvancedUploadModeForClientsActive { get; set; }

    [JsonProperty("sickReportingEmployeeSelfServiceActive")]
    public bool SickReportingEmployeeSelfServiceActive { get; set; }

    [JsonProperty("documentStorageEmployeeSelfServiceActive")]
    public bool DocumentStorageEmployeeSelfServiceActive { get; set; }

    [JsonProperty("sickReportingEmployerSelfServiceActive")]
    public bool SickReportingEmployerSelfServiceActive { get; set; }

    [JsonProperty("documentStorageEmployerSelfServiceActive")]
    public bool DocumentStorageEmployerSelfServiceActive { get; set; }

    [JsonProperty("employeeMasterDataEmployerSelfServiceActive")]
    public bool EmployeeMasterDataEmployerSelfServiceActive { get; set; }

    [JsonProperty("formerEmployeesEmployerSelfServiceActive")]
    public bool FormerEmployeesEmployerSelfServiceActive { get; set; }

    [JsonProperty("instantMessageEmployerSelfServiceActivated")]
    public bool InstantMessageEmployerSelfServiceActivated { get; set; }

    [JsonProperty("compensationDataEmployerSelfServiceActive")]
    public bool CompensationDataEmployerSelfServiceActive { get; set; }

    /// <summary>
    /// The doubled "DataData" is part of the JSON key, and the property must keep that key to keep
    /// binding.
    /// </summary>
    [JsonProperty("variableDataDataEmployerSelfServiceActive")]
    public bool VariableDataDataEmployerSelfServiceActive { get; set; }

    [JsonProperty("recordingInIndustrialTimeEmployerSelfServiceActive")]
    public bool RecordingInIndustrialTimeEmployerSelfServiceActive { get; set; }

    [JsonProperty("aocPayrollDocumentEmployerSelfServiceActive")]
    public bool AocPayrollDocumentEmployerSelfServiceActive { get; set; }

    [JsonProperty("checklistEmployerSelfServiceActive")]
    public bool ChecklistEmployerSelfServiceActive { get; set; }
}

/// <summary>
/// Root of the license JSON document. Every nested object and ActiveFeatures may be null if its key
/// is absent.
/// </summary>
public class SdnLicense
{
    [JsonProperty("version")]
    public int Version { get; set; }

    [JsonProperty("configurationData")]
    public ConfigurationData ConfigurationData { get; set; }

    [JsonProperty("sdnLicencesData")]
    public SdnLicencesData SdnLicencesData { get; set; }

    [JsonProperty("activeFeatures")]
    public List<ActiveFeature> ActiveFeatures { get; set; }
}

/// <summary>
/// The JSON keys carry an underscore suffix ("_AG", "_AN") that the property names drop, so the
/// JsonProperty strings are what bind them.
/// </summary>
public class SdnLicencesData
{
    [JsonProperty("dorrinexLohnOnline_AG")]
    public DorrinexLohnOnlineAG DorrinexLohnOnlineAG { get; set; }

    [JsonProperty("dorrinexLohnOnline_AN")]
    public DorrinexLohnOnlineAN DorrinexLohnOnlineAN { get; set; }

    [JsonProperty("hybridLicense")]
    public bool HybridLicense { get; set; }
}

#endregion

#region Variable Data

/// <summary>
/// Wrapper pairing one variable pay entry with an id and a version number.
/// </summary>
public class VariableDataContext
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("version")]
    public int Version { get; set; }

    [JsonProperty("variableData")]
    public VariableData VariableData { get; set; }
}

/// <summary>
/// One variable pay entry. Date, ReferencePeriod and BillingPeriod are kept as raw strings, so no
/// date parsing happens during deserialization. The numeric fields fall back to 0 when absent.
/// </summary>
public class VariableData
{
    [JsonProperty("id")]
    public string Id { get; set; }

    [JsonProperty("wageType")]
    public int WageType { get; set; }

    [JsonProperty("date")]
    public string Date { get; set; }

    [JsonProperty("industrialMinute")]
    public int IndustrialMinute { get; set; }

    [JsonProperty("days")]
    public int Days { get; set; }

    /// <summary>
    /// This is an int, so a JSON value with a fraction fails to deserialize into it, unlike
    /// HourlyWage, which is a decimal.
    /// </summary>
    [JsonProperty("amount")]
    public int Amount { get; set; }

    [JsonProperty("sourceType")]
    public string SourceType { get; set; }

    [JsonProperty("costCenterNumber")]
    public int CostCenterNumber { get; set; }

    [JsonProperty("costCenterName")]
    public string CostCenterName { get; set; }

    [JsonProperty("costUnitNumber")]
    public int CostUnitNumber { get; set; }

    [JsonProperty("costUnitName")]
    public string CostUnitName { get; set; }

    [JsonProperty("hours")]
    public int Hours { get; set; }

    [JsonProperty("deleted")]
    public bool Deleted { get; set; }

    [JsonProperty("comment")]
    public string Comment { get; set; }

    [JsonProperty("hourlyWage")]
    public decimal HourlyWage { get; set; }

    [JsonProperty("referencePeriod")]
    public string ReferencePeriod { get; set; }

    [JsonProperty("billingPeriod")]
    public string BillingPeriod { get; set; }
}

#endregion
