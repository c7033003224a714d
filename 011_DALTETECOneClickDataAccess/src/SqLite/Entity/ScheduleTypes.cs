/*
 * Schedule kinds: SimpleRepeated is 0, and the others follow as 1 to 4.
 */
namespace DALTETEC.OneClick.DataAccess.SqLite.Entity
{
    public enum ScheduleTypes
    {
        SimpleRepeated = 0,
        OneTime,
        RepeatedDaily,
        RepeatedWeekly,
        RepeatedMonthly
    }
}
