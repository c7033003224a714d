// Older copies of ConfigurationData, SdnLicense, SdnLicencesData, VariableDataContext and VariableData,
// cut from HybridLohnConfigClasses.cs; the fuller files of their own are built.
using System.Collections.Generic;
using Newtonsoft.Json;

// ReSharper disable CheckNamespace

namespace DALTETEC.OneClick.Contracts.HybridLohn;

#region Licenses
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
