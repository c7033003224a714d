/*
 * Turns an XML file or document into a list of TRow objects. It selects every ROW element inside a
 * ROWDATA element directly below the root, then deserializes each node on its own with
 * XmlSerializer. The path overload rejects a null or blank path, loads the file with XmlResolver
 * set to null so external resources are not resolved, and hands the document to the XmlDocument
 * overload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.DataAccess.XML
{
    public static class DelphiXmlDeserializer
    {
        const string RowXpath = "/*/ROWDATA/ROW";

        public static IList<TRow> Deserialize<TRow>(string path) where TRow : class
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentOutOfRangeException("path is null or whitespace");
            }

            var xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(path);
            return Deserialize<TRow>(xml);
        }

        public static IList<TRow> Deserialize<TRow>(XmlDocument xml) where TRow : class
        {
            if (xml == null)
            {
                throw new ArgumentNullException("xml");
            }

            var nodes = xml.SelectNodes(RowXpath).OfType<XmlNode>();
            return nodes.Select(Deserialize<TRow>).ToList();
        }

        static TRow Deserialize<TRow>(XmlNode node) where TRow : class
        {
            var stream = new MemoryStream();
            var streamWriter = new StreamWriter(stream);

            streamWriter.Write(node.OuterXml);
            streamWriter.Flush();
            stream.Position = 0;

            // XmlSerializer needs the node's element name to match TRow's root name, which is why
            // row types carry [XmlRoot("ROW")]. A new serializer is built for every row.
            var serializer = new XmlSerializer(typeof(TRow));
            return serializer.Deserialize(stream) as TRow;
        }
    }
}
