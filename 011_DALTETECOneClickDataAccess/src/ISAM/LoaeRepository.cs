/*
 * Exposes LegacyLoaeRecord through IsamRepositoryWithoutFileId; both constructors only pass a data
 * directory or SqlConnectionData on to the base class.
 */
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.Contracts.LegacyData;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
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
