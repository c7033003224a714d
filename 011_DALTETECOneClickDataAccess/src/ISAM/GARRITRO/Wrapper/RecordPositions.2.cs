/*
 * Record cursor states from Unknown (zero) through Bof, OnRecord, Locate and NewRecord to Eof.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    public enum RecordPositions
    {
        Unknown = 0,
        Bof = 1,
        OnRecord = 2,
        Locate = 3,
        NewRecord = 4,
        Eof = 5,
    }
}
