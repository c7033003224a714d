/*
 * Execution states of a scheduled job. Undefined is 0, so an unset value reads as Undefined.
 */
namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums
{
    public enum ScheduleJobExecutionStates
    {
        Undefined = 0,
        BeingExecuted,
        Stoped,
        ReadyForExecution,
        ErrorOccuredDuringExecution
    }
}
