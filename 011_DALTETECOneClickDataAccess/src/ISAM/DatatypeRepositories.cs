/*
 * Declares the Losp and Loga repositories on IsamRepositoryWithFileId; only the Loga one adds
 * logic, which gathers the records that follow a key position while they keep the same penr and
 * lfn.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class LospRepository : IsamRepositoryWithFileId<LegacyLospRecord>
    {
        public LospRepository(string dataDirectory) : base(dataDirectory)
        {
        }

        public LospRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }

    public class LogaRepository : IsamRepositoryWithFileId<LegacyLogaRecord>
    {
        public LogaRepository(string dataDirectory) : base(dataDirectory)
        {
        }

        public LogaRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }

        /// <summary>
        /// Returns an empty list when positioning on (penr, lfn) for finr fails. Otherwise it reads
        /// forward and stops at the first non-Ok code or the first record whose Pnr or Lfn differs,
        /// so only one adjacent run of matching records is returned.
        /// </summary>
        public IEnumerable<LegacyLogaRecord> ReadAllOfAntrag(long finr, long penr, long lfn)
        {
            var returnValue = new List<LegacyLogaRecord>();
            var positioningResult = Positioning(new IsamKeys(penr, lfn), finr);
            if (positioningResult != MistCodes.Ok)
                return returnValue;

            while (true)
            {
                var result = ReadNext(finr, out var logaRec);
                if (result != MistCodes.Ok || logaRec.Pnr != penr || logaRec.Lfn != lfn)
                    break;

                returnValue.Add(logaRec);
            }

            return returnValue;
        }
    }
}
