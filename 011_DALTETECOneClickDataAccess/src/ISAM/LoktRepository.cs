/*
 * Exposes LegacyLoktRecord through IsamRepositoryWithFileId; both constructors only pass a data
 * directory or SqlConnectionData on to the base class.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class LoktRepository : IsamRepositoryWithFileId<LegacyLoktRecord>
    {
        public LoktRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LoktRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
