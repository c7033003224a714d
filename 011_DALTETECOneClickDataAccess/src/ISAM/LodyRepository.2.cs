/*
 * Typed repository for LegacyLodyRecord, built on IsamRepositoryWithoutFileId. Its constructors
 * take a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LODY.
    /// </summary>
    public class LodyRepository : IsamRepositoryWithoutFileId<LegacyLodyRecord>
    {
        public LodyRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LodyRepository(SqlConnectionData connectionData)
                    :base(connectionData)
        {
        }
    }
}
