/*
 * Typed repository for LegacyLoebRecord that can rebuild a payload split across consecutive
 * records that share one key. Construction and the single-record operations are left to
 * IsamRepositoryWithFileId.
 */
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOEB.
    /// </summary>
    public sealed class LoebRepository : IsamRepositoryWithFileId<LegacyLoebRecord>
    {
        public LoebRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LoebRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }

        /// <summary>
        /// Positions on the six key values, then reads forward and appends each record's
        /// DatensatzPart, fitted to DatensatzPartLaenge. If positioning fails, sb is left
        /// unchanged.
        /// </summary>
        public void GetDataOfKey(StringBuilder sb, long fiNr, IsamDate pzVon, IsamDate pzBis, long lfn, long bnr, string dsKz, long dsIdentKey)
        {
            var keys = new IsamKeys(pzVon, pzBis, lfn, bnr, dsKz, dsIdentKey);
			
            var mistCode = Positioning(keys, fiNr);

            if (mistCode != MistCodes.Ok)
                return;

            // The loop stops at the first failed read or at the first record whose key fields
            // differ. The status is tested first, so the fields of a failed read are never
            // compared.
            while (true)
            {
                mistCode = ReadNext(fiNr, out var ds);
                if (mistCode != MistCodes.Ok ||
                    ds.PruefzeitraumVon != pzVon || ds.PruefzeitraumBis != pzBis ||
                    ds.LfdNummer != lfn || ds.BetriebsNr != bnr || ds.DatensatzKuerzel != dsKz ||
                    ds.DatensatzIdentKey != dsIdentKey)
                {
                    break;
                }

                sb.Append(StringHelper.TruncPadR(ds.DatensatzPart, System.Convert.ToInt32(ds.DatensatzPartLaenge)));
            }
        }
    }
}
