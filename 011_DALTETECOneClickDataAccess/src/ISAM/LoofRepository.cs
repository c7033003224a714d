/*
 * Reads LegacyLoofRecord entries within one company's file, either by running number or by member
 * Guid. Number lookups pass a single key value, OF_LFD_NR, alongside the company number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public class LoofRepository : IsamRepositoryWithFileId<LegacyLoofRecord>, ILoofRepository
	{
		#region Constructors

		public LoofRepository(string dataDirectory)
			: base(dataDirectory) { }

		public LoofRepository(SqlConnectionData connectionData)
			: base(connectionData) { }

		#endregion

		#region Methods

		public LegacyLoofRecord Read(long firmennummer, long laufendeNummer)
		{
			Read(new IsamKeys(new object[] { laufendeNummer }), firmennummer, out LegacyLoofRecord loofRecord);
			return loofRecord;
		}
		public bool TryRead(long firmennummer, long lfdnr, out LegacyLoofRecord employee)
		{
			Dictionary<string, object> keys = new Dictionary<string, object> { { "OF_LFD_NR", lfdnr } };
			return TryRead(firmennummer, keys, out employee);
		}
		/// <summary>
		/// Reads all records of the company and filters in memory. Duplicate member ids cause
		/// SingleOrDefault to throw, which is caught and reported as not found.
		/// </summary>
		public bool TryRead(long companyNumber, Guid memberId, out LegacyLoofRecord loofRecord)
		{
			IList<LegacyLoofRecord> loofRecords = ReadAll(companyNumber);

			try
			{
				loofRecord = loofRecords?.SingleOrDefault(r => r.MemberId == memberId);
				return loofRecord != null;
			}
			catch (InvalidOperationException)
			{
				loofRecord = null;
				return false;
			}
		}
		#endregion
	}
}
