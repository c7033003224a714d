/*
 * Exposes LegacyLoeuRecord through IsamRepositoryWithoutFileId; both constructors only pass a data
 * directory or SqlConnectionData on to the base class.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public sealed class LoeuRepository : IsamRepositoryWithoutFileId<LegacyLoeuRecord>
    {
        public LoeuRepository(string dataDirectory) : base(dataDirectory)
        {
        }

        public LoeuRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
