/*
 * Three open modes; each has a fixed numeric value, so reordering them keeps their values.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    public enum FileOpenModes
    {
        Read = 73,
        Create = 79,
        ReadWrite = 86,
    }
}
