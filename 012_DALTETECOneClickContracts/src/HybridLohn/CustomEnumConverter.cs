/*
 * Newtonsoft converter for one enum type T: it writes the member name as a string and reads text
 * back through ToMergedCamelCase('_') and Enum.TryParse.
 */
using System;
using Newtonsoft.Json;
using Daltetec.OneClick.Contracts.Extensions;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class CustomEnumConverter<T> : JsonConverter where T : struct, Enum
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value is null) return default(T);
            // Enum.TryParse is case-sensitive here; null or unmatched text yields default(T)
            // instead of an error.
            return Enum.TryParse(reader.Value.ToString().ToMergedCamelCase('_'), out T result) ? result : default(T);
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }
    }
}
