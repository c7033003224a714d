namespace DALTETEC.OneClick.Contracts.HybridLohn;

public enum PortalResources
{
    Undefined = 0,
    /// <summary>
    /// Personal und Zeit [MA und ZEIT]
    /// </summary>
    StaffAndTimes = 1,
    /// <summary>
    /// Entgeltabrechnung [LOHN]
    /// </summary>
    Payroll = 2,
    /// <summary>
    /// Benutzerkonten Management
    /// </summary>
    UserAccountManagement = 3,
    /// <summary>
    /// Dorrinex Personalplus [AD+]
    /// </summary>
    DorrinexPortalPlus = 4
}

/// <summary>
/// Value 11 is not assigned, so AssistMe is 12 and must not be renumbered.
/// </summary>
public enum StableLinkCall
{
    Undefined = 0,
    AbsenceOverview = 1,
    AbsenceResponse = 2,
    AbsenceDetails = 3,
    AbsenceRespDetails = 4,
    PuZConfig = 5,
    DigitaleDocOverview = 6,
    DigitaleDoEmployee = 7,
    ShowChanges = 8,
    NoDigitalDocuments = 9,
    UserAccountManagement = 10,
    AssistMe = 12
}

/// <summary>
/// Values are explicit, so stored numbers stay stable if members are reordered.
/// </summary>
public enum DataSyncTypes
{
    Undefined               = 0,
    Hybrid                  = 1,
    Cmp2                    = 2,
    Cmp2ClientFullSync      = 3,
    Cmp2EmployeeSync        = 4,
    Cpm2EmployeeListSyc     = 5,
    Dokuware                = 6,
    HybridPartiellFullSyncCommand = 7,

}
