/*
 * Implicit values put Unknown at 11, between JJJJMMTT (10) and JJMMTT (12), so inserting a member
 * shifts the stored numbers.
 */
namespace DALTETEC.OneClick.Contracts
{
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
