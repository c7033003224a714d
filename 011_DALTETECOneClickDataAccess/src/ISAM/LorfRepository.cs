/*
 * Exposes the ISAM repository without file id for LegacyLorfRecord under ILorfRepository, adding
 * no members of its own.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public class LorfRepository : IsamRepositoryWithoutFileId<LegacyLorfRecord>, ILorfRepository
	{
		#region Constructors

		public LorfRepository(string dataDirectory)
			: base(dataDirectory) { }

		public LorfRepository(SqlConnectionData connectionData)
			: base(connectionData) { }

		#endregion
	}
}
