/*
 * Ok starts at 1, so 0 has no name, and AlredyStopped is 8.
 */
namespace DALTETEC.OneClick.Contracts.Enums;

public enum ServiceResult
{
    Ok = 1,
    Error,
    CanNotPause,
    CanNotContinue,
    CanNotStop,
    AlreadyRunning,
    AlreadyPaused,
    AlredyStopped
}
