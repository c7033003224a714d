/*
 * Extension methods on path strings that list matching files or subdirectories of one folder, or
 * create folders and return their absolute path. The search methods return an empty list instead
 * of throwing when the folder is missing.
 */
using System.Collections.Generic;
using System.IO;

namespace DALTETEC.OneClick.Contracts.Helper;

public static class DirectoryHelper
{
    public static List<FileInfo> SearchFiles(this string dirName, List<string> searchPatterns)
    {
        var dirInfo = new DirectoryInfo(dirName);
        var tempList = new List<FileInfo>();
        if (dirInfo.Exists)
        {
            foreach (var item in searchPatterns)
            {
                // Each pattern is searched separately in the top folder only. A file matching two
                // patterns, such as a.txt for "*.txt" and "a*", is therefore added twice.
                tempList.AddRange(dirInfo.GetFiles(item));
            }
        }

        return tempList;
    }

    public static List<DirectoryInfo> SearchDirectoryies(this string dirName, string searchPatterns)
    {
        var dirInfo = new DirectoryInfo(dirName);
        var tempList = new List<DirectoryInfo>();
        if (dirInfo.Exists)
        {
            tempList.AddRange(dirInfo.GetDirectories(searchPatterns));
        }

        return tempList;
    }

    public static string CreateDirectory(this string parentDir, string subDir)
    {
        var tempDir = new DirectoryInfo(parentDir);
        if (!tempDir.Exists)
            tempDir.Create();
        tempDir = new DirectoryInfo(Path.Combine(parentDir, subDir));
        if (!tempDir.Exists)
            tempDir.Create();

        return tempDir.FullName;
    }

    public static string CreateDirectory(this string subDir)
    {
        var tempDir = new DirectoryInfo(subDir);
        if (!tempDir.Exists)
            tempDir.Create();

        return tempDir.FullName;
    }
}
