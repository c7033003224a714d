/*
 * Result codes that the service control helpers return, one per outcome.
 */
namespace Daltetec.Lohn.BasicServices.Enums
{
	public enum ServiceResult
	{
		Ok = 1,
		Error = 2,
		CanNotPause = 3,
		CanNotContinue = 4,
		CanNotStop = 5,
		AlreadyRunning = 6,
		AlreadyPaused = 7,
		AlredyStopped = 8
	}
}
