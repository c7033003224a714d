namespace DALTETEC.OneClick.Contracts
{
    using System;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Serialize and Deserialize an object from/into a given file, you can define its encoding (Middle Level)
    /// </summary>
    public static class XMLSerializer
    {
        /// <summary>
        /// dotnet default encoding for any conversion.
        /// </summary>
        public static readonly Encoding DOTNET_DEFAULT_ENCODING = new UTF8Encoding(false);

        //
        // Summary:
        //     Deserializes an xml file into an object, if xml file has not defined an
        //     encoding then you can define one manually (UTF-8 by default)
        //
        // Parameters:
        //   filePath:
        //     The file path.
        //
        //   encoding:
        //     default UTF-8.
        //
        //   defaultNamespace:
        //     The default namespace can be set manually.
        //
        // Returns:
        //     Object of type T.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     Xml is empty
        //
        //   T:System.IO.FileNotFoundException:
        //     Xml file is missing
        public static T DeserializeLookingForEncoding<T>(string filePath, Encoding encodingIfNotFound = null, string defaultNamespace = "")
        {
            FileInfo fileInfo = new FileInfo(filePath);

            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException(filePath);
            }

            // The caller's encoding is only a fallback; an encoding named in the XML declaration
            // takes precedence.
            Encoding encoding = encodingIfNotFound ?? DOTNET_DEFAULT_ENCODING;
            // The file is read a first time only to learn its declared encoding. XML that is not
            // well-formed throws here, before deserialization.
            XDocument xDocument = XDocument.Parse(File.ReadAllText(fileInfo.FullName));

            if (!string.IsNullOrEmpty(xDocument.Declaration?.Encoding))
            {
                // Throws ArgumentException for an encoding name the platform does not know.
                encoding = Encoding.GetEncoding(xDocument.Declaration.Encoding);
            }

            byte[] bytes;

            using (StreamReader sr = new StreamReader(fileInfo.FullName, encoding))
            {
                // The text is decoded and then encoded again with the same encoding, so the
                // serializer gets bytes that match the declaration.
                bytes = encoding.GetBytes(sr.ReadToEnd());
            }

            using (MemoryStream memoryStream = new MemoryStream(bytes))
            {
                return (T) new XmlSerializer(typeof(T), defaultNamespace).Deserialize(memoryStream);
            }
        }

        //
        // Summary:
        //     Deserializes an xml file into an object using the given encoding
        //     (UTF-8 by default)
        //
        // Parameters:
        //   filePath:
        //     The file path.
        //
        //   encoding:
        //     default UTF-8.
        //
        //   defaultNamespace:
        //     The default namespace can be set manually.
        //
        // Returns:
        //     Object of type T.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     Xml is empty
        //
        //   T:System.IO.FileNotFoundException:
        //     Xml file is missing
        public static T Deserialize<T>(string filePath, Encoding encoding = null, string defaultNamespace = "")
        {
            FileInfo fileInfo = new FileInfo(filePath);

            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException(filePath);
            }

            byte[] bytes;
            Encoding enc = encoding ?? DOTNET_DEFAULT_ENCODING;

            using (StreamReader sr = new StreamReader(fileInfo.FullName, enc))
            {
                // The declaration is not consulted here. Non-ASCII text is read correctly only
                // when any declared encoding matches enc.
                bytes = enc.GetBytes(sr.ReadToEnd());
            }

            using (MemoryStream memoryStream = new MemoryStream(bytes))
            {
                return (T) new XmlSerializer(typeof(T), defaultNamespace).Deserialize(memoryStream);
            }
        }

        //
        // Summary:
        //     Deserializes an object from a given input.
        //
        // Parameters:
        //   input:
        //     The input stream.
        //
        //   defaultNamespace:
        //     The default namespace can be set manually.
        //
        // Returns:
        //     Object of type T.
        public static T Deserialize<T>(Stream input, string defaultNamespace = "")
        {
            try
            {
                // XmlSerializer reports XML that is not well-formed as InvalidOperationException,
                // which triggers one retry below.
                return (T) new XmlSerializer(typeof(T), defaultNamespace).Deserialize(input);
            }
            catch (Exception ex)
            {
                if (ex is InvalidOperationException)
                {
                    // Retries from the start with every bare ampersand escaped, so "a & b" becomes
                    // "a &amp; b". This needs a stream that can seek.
                    Stream input2 = EscapeXmlString(input);
                    return (T) new XmlSerializer(typeof(T), defaultNamespace).Deserialize(input2);
                }

                // Any other exception propagates unchanged.
                throw;
            }
        }

        //
        // Summary:
        //     Deserializes an object from a given input.
        //
        // Parameters:
        //   input:
        //     The text reader object.
        //
        //   defaultNamespace:
        //     The default namespace can be set manually.
        //
        // Returns:
        //     Object of type T.
        public static T Deserialize<T>(TextReader input, string defaultNamespace = "")
        {
            return (T) new XmlSerializer(typeof(T), defaultNamespace).Deserialize(input);
        }

        //
        // Summary:
        //     Serializes an object into an XML file.
        //
        // Parameters:
        //   obj:
        //     The object.
        //
        //   filePath:
        //     The file path.
        //
        //   encoding:
        //     default UTF-8.
        //
        //   defaultNamespace:
        //     The default namespace can be set manually.
        public static void Serialize<T>(T obj, string filePath, Encoding encoding = null, string defaultNamespace = "")
        {
            FileInfo fileInfo = new FileInfo(filePath);
            // Defaults to UTF-8 without a byte order mark.
            Encoding enc = encoding ?? DOTNET_DEFAULT_ENCODING;

            // FileInfo.Create creates the file or truncates an existing one, and the directory
            // must already exist. Disposing the writer closes the file.
            using (StreamWriter streamWriter = new StreamWriter(fileInfo.Create(), enc))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T), defaultNamespace);
                xmlSerializer.Serialize(streamWriter, obj);
            }
        }

        //
        // Summary:
        //     Serializes an object into a stream.
        //
        // Parameters:
        //   obj:
        //     The object.
        //
        //   output:
        //     Output stream. Cannot be null.
        //
        //   defaultNamespace:
        //     The default namespace can be set manually.
        public static void Serialize<T>(T obj, Stream output, string defaultNamespace = "")
        {
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T), defaultNamespace);
            // The stream is neither rewound nor closed; the caller owns it.
            xmlSerializer.Serialize(output, obj);
        }

        /// <summary>
        /// Rewinds the input first, so it must be seekable. The bytes are kept as they are (read and
        /// written as ISO-8859-1, one char per byte), so the declared encoding still holds; only a
        /// bare '&amp;' that starts no entity or character reference becomes "&amp;amp;".
        /// </summary>
        public static Stream EscapeXmlString(Stream input)
        {
            input.Position = 0;
            var bytewise = Encoding.GetEncoding("ISO-8859-1");
            string xml = Regex.Replace(new StreamReader(input, bytewise, false).ReadToEnd(), "&(?!#?[A-Za-z0-9]+;)", "&amp;");

            return new MemoryStream(bytewise.GetBytes(xml));
        }
    }
}
