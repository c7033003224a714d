namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Implicit numbering: Unknown is 11, and inserting members shifts every later value.
    /// </summary>
    public enum IsamDateFmt
    {
        None,
        TTMMJJ,
        TTMMJJJJ,
        MMJJ,
        MMJJJJ,
        TTMM,
        TT,
        MM,
        JJ,
        JJJJ,
        JJJJMMTT,
        Unknown,
        JJMMTT,
        JJMM,
        JJJJMM,
        JJMMKK
    }
}
