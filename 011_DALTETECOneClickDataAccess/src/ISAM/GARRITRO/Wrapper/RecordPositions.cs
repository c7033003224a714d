namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    /// <summary>
    /// Verschiedene Status, die der sequenzielle Lesemodus haben kann
    /// </summary>
    public enum RecordPositions
    {
        /// <summary>
        /// Unknown is zero, so a fresh read state starts as Unknown.
        /// </summary>
        Unknown = 0,
        Bof = 1,
        OnRecord = 2,
        Locate = 3,
        NewRecord = 4,
        Eof = 5
    }
}
