using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DALTETEC.OneClick.Communication.Helper
{
    public static class UNCPathResolver
    {
        [DllImport("mpr.dll", EntryPoint = "WNetGetConnection", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)]  string localName, [MarshalAs(UnmanagedType.LPTStr)]  StringBuilder remoteName, ref int length);

        /// <summary>
        /// Turns a path on a mapped drive letter into its share path; a drive that is not connected
        /// gets the connection remembered for it (UNCPath). Any other input is returned unchanged.
        /// A null path throws.
        /// </summary>
        public static string GetUNCPath(string originalPath)
        {
            // The buffer size is passed in and updated by WNetGetConnection. A share name longer
            // than 512 characters makes the call fail, and then the original path is returned.
            var sb = new StringBuilder(512);
            var size = sb.Capacity;

            // look for the {LETTER}: combination ...
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                // don't use char.IsLetter here - as that can be misleading
                // the only valid drive letters are a-z && A-Z.
                char c = originalPath[0];
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                {
                    // Zero means success; on an error code the remembered connection is used.
                    int error = WNetGetConnection(originalPath.Substring(0, 2), sb, ref size);
                    if (error == 0)
                    {
                        var dir = new DirectoryInfo(originalPath);
                        // Takes the part after the root, e.g. "Z:\a\b" gives "a\b", which is then
                        // appended to the share path.
                        var path = Path.GetFullPath(originalPath)
                            .Substring(Path.GetPathRoot(originalPath).Length);

                        // TrimEnd removes trailing whitespace from the share name before the two
                        // parts are joined.
                        return Path.Combine(sb.ToString().TrimEnd(), path);
                    }
                    return UNCPath(originalPath);
                }
            }

            // not a mapped drive or local drive, 
            // return the original path.
            return originalPath;
        }

        /// <summary>
        /// Pfadumformung angepasst
        /// </summary>
        /// <param name="originalPath"></param>
        /// <returns></returns>
        public static string UNCPath(string originalPath)
        {
            if (!originalPath.StartsWith("\\\\"))
            {
                using (var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Network\\" + originalPath[0]))
                {
                    if (rk != null)
                    {
                        // Drops the first two characters (the drive letter and colon), e.g. "Z:\x"
                        // becomes the RemotePath value followed by "\x".
                        return rk.GetValue("RemotePath")?.ToString() + originalPath.Remove(0, 2);
                    }
                }
            }

            return originalPath;
        }
    }
}
