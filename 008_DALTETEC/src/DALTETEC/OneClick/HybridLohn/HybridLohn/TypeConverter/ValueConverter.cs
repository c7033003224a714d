/*
 * Base type for converters that map one object value to another.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
	public abstract class ValueConverter
	{
		public abstract object Convert(object value);
	}
}
