/*
 * Typed repository for LegacyLoeuRecord, built on IsamRepositoryWithoutFileId. Its constructors
 * take a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOEU.
    /// </summary>
    public sealed class LoeuRepository : IsamRepositoryWithoutFileId<LegacyLoeuRecord>
    {
        public LoeuRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LoeuRepository(SqlConnectionData connectionData)
           : base(connectionData)
        {
        }
    }
}
