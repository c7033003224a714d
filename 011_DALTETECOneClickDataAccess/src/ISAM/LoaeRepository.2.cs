/*
 * Typed repository for LegacyLoaeRecord, built on IsamRepositoryWithoutFileId. Its constructors
 * take a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOAE.
    /// </summary>
    public class LoaeRepository : IsamRepositoryWithoutFileId<LegacyLoaeRecord>
    {
        public LoaeRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LoaeRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
