/*
 * Reads company records from the ISAM store, looked up by company number or by organization Guid.
 * Guid lookups and organization-id helpers build on the number-based reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
	public sealed class LofiRepository : IsamRepositoryWithoutFileId<LegacyFirma>, ILegacyFirmaRepository
	{
		#region Member Variables

		private Dictionary<string, object> _keys;

		#endregion

		#region Constructors

		public LofiRepository(string dataDirectory)
			: base(dataDirectory) { }

		public LofiRepository(SqlConnectionData connectionData)
			: base(connectionData) { }

		#endregion

		#region Methods

		public LegacyFirma Read(long firmennummer)
		{
			_keys = new Dictionary<string, object> { { "FI_NR", firmennummer } };
			Read(new IsamKeys(new object[] { firmennummer }), out LegacyFirma firma);
			return firma;
		}

		public bool TryRead(long firmennummer, out LegacyFirma firma)
		{
			_keys = new Dictionary<string, object> { { "FI_NR", firmennummer } };
			return TryRead(_keys, out firma);
		}
		/// <summary>
		/// Loads every record and filters in memory. A null list, no match, or several matches
		/// (SingleOrDefault throws InvalidOperationException) all yield null and false.
		/// </summary>
		public bool TryRead(Guid organizationId, out LegacyFirma company)
		{
			IList<LegacyFirma> firmas = ReadAll();

			try
			{
				company = firmas?.SingleOrDefault(c => c.OrganizationId == organizationId);
				return company != null;
			}
			catch (InvalidOperationException)
			{
				company = null;
				return false;
			}
		}
		public Guid ReadCompanyOrgId(int companyNo)
		{
			// Company number 0 returns Guid.Empty without touching the store.
			if (companyNo == 0) return Guid.Empty;
			else return ReadCompanyOrgId(Read(companyNo));
		}
		public static Guid ReadCompanyOrgId(LegacyFirma lofiDs)
		{
			// A null record, a null OrganizationId and an empty Guid all collapse to Guid.Empty,
			// so callers test only one value.
			if (lofiDs == null || lofiDs.OrganizationId == null || lofiDs.OrganizationId.Value == Guid.Empty) return Guid.Empty;
			else return lofiDs.OrganizationId.Value;
		}
		#endregion
	}
}
