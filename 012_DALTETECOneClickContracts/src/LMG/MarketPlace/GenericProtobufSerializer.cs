/*
 * Converts objects between XML files and protobuf-net binary data: FromXml reads XML with
 * XmlSerializer and writes protobuf, ToXml does the reverse, and Deserialize reads protobuf only.
 * Each path overload opens or creates the file and hands its stream to the stream overload, which
 * reads or writes at the stream's current position and leaves that stream open. T has to work with
 * both serializers.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ProtoBuf;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    public static class GenericProtobufSerializer
    {
        /// <summary>
        /// Blank paths throw FormatException; File.Create overwrites any existing output file.
        /// </summary>
        public static void FromXml<T>(string xmlPath, string protobufPath) where T : class, new()
        {
            if (String.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");
            if (String.IsNullOrWhiteSpace(protobufPath)) throw new FormatException("protobufPath");

            using (var outStream = File.Create(protobufPath))
            {
                FromXml<T>(xmlPath, outStream);
            }
        }

        public static void FromXml<T>(string xmlPath, Stream protobufStream) where T : class, new()
        {
            if (String.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");
            if (protobufStream == null) throw new ArgumentNullException("protobufStream");

            using (var xmlStream = File.OpenRead(xmlPath))
            {
                var xmlSerializer = new XmlSerializer(typeof (T));
                var resourceObj = (T) xmlSerializer.Deserialize(xmlStream);
                Serializer.Serialize(protobufStream, resourceObj);
            }
        }

        /// <summary>
        /// Despite the parameter name, the file is read as protobuf data, not XML.
        /// </summary>
        public static T Deserialize<T>(string xmlPath) where T : class, new()
        {
            if (String.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");

            using (var inStream = File.OpenRead(xmlPath))
            {
                return Serializer.Deserialize<T>(inStream);
            }
        }

        /// <summary>
        /// The stream is neither validated nor closed here.
        /// </summary>
        public static T Deserialize<T>(Stream stream) where T : class, new()
        {
            return Serializer.Deserialize<T>(stream);  
        }

        public static void ToXml<T>(string protobufPath, string xmlPath) where T : class, new()
        {
            if (String.IsNullOrWhiteSpace(protobufPath)) throw new FormatException("protobufPath");
            if (String.IsNullOrWhiteSpace(xmlPath)) throw new FormatException("xmlPath");


            using (var outStream = File.Create(xmlPath))
            {
                ToXml<T>(protobufPath, outStream);
            }
        }

        /// <summary>
        /// XML is written only after the whole protobuf file has been deserialized, so a read
        /// failure leaves xmlStream untouched.
        /// </summary>
        public static void ToXml<T>(string protobufPath, Stream xmlStream) where T : class, new()
        {
            if (String.IsNullOrWhiteSpace(protobufPath)) throw new FormatException("protobufPath");
            if (xmlStream == null) throw new ArgumentNullException("xmlStream");

            using (var inStream = File.OpenRead(protobufPath))
            {
                var modelObj = Serializer.Deserialize<T>(inStream);
                var xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(xmlStream, modelObj);
            }
        }
    }

}
