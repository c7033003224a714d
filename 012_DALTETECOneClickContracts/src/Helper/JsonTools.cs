/*
 * Writes objects as JSON with DataContractJsonSerializer and reads JSON from a stream with
 * Newtonsoft's JsonSerializer, so the two directions use different serializers.
 */
using Newtonsoft.Json;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class JsonTools
	{
        public static string ObjectAsJson<T>(T obj) where T: class
        {
            var serializer = new DataContractJsonSerializer(typeof (T));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// Deserialisiert ein JSON aus einem Stream
        /// </summary>
        public static object DeserializeJsonFromStream(Stream stream, bool closeStream)
        {
            try
            {
                // The reader is never disposed, so the stream stays open unless closeStream is
                // set.
                var sr = new StreamReader(stream);
                var jsonSerializer = new JsonSerializer();
                var jsonTextReader = new JsonTextReader(sr);
                // Without a target type the result is a Newtonsoft token, e.g. a JObject for a
                // JSON object.
                var result = jsonSerializer.Deserialize(jsonTextReader);
                return result;
            }
            catch
            {
                return null;
            }
            finally
            {
                // Runs on every path and rewinds the stream, so the stream must support seeking.
                stream.Position = 0;
                if (closeStream) stream.Close();
            }
        }
    }
}
