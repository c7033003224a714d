/*
 * Data store kinds: Default is 0, which makes it the enum's default value.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public enum DataStoreTypes
    {
        Default,
        Sql
    }
}
