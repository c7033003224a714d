/*
 * Maps a sorting mode to the file operation that starts reading in that order. Any mode other than
 * Default, Alternative1 and Alternative2 throws NotImplementedException carrying the mode's name.
 */
using System;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
  internal static class SortingModeConverter
  {
    internal static FileOperations ConvertToFileOperation(SortingModes sortingMode)
    {
      switch (sortingMode)
      {
        case SortingModes.Default:
          return FileOperations.Start;

        case SortingModes.Alternative1:
          return FileOperations.StartAlternativSort1;

        case SortingModes.Alternative2:
          return FileOperations.StartAlternativSort2;

        default:
          throw new NotImplementedException(sortingMode.ToString());
      }
    }
  }
}
