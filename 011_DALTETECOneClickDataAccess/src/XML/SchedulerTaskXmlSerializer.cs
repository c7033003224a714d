/*
 * Saves and loads objects of any type T as indented UTF-8 XML through DataContractSerializer,
 * using either a file path or an open stream. The path overloads open the file and pass it to the
 * stream overloads, leaving the closing to their own using blocks. Loading returns a new T() when
 * there is nothing to read.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace DALTETEC.OneClick.DataAccess.XML
{
    public static class SchedulerTaskXmlSerializer
    {
        #region XML

        public static void SerializeIt<T>(T fundamentalWerte, string filePath)
        {
            // OpenOrCreate keeps the old bytes on its own, so the stream overload truncates them.
            using (var fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
            {
                SerializeIt(fundamentalWerte, fs, false);
            }
        }
        public static void SerializeIt<T>(T fundamentalWerte, Stream str, bool closeStream)
        {
            try
            {
                var dcs = new DataContractSerializer(typeof(T));
                // Emptying the stream first keeps a shorter document from leaving stale bytes at
                // the end; the stream must support seeking.
                str.SetLength(0);
                str.Position = 0;
                // AutoFlush pushes each write straight into the stream because this writer is
                // never flushed or disposed.
                var sw = new StreamWriter(str, Encoding.UTF8) { AutoFlush = true };
                using (var wr = new StringWriter())
                {
                    using (var xtw = new XmlTextWriter(wr))
                    {
                        xtw.Formatting = Formatting.Indented;

                        dcs.WriteObject(xtw, fundamentalWerte);
                        xtw.Flush();
                        var forSerialize = wr.ToString();
                        // WriteLine adds a line break after the closing tag.
                        sw.WriteLine(forSerialize);
                    }
                }
            }
            finally
            {
                if (closeStream) str.Close();
            }
        }

        public static T DeserializeIt<T>(string filePath) where T : new()
        {
            // A missing file gives a default-constructed T instead of an exception.
            if (!File.Exists(filePath)) return new T();
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (var sr = new StreamReader(fs))
                {
                    return DeserializeIt<T>(fs, false);
                }
            }
        }

        public static T DeserializeIt<T>(Stream str, bool closeStream) where T : new()
        {
            try
            {
                // An empty stream also gives a new T(); reading Length requires a seekable stream.
                if (str.Length == 0) return new T();
                var dcs = new DataContractSerializer(typeof(T));
                // Rewinding lets a stream that was just written be read back from its start.
                str.Position = 0;
                using (var xtr = XmlReader.Create(new StreamReader(str)))
                {
                    var retval = (T)dcs.ReadObject(xtr);
                    return retval;
                }
            }
            finally
            {
                if (closeStream) str.Close();
            }
        }

        #endregion XML
    }
}
