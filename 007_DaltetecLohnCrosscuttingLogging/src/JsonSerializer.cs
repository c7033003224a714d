/*
 * Thin wrappers over Newtonsoft.Json: SerializeIt renders any value as indented JSON, and
 * DeserializeIt converts a dynamic object into T by serializing it and reading that text back.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using log4net;
using Newtonsoft.Json;

namespace Daltetec.Lohn.Crosscutting.Logging
{
    public static class JsonSerializer
    {
        public static T DeserializeIt<T>(dynamic jsonObj)
        {
            string jsonString = JsonConvert.SerializeObject(jsonObj, Newtonsoft.Json.Formatting.Indented);
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public static string SerializeIt<T>(T jsonObj)
        {
            string serializedResponse = JsonConvert.SerializeObject(jsonObj, Newtonsoft.Json.Formatting.Indented);
            return serializedResponse;
        }
    }
}
