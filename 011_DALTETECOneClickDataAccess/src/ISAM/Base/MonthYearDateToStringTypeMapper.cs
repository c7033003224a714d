/*
 * Converts MonthYearDate values to strings for the database with the value's ToString, and
 * converts them back with MonthYearDate.Parse.
 */
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
  public class MonthYearDateToStringTypeMapper : TypeMapper<MonthYearDate, string>
  {
    public override string MapToDatabaseType(MonthYearDate value)
    {
      return value.ToString();
    }

    public override MonthYearDate MapToPropertyType(string value)
    {
      return MonthYearDate.Parse(value);
    }
  }
}
