/*
 * Six categories with implicit values, from Undefined = 0 through WebCenter = 5.
 */
namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler;

public enum SchedulerJobCategories
{
    Undefined,
    Common,
    Tsnit,
    LMG,
    PortalApi,
    WebCenter
}
