/*
 * Carries one progress report: the total file count, the index of the file just handled, and its
 * path or an error text.
 */
using System;

namespace DALTETEC.OneClick.Zip;

public class ProgressChangedEventArgs : EventArgs
{
  public ProgressChangedEventArgs(int totalFileCount, int fileCount, string nextFile)
  {
    TotalFileCount = totalFileCount;
    FileCount      = fileCount;
    NextFile       = nextFile;
  }


  public int TotalFileCount { get; set; }
  public int FileCount      { get; set; }
  public string NextFile    { get; set; }
}
