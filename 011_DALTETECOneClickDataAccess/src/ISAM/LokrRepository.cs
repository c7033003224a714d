/*
 * Exposes LegacyLokrRecord through IsamRepositoryWithFileId; its constructors only pass a data
 * directory or SqlConnectionData to the base.
 */
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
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
