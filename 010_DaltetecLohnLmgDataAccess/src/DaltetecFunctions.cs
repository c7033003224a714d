/*
 * Resolves a customer number for a given year. The data directory comes from the LMG service path
 * or, if that is empty, from the scheduler service's registry ImagePath. The year's record is read
 * from the Lopa ISAM repository in that directory, and a number beginning with 9915 has its first
 * two digits replaced by 14. Failures in the repository read and the registry lookup end in 0 or
 * an empty string rather than an exception.
 */
using Dorrinex.Service.MessageGateway.Contract;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.Zip;
using System;
using System.IO.Compression;
using System.Text;
using Microsoft.Win32;

namespace Daltetec.Lohn.Lmg.DataAccess
{
    public static class DaltetecFunctions
    {
        public static long GetDaltetecKdNr(int paramYear)
        {
            // Years above 9999 give 0 without touching the disk. Otherwise only the last two
            // digits form the key, so 2024 reads record 24.
            if (paramYear > 9999) return 0;
            string datadir = GetLohnDataDirFromLmg();

        var kundenNr = CheckTestKundenNr(GetKdNrFromLopa(paramYear % 100, datadir));
            return kundenNr;
        }

        private static long GetKdNrFromLopa(int yearLopa, string dataDirectory)
        {
            try
            {
                // The repository is disposed on every path. An exception, a null record or a
                // status other than Kein_Mist each give 0.
                using (var lopaRep = new DALTETEC.OneClick.DataAccess.ISAM.LopaRepository(dataDirectory))
                {
                    var key = new IsamKeys(yearLopa);
                    DALTETEC.OneClick.Contracts.LegacyData.LegacyLopaRecord rec;
                    var ret = lopaRep.Read(key, out rec);
                    if (rec != null && ret == MistCodes.Kein_Mist)
                    {
                        return rec.KundenNr;
                    }
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static long CheckTestKundenNr(long lopaKdNr)
        {
            // Example: 99151234 becomes 14151234. The digit count is unchanged, so the parse back
            // into the long succeeds.
            if (lopaKdNr.ToString().StartsWith("9915"))
            {
                StringBuilder builder = new StringBuilder(lopaKdNr.ToString());
                builder.Remove(0, 2).Insert(0, "14");
                long.TryParse(builder.ToString(), out lopaKdNr);
            }
            return lopaKdNr;
        }

        /// <returns>PathZumService oder wenn nicht gefunden der Dorrinex Service</returns>
        private static string GetLohnDataDirFromLmg()
        {
            var pathFromLmg = Daltetec.Lohn.Lmg.DataAccess.Helper.LmgServiceHelper.GetPathFromLmgService(DALTETEC.OneClick.Contracts.Constants.LmgServiceName);
            // The registry is read even when the LMG path is found. Its value is used only if the
            // LMG path is null or empty.
            var pathFromDorrinexScheduler = GetDorrinexSchedulerServerRegisterEintrag();
            if (string.IsNullOrEmpty(pathFromLmg)) return pathFromDorrinexScheduler;
            return pathFromLmg;
        }

        /// <summary>
        /// Registry value fuer den DorrinexSchedulerServer 
        /// </summary>
        private static string GetDorrinexSchedulerServerRegisterEintrag()
        {
            var path = string.Empty;
            var schlusselWort = "datapath:";
            try
            {
                var registry = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\DORRINEX Scheduler Server", "ImagePath", "Nichts");
                // A missing registry key makes GetValue return null, which throws here and ends in
                // the empty string through the catch. A keyword that is absent or at index 0
                // leaves the path empty.
                var indexOfPath = registry.IndexOf(schlusselWort, StringComparison.InvariantCulture);
                if (indexOfPath > 0)
                {
                    // Example: datapath:"C:\Data\" yields c:\data, after the quotes are trimmed,
                    // the text is lowercased and trailing backslashes are removed.
                    path = registry.Substring(indexOfPath + schlusselWort.Length).Trim(new[] { '\"' }).ToLower().TrimEnd('\\');
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return path;
        }
    }
}
