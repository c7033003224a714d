using System;
using System.IO;
using System.Management;
using System.Text;

namespace DALTETEC.OneClick.Contracts.UncPathResolve
{
    public class UncPathResolver
    {
        /// <summary>
        /// Wandeln des Local Path in den UNC Path
        /// </summary>
        /// <param name="path">Pfad in ein UNC Path umgewandelt wird, falls im Local Path eine Freigabe enthalten ist.</param>
        /// <returns>Local Path oder eine UNC Path</returns>
        public static string GetUniversalPath(string path)
        {
            string result = path;
            try
            {
                GetNetShares shares = new GetNetShares();
                // Only shares on this machine are enumerated. The first share whose path is a
                // prefix of the given path wins, so the enumeration order decides when shares are
                // nested.
                foreach (GetNetShares.ShareInfo si in shares.EnumNetShares("127.0.0.1"))
                {
                    // Shares with an empty path are skipped, because an empty prefix would match
                    // every path.
                    if (si.Path.Length > 0)
                    {
                        if (path.StartsWith(si.Path, StringComparison.OrdinalIgnoreCase)
                            && (path.Length == si.Path.Length || si.Path.EndsWith(@"\") || path[si.Path.Length] == '\\'))
                        {
                            string fullName = path.Substring(si.Path.Length);
                            return BuildPath(@"\\" + Environment.MachineName, si.ShareName, fullName);
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached when no share matches or the enumeration throws; the input is then returned
            // unchanged.
            return result;
        }

        /// <summary>
        /// Verkettet die einzelnen Pfadteile.
        /// </summary>
        /// <remarks>
        /// Zum Verketten von Pfadeteilen so, wie es mit dem 'Path.Combine(xx, xx)' gemacht wird. 
        /// Es fügt die notwendigen Backslashs zwischen den Teilen hinzu.
        /// </remarks>
        public static string BuildPath(string pathPart1, string pathPart2, string pathPart3)
        {
            StringBuilder txt = new StringBuilder();
            txt.Append(pathPart1);
            // The last character is read without a length check, so an empty first or second part
            // throws. The third part is appended as given.
            if (pathPart1[pathPart1.Length - 1] != '\\') txt.Append(@"\");
            txt.Append(pathPart2);
            if (pathPart2[pathPart2.Length - 1] != '\\') txt.Append(@"\");
            txt.Append(pathPart3);
            return txt.ToString();
        }
    }
}
