/*
 * Typed repository for LegacyLokrRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data, nothing more.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of Lokr.
    /// </summary>
    public class LokrRepository : IsamRepositoryWithFileId<LegacyLokrRecord>
    {
        public LokrRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LokrRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
