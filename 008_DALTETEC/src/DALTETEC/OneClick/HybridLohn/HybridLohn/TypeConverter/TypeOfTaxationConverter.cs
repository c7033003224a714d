/*
 * Classifies a code whose text parses as an int into a TypeOfTaxation.
 */
using DALTETEC.OneClick.Contracts.Helper;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
	public class TypeOfTaxationConverter : ValueConverter
	{
		public override object Convert(object value)
		{
			var tfr = TaxFlatRate.TfrNotSet;
			if (value == null)
			{
				return TypeOfTaxation.TotNotSet;
			}

			// Going through ToString accepts both the text "19" and a boxed 19.
			var val = GenericConverter.Parse<int>(value.ToString());
			if (val > 0)
			{
				if (val == 19 || val == 06 || val == 13)
				{
					return TypeOfTaxation.TotTaxFlatRate;
				}
				else
				{
					// Other positive codes give TotNotSet here.
					return TypeOfTaxation.TotNotSet;
				}
			}
			else
			{
				return tfr ;
			}
		}
	}
}
