/*
 * Exposes LegacyLoesRecord through IsamRepositoryWithoutFileId; both constructors only pass a data
 * directory or SqlConnectionData on to the base class unchanged.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.Contracts.LegacyData;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public sealed class LoesRepository : IsamRepositoryWithoutFileId<LegacyLoesRecord>
    {
        public LoesRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LoesRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
