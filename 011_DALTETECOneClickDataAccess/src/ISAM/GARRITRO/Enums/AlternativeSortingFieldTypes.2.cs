/*
 * Chooses no alternative sort field, or one of two alternative sort fields.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    public enum AlternativeSortingFieldTypes
    {
        None,
        Alternative1,
        Alternative2
    }
}
