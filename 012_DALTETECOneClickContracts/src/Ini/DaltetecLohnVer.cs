using System;
using System.Data;
using System.IO;

namespace DALTETEC.OneClick.Contracts.Ini
{
    /// <summary>
    /// Stellt die DALTETEC-LOHN.VER Datei dar.
    /// </summary>
    public class DaltetecLohnVer
    {
        private const string DaltetecLohnVerName = "DALTETEC-LOHN.VER";

        private const string AllgemeinSection = "Allgemein";

        private const string VersionKey = "Version";

        private const string DatumKey = "Datum";

        private const string UpdNrKey = "UpdNr";

        /// <summary>
        /// Liefert den Versionsstrang der Lohn-Installation (17.00).
        /// </summary>
        [IniEntry(AllgemeinSection, VersionKey, DbType.String)]
        public string Version { get; set; }

        /// <summary>
        /// Liefert das Datum.
        /// </summary>
        [IniEntry(AllgemeinSection, DatumKey, DbType.String)]
        public string Datum { get; set; }

        /// <summary>
        /// Liefert die UPD-Nummer.
        /// </summary>
        [IniEntry(AllgemeinSection, UpdNrKey, DbType.String)]
        public string UpdNr { get; set; }

        /// <summary>
        /// Liefert die DALTETEC-LOHN.VER Datei von dem übergebenen Pfad der Lohn aus dem Installationsverzeichnis.
        /// Wenn keine Datei vorhanden ist, wird NULL zurück gegeben.
        /// </summary>
        /// <param name="filePath">Pfad der Lohn aus dem Installationsverzeichnis.</param>
        /// <returns>DaltetecLohnVer-Objekt oder NULL.</returns>
        public static DaltetecLohnVer GetDaltetecLohnVer(string filePath)
        {
            string path = Path.Combine(filePath, DaltetecLohnVerName);
            // A missing file yields null instead of an exception; a file that exists but cannot be
            // read still throws.
            if (File.Exists(path))
            {
                return IniSerializer.Deserialize<DaltetecLohnVer>(path);
            }
            return null;
        }

        /// <summary>
        /// Liefert die installierte Version zurück. Wenn noch keine Installation vorliegt, wird Null zurück gegeben.
        /// </summary>
        /// <param name="filePath">Pfad der Lohn aus dem Installationsverzeichnis.</param>
        public static Version GetLohnVersion(string filePath)
        {
            var lohnVer = GetDaltetecLohnVer(filePath);
            if (lohnVer == null || lohnVer.Version == null)
            {
                return null;
            }

            // Version must be exactly "major.minor". "17.00" splits into 17 and 0, while "17" or
            // "17.00.1" returns null.
            string[] versionArr = lohnVer.Version.Split('.');
            if (versionArr.Length != 2)
            {
                return null;
            }

            // A missing or non-numeric UpdNr leaves updNr at 0. For example, Version "17.00" with
            // UpdNr "5" gives 17.0.5, and with no UpdNr it gives 17.0.0.
            int.TryParse(lohnVer.UpdNr, out int updNr);
            // Non-numeric version parts make int.Parse throw FormatException. Negative parts make
            // the Version constructor throw ArgumentOutOfRangeException.
            return new Version(int.Parse(versionArr[0]), int.Parse(versionArr[1]), updNr);
        }
    }
}
