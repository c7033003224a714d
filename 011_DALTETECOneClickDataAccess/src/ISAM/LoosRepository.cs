/*
 * Looks up a LegacyLoosRecord by network member Guid, scanning all records of a store that has no
 * file id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public class LoosRepository : IsamRepositoryWithoutFileId<LegacyLoosRecord>, ILoobRepository
	{
		#region Constructors

		public LoosRepository(string dataDirectory)
			: base(dataDirectory) { }

		public LoosRepository(SqlConnectionData connectionData)
			: base(connectionData) { }

		#endregion

		#region Methods
		public bool TryRead(Guid memberId, out LegacyLoosRecord record)
		{
			IList<LegacyLoosRecord> records = ReadAll();

			// The bare catch turns any exception from the scan, not only duplicate matches, into
			// false with a null record.
			try
			{
				record = records?.SingleOrDefault(r => r.NetworkMemberId == memberId);
				return record != null;
			}
			catch
			{
				record = null;
				return false;
			}
		}
		#endregion
	}
}
