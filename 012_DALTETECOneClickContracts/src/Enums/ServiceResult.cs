/*
 * Numbering starts at 1, so default(ServiceResult) matches no member.
 */
namespace DALTETEC.OneClick.Contracts.Enums
{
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
}
