/*
 * Typed repository for LegacyLoidRecord, with lookups by GUID. The GUID is written as 32 hex
 * digits with no hyphens, upper-cased, and passed as the only key value to the base Read.
 */
using System;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class LoidRepository : IsamRepositoryWithoutFileId<LegacyLoidRecord>
    {
        public LoidRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LoidRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }

        public LegacyLoidRecord Read(Guid keyGuid)
        {
            IsamKeys keys = new IsamKeys(keyGuid.ToString("N").ToUpper());
            // The base Read's status code is ignored; whatever it put into item is returned.
            Read(keys, out var item);

            return item;
        }

        public long ReadCompanyFromLoid(Guid dsId)
        {
            IsamKeys keys = new IsamKeys(dsId.ToString("N").ToUpper());

            var isamData = Read(keys, out var item);
            // Any status other than Ok gives 0, so 0 also means "not found".
            if (isamData != MistCodes.Ok)
                return 0;

            return item.FirmenNr;
        }

        /// <summary>
        /// Find entry in loid by id and return the entry
        /// </summary>
        /// <param name="generalPath">path to general</param>
        /// <param name="keyGuid">key for finding</param>
        /// <returns></returns>
        public static LegacyLoidRecord ReadRecord(string generalPath, Guid keyGuid)
        {
            // Creates a repository for this one lookup and disposes it afterwards.
            using (var repository = new LoidRepository(generalPath))
            {
                return repository.Read(keyGuid);
            }
        }
    }
}
