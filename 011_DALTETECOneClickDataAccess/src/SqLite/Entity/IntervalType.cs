/*
 * Interval kinds: Single is explicitly 0, so Multiple takes the value 1.
 */
namespace DALTETEC.OneClick.DataAccess.SqLite.Entity
{
    public enum IntervalType
    {
        Single = 0,
        Multiple
    }
}
