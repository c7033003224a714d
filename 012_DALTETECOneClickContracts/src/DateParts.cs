/*
 * Which parts of a date apply; None is 0 and the default value.
 */
namespace DALTETEC.OneClick.Contracts
{
	public enum DateParts
	{
		None,
		YearOnly,
		MonthOnly,
		DayOnly,
		YearMonth,
		YearMonthDay,
		MonthDay,
		YearDay
	}
}
