/*
 * Typed repository for LegacyBank, exposed as ILegacyBankRepository and built on
 * IsamRepositoryWithoutFileId. Its constructors only forward a directory or connection data.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of Loba.
    /// </summary>
	public sealed class LobaRepository : IsamRepositoryWithoutFileId<LegacyBank>, ILegacyBankRepository
    {
        public LobaRepository(string dataDirectory) : base(dataDirectory)
        {
        }

        public LobaRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }
}
