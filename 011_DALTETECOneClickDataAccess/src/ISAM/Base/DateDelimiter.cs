/*
 * Names the separator a date string may have between its parts.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
  public enum DateDelimiter
  {
    None = 0,
    Point = 1,
    Slash = 2,
    Hyphen = 3
  }
}
