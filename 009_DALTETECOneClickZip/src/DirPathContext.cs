/*
 * Groups file paths with a base directory whose length Zipper cuts from each path.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Zip;

internal class DirPathContext
{
  public DirPathContext()
  {
    Files = new List<string>();
  }

  public string       Dir  { get; set; }
  public List<string> Files { get; set; }
}
