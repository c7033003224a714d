using System;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LegacyRepositories;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of Loxy.
    /// </summary>
	public class Loxyrepository : IsamRepositoryWithoutFileId<LegacyLoxyRecord>, ILegacyLoxyRepository
    {
	    /// <summary>
	    /// Repository for LOXY, a table shared across companies.
	    /// </summary>
	    public Loxyrepository(string dataDirectory):base(dataDirectory)
	    {
	    }
		public Loxyrepository(SqlConnectionData connectionData)
			: base(connectionData)
		{
		}


        #region Crud

        public LegacyLoxyRecord Read(Guid memberId)
        {
            // LOXY is keyed by file and keys, not by the member id: the record is found by a scan, as in TryRead.
            return ReadAll()?.FirstOrDefault(e => e.ADS_GUID == memberId);
        }

        /// <summary>
        /// Loads the whole table and filters in memory; file 502 matches on one key, 504 on two and
        /// 547 on three, and any other file number returns false.
        /// </summary>
        public bool TryRead(long datei, long schluessel1, long schluessel2, long schluessel3, out LegacyLoxyRecord access)
        {
            var all = ReadAll();
            try
            {
                access = null;
                switch (datei)
                {
                    case 502:
                        access = all?.SingleOrDefault(e => e.Datei == datei && e.Schluessel1 == schluessel1);
                        break;
                    case 504:
                        access = all?.SingleOrDefault(e => e.Datei == datei && e.Schluessel1 == schluessel1 && e.Schluessel2 == schluessel2);
                        break;
                    case 547:
                        access = all?.SingleOrDefault(e => e.Datei == datei && e.Schluessel1 == schluessel1 && e.Schluessel2 == schluessel2 && e.Schluessel3 == schluessel3);
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                access = null;
                return false;
            }

            return access != null;
        }

        public bool Delete(Guid memberId)
        {
            // As in Read(Guid): the record is found by a scan, then deleted by its keys.
            return Read(memberId) is LegacyLoxyRecord access && Delete(access) == MistCodes.Ok;
        }

        #endregion

        /// <summary>
        /// Read the first LOXY record to get the license and number of workplaces from this entry.
        /// </summary>
        /// <param name="companyNo">no of company</param>
        /// <returns></returns>
		public LegacyLoxyRecord ReadCompanyLoxyRecord(int companyNo)
		{
			LegacyLoxyRecord result = null;

			// Descending positioning on file 502 and the company, then a key check on the record
			// read, because the next record may belong to another file or company.
			if (Positioning(new IsamKeys(502, companyNo), SortingModes.Default) == MistCodes.Ok && ReadNext(out var record) == MistCodes.Ok && record.Datei == 502 && record.Schluessel1 == companyNo)
			{
				result = record;
			}

			return result;

		}
	}
}
