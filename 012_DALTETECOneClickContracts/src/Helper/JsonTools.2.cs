/*
 * Converts between objects and JSON text with two serializers: DataContractJsonSerializer writes a
 * typed object as a UTF-8 string, and Json.NET reads a stream into an untyped object.
 */
using System.IO;
using System.Text;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class JsonTools
    {
        public static string ObjectAsJson<T>(T obj) where T : class
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                ser.WriteObject(stream, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
        public static object DeserializeJsonFromStream(Stream stream, bool closeStream)
        {
            try
            {
                StreamReader sr = new StreamReader(stream);
                JsonSerializer serializer = new JsonSerializer();
                JsonTextReader reader = new JsonTextReader(sr);
                // Any read or parse failure returns null instead of throwing.
                return serializer.Deserialize(reader);
            }
            catch
            {
                return null;
            }
            finally
            {
                // The stream is rewound whether or not parsing succeeded, so callers can read it
                // again unless closeStream closes it.
                stream.Position = 0;
                if (closeStream)
                    stream.Close();
            }

        }
    }
}
