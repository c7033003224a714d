using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class XmlTools
    {
        /// <summary>
        /// Entfernt Escape-Sonderzeichen
        /// </summary>
        public static string UnescapeXml(this string s)
        {
            // "&amp;" is replaced last, so "&amp;lt;" becomes "&lt;" and not "<".
            string returnValue = s;
            if (!String.IsNullOrEmpty(returnValue))
            {
                returnValue = returnValue.Replace("&apos;", "'");
                returnValue = returnValue.Replace("&quot;", "\"");
                returnValue = returnValue.Replace("&gt;", ">");
                returnValue = returnValue.Replace("&lt;", "<");
                returnValue = returnValue.Replace("&amp;", "&");
            }
            return returnValue;
        }

        /// <summary>
        /// Entfernt im String XML Sonderzeichen mit Escape-Zeichen
        /// "'", i.e. "&apos;"
        /// """, "&quot;"
        /// ">", "&gt;"
        /// "<", "&lt;"
        /// "&", "&amp;"
        /// </summary>
        public static string EscapeXml(this string s)
        {
            // "&" is replaced first so the entities added by the later replacements are not
            // escaped again. "<" becomes "&lt;", not "&amp;lt;".
            string returnValue = s;
            if (!String.IsNullOrEmpty(returnValue))
            {
                returnValue = returnValue.Replace("&", "&amp;");
                returnValue = returnValue.Replace("'", "&apos;");
                returnValue = returnValue.Replace("\"", "&quot;");
                returnValue = returnValue.Replace(">", "&gt;");
                returnValue = returnValue.Replace("<", "&lt;");
            }
            return returnValue;
        }


        /// <summary>
        /// Only InvalidOperationException from Serialize maps to null; other exceptions propagate.
        /// The returned node belongs to a new XmlDocument and must be imported before it is added
        /// to another one.
        /// </summary>
        public static XmlNode SerializeObjectToXmlNode(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("Argument cannot be null");
            }


            XmlNode returnNode = null;

            XmlSerializer xmlSerial = new XmlSerializer(obj.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    xmlSerial.Serialize(ms, obj);
                }
                catch (InvalidOperationException)
                {
                    //Fehlerbehandlung
                    //Der Fehler tritt auf, wenn bei einer Aufzählung ein ungültiger Intergerwert übergeben wurde
                    return null;
                }
                // Rewinding is needed, because Load would otherwise start at the end of the
                // serialized data.
                ms.Position = 0;
                XmlDocument doc = new XmlDocument();
                doc.Load(ms);
                returnNode = doc.DocumentElement;
            }

            return returnNode;

        }

        /// <summary>
        /// Serialisiert die Node in das Objekt
        /// </summary>
        /// <typeparam name="T">Typ, den das XmlNode haben muß</typeparam>
        /// <param name="node">XmlNode, die serialisiert werden soll</param>
        /// <returns>Objekt des Typs T</returns>
        public static T DeSerializeXmlNodeToObject<T>(XmlNode node)
        {
            // On a failed read, T as a reference type gets null and T as a value type gets a
            // default instance, so the cast does not throw.
            return (T)DeSerializeXmlNodeToObject(node, typeof(T));
        }

        /// <summary>
        /// Liest das übergebene XmlNode in ein vom Typ ObjekType vorgegebenes Objekt ein.
        /// </summary>
        /// <param name="node">XmlNode, die serialisiert wird.</param>
        /// <param name="objectType">Objektypinformation des Typen in den das XML eingelesen werden soll.</param>
        /// <returns>Objekt vom Typen objectType</returns>
        public static object DeSerializeXmlNodeToObject(XmlNode node, Type objectType)
        {
            if (node == null)
            {
                throw new ArgumentNullException("Argument cannot be null");
            }

            XmlSerializer serializer = new XmlSerializer(objectType);

            using (MemoryStream memStream = new MemoryStream())
            {
                XmlDocument doc = new XmlDocument();
                // ImportNode makes a deep copy, so the caller's node and its document stay
                // unchanged.
                doc.AppendChild(doc.ImportNode(node, true));
                doc.Save(memStream);
                memStream.Position = 0;
                XmlReader reader = XmlReader.Create(memStream);
                // Any deserialization error is swallowed. For a value type a default instance
                // comes back, e.g. 0 for int; otherwise null.
                try
                {
                    return serializer.Deserialize(reader);
                }
                catch (Exception)
                {
                    //Wenn es ein Struct ist, dann wird das leere Struct zurückgegeben.
                    if (objectType.IsValueType)
                    {
                        return Activator.CreateInstance(objectType);
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Methode zum Konvertieren eines XML-Strings in eine XmlNode
        /// </summary>
        /// <param name="xmlString">Der zu konvertierende String, der XML sein sollte</param>
        /// <param name="xd">"optional:" Ein XmlDocument um das erzeugte XmlNode gleich in das übergeordnete XmlDocument zu integrieren.</param>
        public static XmlNode XmlStringToXmlNode(string xmlString, XmlDocument xd = null)
        {

            // xmlString must not be null because Trim runs first. Whitespace-only input throws
            // ArgumentNullException.
            if (string.IsNullOrEmpty(xmlString.Trim()))
            {
                throw new ArgumentNullException("xmlInputString");
            }
            if (xd == null)
            {
                xd = new XmlDocument();
            }
            using (StringReader rd = new StringReader(xmlString))
            {
                // Load replaces everything xd held, and the result is the root of xd.
                xd.Load(rd);
            }
            return xd.DocumentElement;
        }

        /// <summary>
        /// Every exception, including one from a null o, is swallowed, so the result is whatever
        /// was written before the error, possibly "".
        /// </summary>
        public static string GetXMLFromObject(object o)
        {

            StringWriter sw = new StringWriter();
            XmlTextWriter tw = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(o.GetType());
                tw = new XmlTextWriter(sw);
                serializer.Serialize(tw, o);
            }
            catch (Exception)
            {
            }
            finally
            {
                sw.Close();
                if (tw != null)
                {
                    tw.Close();
                }
            }

            return sw.ToString();

        }

        public static System.Object ObjectToXML(string xml, Type objectType)
        {
            System.IO.StringReader StrReader = null;
            System.Xml.Serialization.XmlSerializer sSerializer = null;
            System.Xml.XmlTextReader XmlReader = null;
            System.Object returnValue = null;

            try
            {
                StrReader = new System.IO.StringReader(xml);
                sSerializer = new System.Xml.Serialization.XmlSerializer(objectType);
                XmlReader = new System.Xml.XmlTextReader(StrReader);
                // External DTDs and entities referenced by the input are not fetched.
                XmlReader.XmlResolver = null;

                // Any failure leaves returnValue null.
                returnValue = sSerializer.Deserialize(XmlReader);

            }
            catch (Exception)
            {
                //Error                
            }
            finally
            {
                if (XmlReader != null)
                {
                    XmlReader.Close();
                }
                if (StrReader != null)
                {
                    StrReader.Close();
                }
            }

            return returnValue;
        }

        public static bool ContainsInvalidXml(string text)
        {
            // Checks single UTF-16 chars. Both halves of a surrogate pair report false, so
            // characters outside the Basic Multilingual Plane count as invalid. text must not be
            // null.
            for (int i = 0; i < text.Length; i++)
                if (!System.Xml.XmlConvert.IsXmlChar(text[i]))
                    return true;
            return false;
        }
    }
}
