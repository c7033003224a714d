/*
 * Typed repository for LegacyLokxRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOKX.
    /// </summary>
    public class LokxRepository : IsamRepositoryWithFileId<LegacyLokxRecord>
    {
        public LokxRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        public LokxRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
