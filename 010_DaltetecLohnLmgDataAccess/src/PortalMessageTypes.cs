/// <summary>
///  Portal Message Source Types
///  Used as MessageSourceType
/// </summary>
public enum PortalMessageTypes
{
    /// <summary>
    /// Underlying values follow declaration order and differ from the LmgMessageSourceTypes order.
    /// </summary>
    PortalApi,      // Message via Portal API
    LocalLmg,       // Message via local LMG
    AkteLmg         // Message via Akte LMG
}
