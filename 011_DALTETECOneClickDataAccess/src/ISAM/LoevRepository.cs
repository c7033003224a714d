/*
 * Exposes LegacyLoevRecord through IsamRepositoryWithFileId; both constructors only pass a data
 * directory or SqlConnectionData on to the base class.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public sealed class LoevRepository : IsamRepositoryWithFileId<LegacyLoevRecord>
    {
        public LoevRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LoevRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
