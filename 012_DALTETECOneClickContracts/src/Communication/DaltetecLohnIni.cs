using System;
using System.Data;
using System.IO;
using DALTETEC.OneClick.Contracts.Ini;

namespace DALTETEC.OneClick.Contracts.Communication
{
    /// <summary>
    /// The settings file DALTETEC-LOHN.INI of a payroll data folder (sections and keys are named in
    /// the README).
    /// </summary>
    public class DaltetecLohnIni
    {
        public const string DaltetecLohnIniName = "DALTETEC-LOHN.INI";

        private const string SqlSection = "SQL";

        private const string LmgSection = "LMG";

        /// <summary>
        /// The main data container value that means the payroll data are kept in SQL Server.
        /// </summary>
        private const string MssqlDataContainer = "MSSQL";

        [IniEntry(SqlSection, "MSQL_SERVER", DbType.String)]
        public string MsqlServer { get; set; }

        [IniEntry(SqlSection, "MSQL_DATENBANK", DbType.String)]
        public string MsqlDatenbank { get; set; }

        [IniEntry(SqlSection, "MAIN_DATACONTAINER", DbType.String)]
        public string MainDataContainer { get; set; }

        [IniEntry(LmgSection, "PIPELOGGER_AKTIV", DbType.Boolean, false)]
        public bool PipeLoggerAktiv { get; set; }

        /// <summary>
        /// "Standard" keeps the payroll archive under the data folder; any other type uses
        /// LmgArchivPath.
        /// </summary>
        [IniEntry(LmgSection, "ARCHIV_TYP", DbType.String)]
        public string LmgArchivType { get; set; }

        [IniEntry(LmgSection, "ARCHIV_PFAD", DbType.String)]
        public string LmgArchivPath { get; set; }

        public bool IstMssqlMainDataContainer()
        {
            return string.Equals(MainDataContainer, MssqlDataContainer, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Null when the data folder has no DALTETEC-LOHN.INI.
        /// </summary>
        public static DaltetecLohnIni GetLohnIni(string dataPath)
        {
            if (string.IsNullOrEmpty(dataPath))
                return null;
            var path = Path.Combine(dataPath, DaltetecLohnIniName);
            return File.Exists(path) ? IniSerializer.Deserialize<DaltetecLohnIni>(path) : null;
        }
    }
}
