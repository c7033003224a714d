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
        JJMMKK,
        // The names the data access uses, joined to the layout each one reads and writes.
        DdMmCcYy = TTMMJJJJ, DDMMYYYY = TTMMJJJJ, DdMmYy = TTMMJJ, YyMmDd = JJJJMMTT, YyMmDd_2 = JJMMTT,
        MmCcYy = MMJJ, MmYy = MMJJJJ, MmYy_2 = JJJJMM, YyMm = JJMM, CcYy = JJJJ
    }
}
