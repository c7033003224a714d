/*
 * Typed repository for LegacyLoocRecord, built on IsamRepositoryWithoutFileId. Its constructors
 * take a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    /// <summary>
    /// Contains properties describing SBT layout of LOOC.
    /// </summary>
    public sealed class LoocRepository : IsamRepositoryWithoutFileId<LegacyLoocRecord>
    {
        public LoocRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LoocRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
