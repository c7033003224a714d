/*
 * Chooses the sort order that the converter turns into a start operation.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    public enum SortingModes
    {
        Default = 0,
        Alternative1 = 1,
        Alternative2 = 2
    }
}
