/*
 * Typed repository for LegacyLoevRecord, built on IsamRepositoryWithFileId. Its two constructors
 * take a data directory or SQL connection data and pass them to the base unchanged.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOEV.
    /// </summary>
    public sealed class LoevRepository : IsamRepositoryWithFileId<LegacyLoevRecord>
    {
        public LoevRepository(string dataDirectory):base(dataDirectory)
        {
        }
        
        public LoevRepository(SqlConnectionData connectionData)
           : base(connectionData)
        {
        }
    }
}
