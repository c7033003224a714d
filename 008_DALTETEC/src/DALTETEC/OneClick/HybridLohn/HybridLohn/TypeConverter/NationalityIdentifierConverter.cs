/*
 * Converts "key:index" text to a protobuf NationalityIdentifier and back, padding the key with
 * zeros to three characters.
 */
using System;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class NationalityIdentifierConverter
    {
        public static NationalityIdentifier GetValue(String value)
        {
            try
            {
                // Empty input, like any exception, returns a default instance rather than "000:0".
                if (string.IsNullOrEmpty(value))
                {
                    return new NationalityIdentifier();
                }

                var values = value.Split(':');
                var key = "000";
                var index = "0";
                // "4" gives Key "004" and Index "0". "4:1" gives "004" and "1". An empty key part
                // becomes "000". Input with more than one colon keeps both defaults.
                if (values.Length == 1)
                {
                    key = string.IsNullOrEmpty(values[0]) ? "000" : values[0].PadLeft(3, '0');
                }
                else if (values.Length == 2)
                {
                    key = string.IsNullOrEmpty(values[0]) ? "000" : values[0].PadLeft(3, '0');
                    index = string.IsNullOrEmpty(values[1]) ? "0" : values[1];
                }

                return new NationalityIdentifier
                {
                    Key = key,
                    Index = index
                };
            }
            catch (Exception)
            {
                return new NationalityIdentifier();
            }
        }

        public static string GetDaltetecFieldValue(NationalityIdentifier value)
        {
            if (value == null)
            {
                return "";
            }

            return value.Key + ":" + value.Index;
        }
    }
}
