/*
 * Reads employee records per company, by personnel number or by member Guid. Number lookups use
 * the single key PE_NR. Guid lookups scan the company's full list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public sealed class LopeRepository : IsamRepositoryWithFileId<LegacyPersonal>, ILegacyPersonalRepository
	{
		#region Constructors

		public LopeRepository(string dataDirectory)
			: base(dataDirectory) { }

		public LopeRepository(SqlConnectionData connectionData)
			: base(connectionData) { }

		#endregion

		#region Methods

		public LegacyPersonal Read(long firmennummer, long personalnummer)
		{
			Read(new IsamKeys(new object[] { personalnummer }), firmennummer, out LegacyPersonal personal);
			return personal;
		}
		public bool TryRead(long firmennummer, long personalnummer, out LegacyPersonal employee)
		{
			Dictionary<string, object> keys = new Dictionary<string, object> { { "PE_NR", personalnummer } };
			return TryRead(firmennummer, keys, out employee);
		}

		/// <summary>
		/// A missing list or no match gives false. Several employees sharing the Guid make
		/// SingleOrDefault throw; this is caught and also gives false.
		/// </summary>
		public bool TryRead(long companynumber, Guid memberId, out LegacyPersonal employee)
		{
			IList<LegacyPersonal>employees = ReadAll(companynumber);

			try
			{
				employee = employees?.SingleOrDefault(e => e.MemberId == memberId);
				return employee != null;
			}
			catch (InvalidOperationException)
			{
				employee = null;
				return false;
			}
		}
		#endregion
	}
}
