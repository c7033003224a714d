using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.DataAccess.XML
{
    /// <summary>
    /// Helper-Klasse um Delphi Xml Dateien (Ms Access Conversion Ergebnis) nach <typeparamref name="TRow"/> zu deserialisieren.
    /// </summary>
    public static class DelphiXmlDeserializer
    {
        /// <summary>
        /// Selects every ROW element under the ROWDATA element of any root, so the root element's
        /// name is never checked.
        /// </summary>
        private const string RowXpath = "/*/ROWDATA/ROW";

        /// <summary>
        /// Deserializes the specified path.
        /// </summary>
        /// <typeparam name="TRow">The type of the row.</typeparam>
        /// <param name="path">The path.</param>
        public static IList<TRow> Deserialize<TRow>(string path) where TRow : class
        {
            // Null, empty and whitespace-only paths are all rejected before the file is read.
            if (string.IsNullOrWhiteSpace(path)) { throw new ArgumentOutOfRangeException("path is null or whitespace"); }

            var xml = new XmlDocument();
            xml.Load(path);
            return Deserialize<TRow>(xml);
        }

        /// <summary>
        /// Deserializes the specified XML.
        /// </summary>
        /// <typeparam name="TRow">The type of the row.</typeparam>
        /// <param name="xml">The XML.</param>
        /// <exception cref="ArgumentNullException">xml</exception>
        public static IList<TRow> Deserialize<TRow>(XmlDocument xml) where TRow : class
        {
            if (xml == null) { throw new ArgumentNullException("xml"); }

            // An empty list comes back when the document has no matching rows.
            return xml.SelectNodes(RowXpath)
                .OfType<XmlNode>()
                .Select(Deserialize<TRow>)
                .ToList();
        }

        /// <summary>
        /// Deserializes the specified node.
        /// </summary>
        /// <typeparam name="TRow">The type of the row.</typeparam>
        /// <param name="node">The node.</param>
        private static TRow Deserialize<TRow>(XmlNode node) where TRow : class
        {
            // der XmlSerializer kann nicht direkt den String deserialisieren,
            // deshalb wird der XML-String als stream umkonvertiert
            var stream = new MemoryStream();
            // The writer is not disposed, because disposing it would also close the stream before
            // it is read.
            var streamWriter = new StreamWriter(stream);
            streamWriter.Write(node.OuterXml);
            streamWriter.Flush();

            // The position must be rewound after writing, or the serializer would start reading at
            // the end of the stream.
            stream.Position = 0;

            // The row type's root element name must match the node name, or Deserialize throws.
            var serializer = new XmlSerializer(typeof(TRow));

            // The "as" cast gives null only if the result is not a TRow.
            return serializer.Deserialize(stream) as TRow;
        }
    }
}
