/*
 * Lists date layouts by their letter groups. None and Unknown stand outside that naming.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
  public enum IsamDateFormats
  {
    None = 0,
    TTMMJJ = 1,
    TTMMJJJJ = 2,
    MMJJ = 3,
    MMJJJJ = 4,
    TTMM = 5,
    TT = 6,
    MM = 7,
    JJ = 8,
    JJJJ = 9,
    JJJJMMTT = 10,
    Unknown = 11,
    JJMMTT = 12,
    JJMM = 13,
    JJJJMM = 14,
    JJMMKK = 15
  }
}
