/*
 * Classifies an integer code as a TypeOfTaxation, giving flat-rate for 6, 13 and 19.
 */
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
	public class TaxValueAdditionalAmoutConverter : ValueConverter
	{
		public override object Convert(object value)
		{
			var tfr = TaxFlatRate.TfrNotSet;
			if (value == null)
			{
				return TypeOfTaxation.TotNotSet;
			}

			// A non-null value must be a boxed int, because the cast unboxes it. A string throws
			// InvalidCastException.
			var val = (int)value;
			if (val > 0)
			{
				if (val == 19 || val == 06 || val == 13)
				{
					return TypeOfTaxation.TotTaxFlatRate;
				}
				else
				{
					return TypeOfTaxation.TotTaxClass;
				}
			}
			else
			{
				return tfr;
			}
		}
	}
}
