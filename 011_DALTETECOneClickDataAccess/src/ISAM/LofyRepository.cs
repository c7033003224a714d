/*
 * Typed repository for LegacyLofyRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of Lofy.
    /// </summary>
    public class LofyRepository : IsamRepositoryWithFileId<LegacyLofyRecord>
    {
        public LofyRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        public LofyRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
