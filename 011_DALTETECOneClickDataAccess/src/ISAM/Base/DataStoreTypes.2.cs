/*
 * Selects the kind of data store: Default (zero) or Sql (one).
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public enum DataStoreTypes
    {
        Default = 0x0,
        Sql = 0x1,
    }
}
