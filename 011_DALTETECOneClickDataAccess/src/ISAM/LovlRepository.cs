/*
 * Reads one employee's contracts within a company, matched on VL_PNR, and keeps only those marked
 * "V".
 */
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public sealed class LovlRepository : IsamRepositoryWithFileId<LegacyVertrag>, ILegacyVwlVertraegeRepository
	{
		#region Constructors

		public LovlRepository(string dataDirectory)
			:base(dataDirectory) {}

		public LovlRepository(SqlConnectionData connectionData)
			: base(connectionData) { }
		#endregion

		#region Methods
		public IList<LegacyVertrag> Read(long firmennummer, long personalnummer)
		{
			var keys = new Dictionary<string, object> { { "VL_PNR", personalnummer } };
			var vertraege = ReadMany(firmennummer, keys);
			// The comparison is exact and case-sensitive, so "v", null or any other mark is
			// dropped from the result.
			return vertraege.Where(v => "V".Equals(v.Vertragsmerkmal)).ToList();
		}
		#endregion
	}
}
