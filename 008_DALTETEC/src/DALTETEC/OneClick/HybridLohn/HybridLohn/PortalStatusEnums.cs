namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    // Enums of portal JSON fields that DataExchanger reads by name (CustomEnumConverter); no message of
    // the schema carries them and only the unset value is known.
    public enum EmployeeProfileStatus { NotSet }
    public enum DaBPVRegistrationStatus { NotSet }
    public enum DaBPVStatus { NotSet }
    public enum PensionAdminContractContributionStatus { NotSet }
    public enum ClientTestMode { NotSet }
}
