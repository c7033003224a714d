/*
 * Moves a YearMonth to and from a string dictionary, under the key prefix followed by ".Year" and
 * ".Month".
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.Helper;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class YearMonthConverter
    {
        public static YearMonth To(Dictionary<String, String> daltetecValue, String keyPrefix)
        {
            // Both keys must exist, or the indexer throws KeyNotFoundException.
            var year = GenericConverter.Parse<int>(daltetecValue[keyPrefix + ".Year"]);
            var month = GenericConverter.Parse<int>(daltetecValue[keyPrefix + ".Month"]);

            return new YearMonth
            {
                Month = month,
                Year = year
            };
        }

        public static Dictionary<String, String> From(YearMonth yearMonth, String keyPrefix)
        {
            // Returns exactly these two entries, written with ToString, so To can read them back
            // under the same prefix.
            var result = new Dictionary<String, String>();
            result.Add(keyPrefix + ".Year", yearMonth.Year.ToString());
            result.Add(keyPrefix + ".Month", yearMonth.Month.ToString());

            return result;
        }

    }
}
