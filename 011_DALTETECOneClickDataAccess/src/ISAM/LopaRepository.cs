/*
 * Typed repository for LegacyLopaRecord, built on IsamRepositoryWithoutFileId. Its two
 * constructors take a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOPA.
    /// </summary>
    public sealed class LopaRepository : IsamRepositoryWithoutFileId<LegacyLopaRecord>
    {
        public LopaRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        public LopaRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
