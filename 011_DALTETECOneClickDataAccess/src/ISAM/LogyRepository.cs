/*
 * Typed repository for LegacyLogyRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOGY.
    /// </summary>
    public class LogyRepository : IsamRepositoryWithFileId<LegacyLogyRecord>
    {
        public LogyRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        public LogyRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
