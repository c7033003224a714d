using System.Data;
using System.IO;
using DALTETEC.OneClick.Contracts.Ini;

namespace DALTETEC.OneClick.Contracts.Communication
{
    /// <summary>
    /// The file LMGHANDLER.INI in the data folder of the message gateway: it names the payroll data
    /// folder that the gateway's messages belong to.
    /// </summary>
    public class LmgHandlerIni
    {
        public const string LmgHandlerIniName = "LMGHANDLER.INI";

        [IniEntry("Allgemein", "LohnDataPath", DbType.String)]
        public string LohnDataPath { get; set; }

        /// <summary>
        /// Null when the folder is not given or has no LMGHANDLER.INI.
        /// </summary>
        public static LmgHandlerIni GetHandlerIni(string dataPath)
        {
            if (string.IsNullOrEmpty(dataPath))
                return null;
            var path = Path.Combine(dataPath, LmgHandlerIniName);
            return File.Exists(path) ? IniSerializer.Deserialize<LmgHandlerIni>(path) : null;
        }
    }
}
