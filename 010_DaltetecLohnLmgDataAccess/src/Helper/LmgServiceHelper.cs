/*
 * Finds a data directory by looking up a Windows service through WMI and reading the /datapath
 * argument from its command line. It returns an empty string when no single service matches or
 * anything throws. It returns null when the command line has no /datapath value in quotes.
 */
using System;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace Daltetec.Lohn.Lmg.DataAccess.Helper
{
    public class LmgServiceHelper
    {
        public static string GetPathFromLmgService(string serviceName)
        {
            try
            {
                string path = string.Empty;
                // Backslashes and apostrophes are escaped so the name cannot end the quoted WQL
                // string literal early.
                var safeServiceName = (serviceName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                var q = string.Format("SELECT * FROM Win32_Service WHERE Name = '" + safeServiceName + "'");
                var query = new WqlObjectQuery(q);

                var searcher = new ManagementObjectSearcher(query);
                var services = searcher.Get();
                if (services.Count == 1)
                {
                    var pathName = services.Cast<ManagementObject>().First()["PathName"].ToString();
                    return path = GetLmgDataPathFromServicePath(pathName);
                }

                return path;
            }
            catch
            {
                return string.Empty;
            }
        }

        private static string GetLmgDataPathFromServicePath(string lmgServicePathName)
        {
            var m = Regex.Match(lmgServicePathName, @"/datapath:.+");
            if (m.Success)
            {
                // Example: /datapath:"D:\Daten" splits on quotes into "/datapath:", "D:\Daten" and
                // an empty tail, so the middle part is returned. An unquoted value, or further
                // quoted arguments after it, change the count and give null.
                var argData = m.Value.Split('"');
                if (argData.Length == 3)
                {
                    return argData[1];
                }
            }

            return null;
        }
    }
}
