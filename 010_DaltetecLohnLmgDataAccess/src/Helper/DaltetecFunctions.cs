using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Cryptography;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using System;
using System.Text;

namespace Daltetec.Lohn.Lmg.DataAccess.Helper
{
    /// <summary>
    /// Holt sich aus dem ISAM die DALTETEC KdNr passend zum Jahr
    /// </summary>
    public static class DaltetecFunctions
    {
        /// <summary>
        ///  Gibt die DALTETEC KdNr in Abhängigkeit zum Jahr zurück.
        /// 
        /// Erstellt die Verbindung in Abhängigkeit des registrierten Services Lohnmanager.
        /// </summary>
        /// <param name="paramYear">Jahr, zu dem die KdNr aus der Lopa gesucht wird.</param>
        /// <returns>Gibt die KdNr zum Jahr aus dem Lopa zurück</returns>
        public static long GetDaltetecKdNr(int paramYear)
        {
            // Years above 9999 give 0, the same value as "not found".
            if(paramYear > 9999)
            {
                return 0;
            }
            var path = GetLohnDataDirFromLmg();
            // Only the two-digit year is used as the key, for example 2024 becomes 24.
            return CheckTestKundenNr(GetKdNrFromLopa(paramYear % 100, path));
        }

        /// <summary>
        /// MD5 of the object's UTF-8 XML serialization. Equal serializations give equal hashes.
        /// </summary>
        public static string GetCrc(this object org)
        {
            var config = Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Crosscutting.Logging.Log4NetLogger.LogFileTypes.LohnService); 

            var serializedXml = config.SerializerToSting(org);
            var bytes = Encoding.UTF8.GetBytes(serializedXml);

            return bytes.GetMD5Hash();

        }

        /// <summary>
        /// Hole die KLientennummer aus dem Lopa
        /// </summary>
        /// <param name="yearLopa"></param>
        /// <param name="dataDirectory"></param>
        /// <returns></returns>
        private static long GetKdNrFromLopa(int yearLopa, string dataDirectory)
        {
            try
            {
                // Any read or open failure, or a missing record, yields 0.
                using (LopaRepository lopa = new LopaRepository(dataDirectory))
                {
                    IsamKeys key = new IsamKeys(yearLopa);
                    if (lopa.Read(key, out var item) == MistCodes.Ok && item != null)
                    {
                        return item.KundenNr;
                    }
                    return 0;
                }
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Prüft ob die DB eine Testdatebank gewesen ausgelesen worden
        /// </summary>
        /// <param name="lopaKdNr"></param>
        /// <returns></returns>
        private static long CheckTestKundenNr(long lopaKdNr)
        {
            // Numbers starting with 9915 are rewritten by replacing the leading "99" with "14",
            // for example 99151234 becomes 14151234. The value is unchanged if parsing fails.
            if (lopaKdNr.ToString().StartsWith("9915"))
            {
                var sb = new StringBuilder(lopaKdNr.ToString());
                sb.Remove(0, 2);
                sb.Insert(0, "14");

                long.TryParse(sb.ToString(), out lopaKdNr);
            }

            return lopaKdNr;
        }

       
        
        #region Provisorische Registerpruefung Lohndatenverzeichnis
        /// <summary>
        /// Behelfskonstruktion, um das Lohndatenverzeichnis aus dem Lmg herauszufinden
        /// </summary>
        /// <returns></returns>
        private static string GetLohnDataDirFromLmg()
        {
            // The registered gateway service path wins. The registry value is read anyway and used
            // only when that path is empty.
            var lmgDir = LmgServiceHelper.GetPathFromLmgService(Constants.LmgServiceName);
            var regPathVar = GetDorrinexSchedulerServerRegisterEintrag();

            if (string.IsNullOrEmpty(lmgDir))
            {
                return regPathVar;
            }
            return lmgDir;
        }

        /// <summary>
        /// Schauen nach dem interne Lohndataverzeichnis
        /// </summary>
        /// <returns></returns>
        private static string GetDorrinexSchedulerServerRegisterEintrag()
        {
            //Auslesen des RegistryKey
            string path = string.Empty;
            string marker = "datapath:";
            try
            {
                // "Nichts" is returned when the value is absent but the key exists. It contains no
                // marker, so the path stays empty.
                string imagePath = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\DORRINEX Scheduler Server", "ImagePath", "Nichts");
                int markerIndex = imagePath.IndexOf(marker, StringComparison.InvariantCulture);
                // The marker must not be at index 0. The text after it has its quotes removed, is
                // lower-cased and loses a trailing backslash.
                if (markerIndex > 0)
                {
                    path = imagePath.Substring(markerIndex + marker.Length).Trim('"').ToLower().TrimEnd('\\');
                }
            }
            catch
            {
                return string.Empty;
            }

            return path;
        }
        #endregion
    }
}
