/*
 * Exposes LegacyLowyRecord through IsamRepositoryWithFileId; its constructors only pass a data
 * directory or SqlConnectionData to the base.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class LowyRepository : IsamRepositoryWithFileId<LegacyLowyRecord>
    {
        public LowyRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LowyRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
