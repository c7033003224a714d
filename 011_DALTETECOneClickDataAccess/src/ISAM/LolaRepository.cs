/*
 * Exposes the file-id based ISAM repository for LegacyLohnart records under its repository
 * contract, adding no members of its own.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public sealed class LolaRepository : IsamRepositoryWithFileId<LegacyLohnart>, ILegacyLohnartRepository
	{
		#region Constructors

		public LolaRepository(string dataDirectory)
			: base(dataDirectory) { }

		public LolaRepository(SqlConnectionData connectionData)
			: base(connectionData) { }

		#endregion
	}
}
