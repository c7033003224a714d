/*
 * Typed repository for LegacyLocfRecord, built on IsamRepositoryWithoutFileId. Its two
 * constructors take a data directory or SQL connection data and only forward them to the base.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    /// <summary>
    /// Contains properties describing SBT layout of LOCF.
    /// </summary>
    public class LocfRepository : IsamRepositoryWithoutFileId<LegacyLocfRecord>
    {
        public LocfRepository(string dataDirectory) : base(dataDirectory)
        {
        }

        public LocfRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
