/*
 * User types numbered 0 to 8; IhUndef is 0 and therefore the default.
 */
namespace DALTETEC.OneClick.Contracts.Enums
{
	public enum DaltetecInHausUserTypes
	{
		IhUndef = 0,
		IhNone = 1,
		IhRest = 2,
		IhGast = 3,
		IhLh = 4,
		IhPm = 5,
		IhQs = 6,
		IhTh = 7,
		IhProg = 8
	}
}
