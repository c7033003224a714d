/// <summary>
///  aktuelle States
/// </summary>
public enum LmgCommunitionStates
{
    /// <summary>
    /// Order defines the underlying values, so new states go at the end.
    /// </summary>
    Init,
    Sent,
    WaitingForResponse,
    Success,
    LMGTrafficJam,
    FailedInWarning
}
