/*
 * Typed repository for LegacyLowyRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of Lowy.
    /// </summary>
    public class LowyRepository : IsamRepositoryWithFileId<LegacyLowyRecord>
    {
        public LowyRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        public LowyRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
