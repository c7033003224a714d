/*
 * Converts objects between XML files and protobuf-net binary form. The FromXml overloads read XML
 * with XmlSerializer and write protobuf, ToXml does the reverse, and the Deserialize overloads
 * read protobuf directly. The path overloads create the target file and hand its stream to the
 * stream overloads, which open the source file themselves. T needs a public parameterless
 * constructor for both serializers.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ProtoBuf;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    public static class GenericProtobufSerializer
    {
        #region Methods
        public static void FromXml<T>(string xmlPath, string protobufPath)
            where T : class, new()
        {
            // A blank or whitespace path throws FormatException, with the parameter name as the
            // message, before any file is created.
            if (string.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");
            if (string.IsNullOrWhiteSpace(protobufPath)) throw new FormatException("protobufPath");

            // File.Create truncates an existing file, and the using block disposes the stream only
            // after the stream overload has finished writing.
            using (var protobufStream = File.Create(protobufPath))
            {
                GenericProtobufSerializer.FromXml<T>(xmlPath, protobufStream);
            }
        }
        public static void FromXml<T>(string xmlPath, Stream protobufStream)
            where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");
            if (protobufStream == null) throw new ArgumentNullException("protobufStream");
            using (var inputStream = File.OpenRead(xmlPath))
            {
                var serializer = new XmlSerializer(typeof(T));
                var obj = (T)serializer.Deserialize(inputStream);
                // Writes at the stream's current position and leaves the caller's stream open.
                Serializer.Serialize(protobufStream, obj);
            }
        }

        /// <summary>
        /// Despite the parameter name, the file is read as protobuf data, not XML.
        /// </summary>
        public static T Deserialize<T>(string xmlPath)
            where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");

            using (var inputStream = File.OpenRead(xmlPath))
            {
                return Serializer.Deserialize<T>(inputStream);
            }
        }
        /// <summary>
        /// Reads from the stream's current position; the caller keeps ownership of the stream.
        /// </summary>
        public static T Deserialize<T>(Stream stream)
            where T : class, new()
        {
            return Serializer.Deserialize<T>(stream);
        }
        public static void ToXml<T>(string protobufPath, string xmlPath)
            where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(protobufPath)) throw new FormatException("protobufPath");
            if (string.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");

            using (var xmlStream = File.Create(xmlPath))
            {
                GenericProtobufSerializer.ToXml<T>(protobufPath, xmlStream);
            }
        }
        public static void ToXml<T>(string protobufPath, Stream xmlStream)
            where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(protobufPath)) throw new FormatException("protobufPath");
            if (xmlStream == null) throw new ArgumentNullException("xmlStream");

            using (var inputStream = File.OpenRead(protobufPath))
            {
                T deserializedObject = Serializer.Deserialize<T>(inputStream);
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(xmlStream, deserializedObject);
            }
        }
        #endregion
    }
}
