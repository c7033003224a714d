/*
 * Maps string codes to TaxFlatRate members.
 */
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
	public class TaxFlatRateConverter : ValueConverter
	{
		public override object Convert(object value)
		{
			var tfr = TaxFlatRate.TfrNotSet;

			// Only the exact strings "6", "13" and "19" match. Any other string, null or a
			// non-string value leaves TfrNotSet.
			if (value is string strVal)
			{
				switch (strVal)
				{
					case "6":
						tfr = TaxFlatRate.TfrFlatTaxRate20;
						break;
					case "13":
						tfr = TaxFlatRate.TfrFlatTaxRate25;
						break;
					case "19":
						tfr = TaxFlatRate.TfrConsistentFlatTax2;
						break;
					case "":
						tfr = TaxFlatRate.TfrNotSet;
						break;
				}
			} else if (value == null)
			{
				tfr = TaxFlatRate.TfrNotSet;
			}


			return tfr;
		}
	}
}
