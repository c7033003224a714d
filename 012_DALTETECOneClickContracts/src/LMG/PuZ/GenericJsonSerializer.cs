using System.IO;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.PuZ
{
    /// <summary>
    /// JSON text or a stream read into an object with Json.NET.
    /// </summary>
    public static class GenericJsonSerializer
    {
        public static T DeserializeItByJsonConvert<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static T DeserializeItByJsonConvert<T>(Stream stream)
        {
            using (var reader = new StreamReader(stream))
                return DeserializeItByJsonConvert<T>(reader.ReadToEnd());
        }
    }
}
