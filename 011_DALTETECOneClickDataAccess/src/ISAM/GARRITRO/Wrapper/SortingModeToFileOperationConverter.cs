/*
 * Maps each sorting mode to the matching start operation for the file, holding no state, so it can
 * be called in any order.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    internal static class SortingModeToFileOperationConverter
    {
        internal static FileOperations Convert(SortingModes sortingMode)
        {
            switch (sortingMode)
            {
                case SortingModes.Default:
                    return FileOperations.Start;
                case SortingModes.Alternative1:
                    return FileOperations.StartAlternativSort1;
                case SortingModes.Alternative2:
                    return FileOperations.StartAlternativSort2;
                // Any other value, such as a cast (SortingModes)3, throws with its text "3" as the
                // message.
                default:
                    throw new System.NotImplementedException(sortingMode.ToString());
            }
        }
    }
}
