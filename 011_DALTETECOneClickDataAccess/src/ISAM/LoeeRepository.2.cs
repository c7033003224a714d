/*
 * Typed repository for LegacyLoeeRecord, built on IsamRepositoryWithoutFileId. Its constructors
 * take a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOEE.
    /// </summary>
    public sealed class LoeeRepository : IsamRepositoryWithoutFileId<LegacyLoeeRecord>
    {
        public LoeeRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LoeeRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
