/*
 * Typed repository for LegacyLoktRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    /// <summary>
    /// Contains properties describing SBT layout of Lokt.
    /// </summary>
    public class LoktRepository : IsamRepositoryWithFileId<LegacyLoktRecord>
    {
        public LoktRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        public LoktRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
