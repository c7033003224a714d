/*
 * Typed repository for LegacyLoesRecord, built on IsamRepositoryWithoutFileId. Its constructors
 * take a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOES.
    /// </summary>
    public sealed class LoesRepository : IsamRepositoryWithoutFileId<LegacyLoesRecord>
    {
        public LoesRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LoesRepository(SqlConnectionData connectionData)
           : base(connectionData)
        {
        }
    }
}
