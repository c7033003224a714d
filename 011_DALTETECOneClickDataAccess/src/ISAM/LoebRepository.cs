/*
 * Joins data that is split across several Loeb records. GetDataOfKey positions on a six-part key
 * for fiNr and appends each following record's DatensatzPart, in read order, to the caller's
 * StringBuilder; a failed positioning appends nothing.
 */
using System;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public sealed class LoebRepository : IsamRepositoryWithFileId<LegacyLoebRecord>
    {
        public LoebRepository(string dataDirectory) : base(dataDirectory)
        {
        }
        public LoebRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }

        public void GetDataOfKey(StringBuilder sb, long fiNr, IsamDate pzVon, IsamDate pzBis, long lfn, long bnr,
            string dsKz, long dsIdentKey)
        {
            var isamKey = new IsamKeys(pzVon, pzBis, lfn, bnr, dsKz, dsIdentKey);

            MistCodes startpointResult = Positioning(isamKey, fiNr);
            if (startpointResult != MistCodes.Ok)
                return;

            while (true)
            {
                var nextResult = ReadNext(fiNr, out var loeb);
                // Reading stops at the first non-Ok code or the first record that differs in any
                // of the six key fields.
                if (nextResult != MistCodes.Ok || loeb.PruefzeitraumVon != pzVon || loeb.PruefzeitraumBis != pzBis ||
                    loeb.LfdNummer != lfn || loeb.BetriebsNr != bnr || loeb.DatensatzKuerzel != dsKz ||
                    loeb.DatensatzIdentKey != dsIdentKey)
                    break;

                // Each part is cut or padded on the right to DatensatzPartLaenge; Convert.ToInt32
                // throws if that length is outside the int range.
                sb.Append(loeb.DatensatzPart.TruncPadR(Convert.ToInt32(loeb.DatensatzPartLaenge)));
            }
        }
    }
}
