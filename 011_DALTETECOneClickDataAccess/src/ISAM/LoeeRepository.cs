/*
 * Exposes LegacyLoeeRecord through IsamRepositoryWithoutFileId; both constructors only pass a data
 * directory or SqlConnectionData on to the base class unchanged.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.Contracts.LegacyData;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public sealed class LoeeRepository : IsamRepositoryWithoutFileId<LegacyLoeeRecord>
    {
        public LoeeRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LoeeRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
