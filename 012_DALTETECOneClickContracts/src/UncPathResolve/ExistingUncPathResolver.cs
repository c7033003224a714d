using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DALTETEC.OneClick.Contracts.UncPathResolve
{
    public static class ExistingUncPathResolver
    {
        // Using named parameters to mimic the Win32 API signature.
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection(
            [MarshalAs(UnmanagedType.LPTStr)] string localName,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
            ref int length);

        /// <summary>
        /// Returns the path unchanged unless it begins with a drive letter and a colon and
        /// WNetGetConnection succeeds for that drive. A local drive or a too-small buffer gives a
        /// non-zero result.
        /// </summary>
        public static string GetUNCPath(string originalPath)
        {
            StringBuilder sb = new StringBuilder(512);

            // size passes the buffer capacity in and receives the length that was needed.
            int size = sb.Capacity;

            // Look for the ":" in the Drive Path format path, i.e. X:\directory.
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                // Retrieve the drive letter provided.
                char c = originalPath[0];

                // Check if the drive letter is valid.
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                {
                    // Attempt to retrieve the UNC path.
                    if (WNetGetConnection(originalPath.Substring(0, 2), sb, ref size) == 0)
                    {
                        DirectoryInfo dir = new DirectoryInfo(originalPath);

                        // Strips the root. For example, "X:\data\a.txt" with X: mapped to
                        // \\server\share becomes "\\server\share\data\a.txt". GetFullPath also
                        // resolves ".." segments.
                        string path = Path.GetFullPath(originalPath).Substring(Path.GetPathRoot(originalPath).Length);

                        return Path.Combine(sb.ToString().TrimEnd(), path);
                    }
                }
            }

            // Not a valid Drive Letter Path i.e. X:\Directory.
            return originalPath;
        }

        public static string UNCPath(string originalPath)
        {
            // if path starts with "\\" means it is a unc path
            if (!originalPath.StartsWith("\\\\"))
            {
                // Reads the mapping the current user has stored under HKCU\Network\<letter>. An
                // empty path throws here.
                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Network\" + originalPath[0]);

                try
                {
                    if (registryKey != null)
                    {
                        // Appends everything after the first two characters, so "X:\data" becomes
                        // RemotePath followed by "\data".
                        return registryKey.GetValue("RemotePath") + originalPath.Remove(0, 2);
                    }
                }
                finally
                {
                    // Runs on the return path too, so the key is always released.
                    registryKey?.Dispose();
                }
            }

            return originalPath;
        }
    }
}
