/*
 * Converts IsamDate values to and from text in the JJJJMMTT format with a point delimiter.
 */
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    internal class IsamDateToStringTypeMapper : TypeMapper<IsamDate, string>
    {
        public override IsamDate MapToPropertyType(string value)
        {
            IsamDate isamDate;
            // Text that TryParse rejects raises a FormatException naming the value instead of
            // yielding a default date.
            if (!IsamDate.TryParse(value, IsamDateFmt.JJJJMMTT, DateDel.Point, out isamDate))
                throw new System.FormatException("Wert '" + value + "' kann nicht in IsamDate umgewandelt werden.");
            return isamDate;
        }
        public override string MapToDatabaseType(IsamDate value) => value.ToString(IsamDateFmt.JJJJMMTT, DateDel.Point);
    }
}
