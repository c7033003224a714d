using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG.PuZ
{
    /// <summary>
    /// XML files and streams for any type: Serialize/Deserialize with XmlSerializer, SerializeIt and
    /// DeserializeByDataContract with DataContractSerializer.
    /// </summary>
    public static class GenericXmlSerializer
    {
        public static T Deserialize<T>(string path)
        {
            // A file not written yet reads as null (callers start a new list then).
            if (!File.Exists(path))
                return default(T);
            using (var stream = File.OpenRead(path))
                return Deserialize<T>(stream);
        }

        public static T Deserialize<T>(Stream stream, string defaultNamespace = null)
        {
            return (T)new XmlSerializer(typeof(T), defaultNamespace).Deserialize(stream);
        }

        public static T DeserializeByString<T>(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>
        /// Writes UTF-8 XML; a non-null defaultNamespace also leaves out the xsi/xsd declarations.
        /// </summary>
        public static void Serialize<T>(T obj, string path, string defaultNamespace = null)
        {
            var serializer = new XmlSerializer(typeof(T), defaultNamespace);
            using (var writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                if (defaultNamespace == null)
                {
                    serializer.Serialize(writer, obj);
                }
                else
                {
                    var namespaces = new XmlSerializerNamespaces();
                    namespaces.Add(string.Empty, defaultNamespace);
                    serializer.Serialize(writer, obj, namespaces);
                }
            }
        }

        public static void SerializeIt<T>(T obj, string path)
        {
            using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
                new DataContractSerializer(typeof(T)).WriteObject(writer, obj);
        }

        public static T DeserializeByDataContract<T>(string path)
        {
            using (var stream = File.OpenRead(path))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }
    }
}
