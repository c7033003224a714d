/*
 * Converts GUID text to a protobuf UUID holding the lowercase hyphenated form, and back. The empty
 * GUID stands for no value in both directions.
 */
using System;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class UUIDConverter
    {
        public static UUID GetValue(String value)
        {
            
            if (!string.IsNullOrEmpty(value))
            {
                // Braces are trimmed so "{...}" forms parse.
                value = value.TrimEnd('}').TrimStart('{').ToLower();
            }

            // A failed parse, including null or empty text, gives the empty GUID rather than
            // throwing.
            if (!Guid.TryParse(value,  out Guid result))
            {
                return new UUID
                {
                    Value = Guid.Empty.ToString()
                };
            }
            return new UUID
            {
                Value = result.ToString()
            };
        }

        public static String GetDaltetecFieldValue(UUID value)
        {
            if (value == null)
            {
                return "";
            }

            if (string.IsNullOrEmpty(value.Value))
            {
                return "";
            }

            // The empty GUID renders as empty text, matching the empty text a failed parse started
            // from.
            return value.Value == Guid.Empty.ToString() ? "" : value.Value;
        }
    }
}
