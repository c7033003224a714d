/*
 * Finds the data path of a Windows service by querying WMI for the Win32_Service with the given
 * name and reading the "/datapath:" argument from its command line. An empty string comes back on
 * any exception or unless exactly one service matches; null comes back when the command line has
 * no usable quoted data path.
 */
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System;

namespace Daltetec.Lohn.Lmg.DataAccess.Helper
{
    /// <summary>
    /// LmgServiceHelper
    /// </summary>
    public class LmgServiceHelper
    {
        public static string GetPathFromLmgService(string serviceName)
        {
            try
            {
                string result = string.Empty;
                // Backslashes and single quotes are escaped so the name stays inside the WQL
                // string literal; a null name becomes an empty one.
                var escapedServiceName = (serviceName ?? string.Empty).Replace(@"\", @"\\").Replace("'", @"\'");
                var wmiService = new ManagementObjectSearcher($"SELECT * FROM Win32_Service WHERE Name = '" + escapedServiceName + "'");
                var wmiServices = wmiService.Get();
                if (wmiServices.Count == 1)
                {
                    return result = GetLmgDataPathFromServicePath(wmiServices.Cast<ManagementObject>().First()["PathName"].ToString());
                }

                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        private static string GetLmgDataPathFromServicePath(string lmgServicePathName)
        {
            // Example: a PathName ending in /datapath:"D:\Data" matches /datapath:"D:\Data",
            // splitting on '"' gives "/datapath:", "D:\Data" and "", so three parts return
            // D:\Data; an unquoted value yields one part and null.
            var datapath = Regex.Match(lmgServicePathName, "/datapath:.+");
            if (datapath.Success)
            {
                var paths = datapath.Value.Split('"');
                if (paths.Length == 3)
                {
                    return paths[1];
                }
            }

            return null;
        }
    }
}
