/*
 * Wraps System.IO lookups and folder creation as string extension methods, so a path string can be
 * searched or turned into an existing folder directly. The search methods return an empty list
 * instead of throwing when the folder does not exist. The create methods return the full path of
 * the folder afterwards.
 */
using System.Collections.Generic;
using System.IO;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class DirectoryHelper
    {
        /// <summary>
        /// Runs GetFiles once per pattern on the top directory only and appends the results in
        /// pattern order. A file matching two patterns, such as "*.csv" and "a*", is listed twice.
        /// </summary>
        public static List<FileInfo> SearchFiles(this string dirName, List<string> searchPatterns)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dirName);
            List<FileInfo> files = new List<FileInfo>();
            if (dirInfo.Exists)
            {
                foreach (var pattern in searchPatterns)
                {
                    files.AddRange(dirInfo.GetFiles(pattern));
                }
            }
            return files;
        }

        public static List<DirectoryInfo> SearchDirectoryies(this string dirName, string searchPatterns)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dirName);
            List<DirectoryInfo> dirInfos = new List<DirectoryInfo>();
            if (dirInfo.Exists)
            {
                dirInfos.AddRange(dirInfo.GetDirectories(searchPatterns));
            }
            return dirInfos;
        }

        /// <summary>
        /// Creates the parent first, then the combined path. Calling DirectoryInfo.Create on an
        /// existing folder changes nothing, so repeated calls return the same full path.
        /// </summary>
        public static string CreateDirectory(this string parentDir, string subDir) 
        {
            DirectoryInfo dirInfo = new DirectoryInfo(parentDir);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            dirInfo = new DirectoryInfo(Path.Combine(parentDir, subDir));
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }            
            return dirInfo.FullName;
        }

        public static string CreateDirectory(this string subDir)
        {          
            DirectoryInfo dirInfo = new DirectoryInfo(subDir);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            return dirInfo.FullName;
        }

    }
}
