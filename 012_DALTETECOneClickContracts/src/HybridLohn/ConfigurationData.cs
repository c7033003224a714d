/*
 * Holds per-client feature switches and settings exchanged as JSON through Newtonsoft.Json, with
 * each property tied to one camelCase key by its JsonProperty attribute. Most settings appear
 * twice, once under a plain key and once under the same key with an "is" prefix, and the class
 * keeps each such pair as two independent properties. The class has no logic of its own:
 * deserialization fills it, and SdnLicense nests it under its configurationData key.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// Every bool that is missing from the incoming JSON stays at its default of false. A missing
    /// key therefore reads the same as a feature that is switched off, and nothing in this object
    /// tells the two cases apart.
    /// </summary>
    public class ConfigurationData
    {
        /// <summary>
        /// The nested objects stay null when their key is absent or null in the JSON, so readers
        /// must check them before dereferencing.
        /// </summary>
        [JsonProperty("allowedAbsenceTypes")]
        public AllowedAbsenceTypes AllowedAbsenceTypes { get; set; }
        [JsonProperty("allowedAbsenceTypesEmployeeSelfService")]
        public AllowedAbsenceTypesEmployeeSelfService AllowedAbsenceTypesEmployeeSelfService { get; set; }
        /// <summary>
        /// The plain key and the "is"-prefixed key on the next property are separate JSON members.
        /// Deserializing {"employeeSelfServiceTimeRecord": true} sets only this property and leaves
        /// IsEmployeeSelfServiceTimeRecord false. On serialization both keys are written, each from
        /// its own property, so changing one never changes what the other key carries.
        /// </summary>
        [JsonProperty("employeeSelfServiceTimeRecord")]
        public bool EmployeeSelfServiceTimeRecord { get; set; }
        [JsonProperty("isEmployeeSelfServiceTimeRecord")]
        public bool IsEmployeeSelfServiceTimeRecord { get; set; }
        [JsonProperty("timeRecordBaseFunctionalityActive")]
        public bool TimeRecordBaseFunctionalityActive { get; set; }
        [JsonProperty("isTimeRecordBaseFunctionalityActive")]
        public bool IsTimeRecordBaseFunctionalityActive { get; set; }
        [JsonProperty("costCenterActive")]
        public bool CostCenterActive { get; set; }
        [JsonProperty("isCostCenterActive")]
        public bool IsCostCenterActive { get; set; }
        [JsonProperty("costUnitActive")]
        public bool CostUnitActive { get; set; }
        [JsonProperty("isCostUnitActive")]
        public bool IsCostUnitActive { get; set; }
        [JsonProperty("documentStorageAdvancedUploadModeForClientsActive")]
        public bool DocumentStorageAdvancedUploadModeForClientsActive { get; set; }
        [JsonProperty("isDocumentStorageAdvancedUploadModeForClientsActive")]
        public bool IsDocumentStorageAdvancedUploadModeForClientsActive { get; set; }
        [JsonProperty("sickReportingEmployeeSelfServiceActive")]
        public bool SickReportingEmployeeSelfServiceActive { get; set; }
        [JsonProperty("isSickReportingEmployeeSelfServiceActive")]
        public bool IsSickReportingEmployeeSelfServiceActive { get; set; }
        [JsonProperty("documentStorageEmployeeSelfServiceActive")]
        public bool DocumentStorageEmployeeSelfServiceActive { get; set; }
        [JsonProperty("isDocumentStorageEmployeeSelfServiceActive")]
        public bool IsDocumentStorageEmployeeSelfServiceActive { get; set; }
        [JsonProperty("sickReportingEmployerSelfServiceActive")]
        public bool SickReportingEmployerSelfServiceActive { get; set; }
        [JsonProperty("isSickReportingEmployerSelfServiceActive")]
        public bool IsSickReportingEmployerSelfServiceActive { get; set; }
        [JsonProperty("documentStorageEmployerSelfServiceActive")]
        public bool DocumentStorageEmployerSelfServiceActive { get; set; }
        [JsonProperty("isDocumentStorageEmployerSelfServiceActive")]
        public bool IsDocumentStorageEmployerSelfServiceActive { get; set; }
        [JsonProperty("employeeMasterDataEmployerSelfServiceActive")]
        public bool EmployeeMasterDataEmployerSelfServiceActive { get; set; }
        [JsonProperty("isEmployeeMasterDataEmployerSelfServiceActive")]
        public bool IsEmployeeMasterDataEmployerSelfServiceActive { get; set; }
        [JsonProperty("formerEmployeesEmployerSelfServiceActive")]
        public bool FormerEmployeesEmployerSelfServiceActive { get; set; }
        [JsonProperty("isFormerEmployeesEmployerSelfServiceActive")]
        public bool IsFormerEmployeesEmployerSelfServiceActive { get; set; }
        /// <summary>
        /// Unlike its neighbours, this pair ends in Activated rather than Active, in both the key
        /// and the property name. A search by the Active pattern will miss it.
        /// </summary>
        [JsonProperty("instantMessageEmployerSelfServiceActivated")]
        public bool InstantMessageEmployerSelfServiceActivated { get; set; }
        [JsonProperty("isInstantMessageEmployerSelfServiceActivated")]
        public bool IsInstantMessageEmployerSelfServiceActivated { get; set; }
        [JsonProperty("compensationDataEmployerSelfServiceActive")]
        public bool CompensationDataEmployerSelfServiceActive { get; set; }
        [JsonProperty("isCompensationDataEmployerSelfServiceActive")]
        public bool IsCompensationDataEmployerSelfServiceActive { get; set; }
        /// <summary>
        /// Newtonsoft matches the incoming name against this key string, so it must stay exactly as
        /// written, repeated word included, to keep binding to existing payloads.
        /// </summary>
        [JsonProperty("variableDataDataEmployerSelfServiceActive")]
        public bool VariableDataDataEmployerSelfServiceActive { get; set; }
        [JsonProperty("isVariableDataDataEmployerSelfServiceActive")]
        public bool IsVariableDataDataEmployerSelfServiceActive { get; set; }
        [JsonProperty("recordingInIndustrialTimeEmployerSelfServiceActive")]
        public bool RecordingInIndustrialTimeEmployerSelfServiceActive { get; set; }
        [JsonProperty("isRecordingInIndustrialTimeEmployerSelfServiceActive")]
        public bool IsRecordingInIndustrialTimeEmployerSelfServiceActive { get; set; }
        [JsonProperty("aocPayrollDocumentEmployerSelfServiceActive")]
        public bool AocPayrollDocumentEmployerSelfServiceActive { get; set; }
        [JsonProperty("isAocPayrollDocumentEmployerSelfServiceActive")]
        public bool IsAocPayrollDocumentEmployerSelfServiceActive { get; set; }
        [JsonProperty("checklistEmployerSelfServiceActive")]
        public bool ChecklistEmployerSelfServiceActive { get; set; }
        [JsonProperty("isChecklistEmployerSelfServiceActive")]
        public bool IsChecklistEmployerSelfServiceActive { get; set; }
        [JsonProperty("personnelNumberAssignmentActive")]
        public bool PersonnelNumberAssignmentActive { get; set; }
        [JsonProperty("isPersonnelNumberAssignmentActive")]
        public bool IsPersonnelNumberAssignmentActive { get; set; }
        /// <summary>
        /// Typed as object, so it holds whatever Newtonsoft builds from the JSON token: a primitive
        /// value for a scalar, or a JObject or JArray for structured data. Callers have to inspect
        /// its runtime type before use.
        /// </summary>
        [JsonProperty("timeTrackingFrom")]
        public object TimeTrackingFrom { get; set; }
        /// <summary>
        /// Kept as a raw string with no parsing or validation here, and null when the key is
        /// missing.
        /// </summary>
        [JsonProperty("timeZone")]
        public string TimeZone { get; set; }
        [JsonProperty("teamAndOrganizationalStructureActive")]
        public bool TeamAndOrganizationalStructureActive { get; set; }
        [JsonProperty("isTeamAndOrganizationalStructureActive")]
        public bool IsTeamAndOrganizationalStructureActive { get; set; }
        [JsonProperty("timeRecordTransferToVariableDataActive")]
        public bool TimeRecordTransferToVariableDataActive { get; set; }
        [JsonProperty("isTimeRecordTransferToVariableDataActive")]
        public bool IsTimeRecordTransferToVariableDataActive { get; set; }
        [JsonProperty("reminderTransferWorkingHoursActive")]
        public bool ReminderTransferWorkingHoursActive { get; set; }
        [JsonProperty("isReminderTransferWorkingHoursActive")]
        public bool IsReminderTransferWorkingHoursActive { get; set; }
        [JsonProperty("employeeSelfServiceMasterDataActive")]
        public bool EmployeeSelfServiceMasterDataActive { get; set; }
        [JsonProperty("isEmployeeSelfServiceMasterDataActive")]
        public bool IsEmployeeSelfServiceMasterDataActive { get; set; }
        [JsonProperty("employeeSelfServicePastRecordingActive")]
        public bool EmployeeSelfServicePastRecordingActive { get; set; }
        [JsonProperty("isEmployeeSelfServicePastRecordingActive")]
        public bool IsEmployeeSelfServicePastRecordingActive { get; set; }
        [JsonProperty("employeeSelfServicePayrollDocumentsActive")]
        public bool EmployeeSelfServicePayrollDocumentsActive { get; set; }
        [JsonProperty("isEmployeeSelfServicePayrollDocumentsActive")]
        public bool IsEmployeeSelfServicePayrollDocumentsActive { get; set; }
        [JsonProperty("employeeSelfServiceEmployeeOnboardingActive")]
        public bool EmployeeSelfServiceEmployeeOnboardingActive { get; set; }
        [JsonProperty("isEmployeeSelfServiceEmployeeOnboardingActive")]
        public bool IsEmployeeSelfServiceEmployeeOnboardingActive { get; set; }
        /// <summary>
        /// The last pair uses an Activate prefix instead of the Active suffix, but it still follows
        /// the plain and "is" duplication, with two independent values.
        /// </summary>
        [JsonProperty("activateA1")]
        public bool ActivateA1 { get; set; }
        [JsonProperty("isActivateA1")]
        public bool IsActivateA1 { get; set; }
    }
}
