/*
 * Names the choices for a two-digit year's century: a default, two kinds of date and two fixed
 * centuries.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM
{
  public enum IsamDateCenturyTypes
  {
    Default = 0,
    BirthDate = 1,
    EntryDate = 2,
    Century19Xx = 3,
    Century20Xx = 4
  }
}
