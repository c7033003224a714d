/*
 * Stores records in a plain-text temporary file where each record takes four lines in a row: the
 * name, the number, the keys joined by semicolons, and the data. WriteIsamDataTempFile writes that
 * layout and ReadIsamDataInfos parses the same layout, so a written file can be read back into
 * equal records, except that the name comes back in upper case. Neither method throws: reading
 * gives null and writing gives false when anything fails.
 */
namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    internal class IsamDataInfo
    {
        public string isamDatei;
        public long firmenNr;
        public long[] keys;
        public string data;
    }

    internal static class IsamDataInfoFactory
    {
        internal static IsamDataInfo[] ReadIsamDataInfos(string filePath, Encoding encoding) 
        {
            List<IsamDataInfo> isamDataInfos = new List<IsamDataInfo>();
            IsamDataInfo isamData = new IsamDataInfo();
            try
            {
                using (StreamReader tempReadStream = new StreamReader(filePath, encoding))
                {
                    int indexCounter = 0;
                    string strLineText = string.Empty;
                    while ((strLineText = tempReadStream.ReadLine()) != null)
                    {
                        // The position within each group of four lines picks the field. For
                        // example, lines "abc", "5", "12;7", "x" give isamDatei "ABC", firmenNr 5,
                        // keys [12, 7] and data "x".
                        switch (indexCounter % 4)
                        {
                            case 0:
                                isamData.isamDatei = strLineText.ToUpper();
                                break;
                            case 1:
                                isamData.firmenNr = Convert.ToInt64(strLineText);
                                break;
                            case 2:
                                List<long> keys = new List<long>();
                                // An empty keys line or a non-numeric part makes Convert.ToInt64
                                // throw. The catch below then discards the whole file, not just
                                // that record.
                                foreach (var key in strLineText.Split(';'))
                                {
                                    keys.Add(Convert.ToInt64(key));
                                }
                                isamData.keys = keys.ToArray();
                                break;
                            case 3:
                                isamData.data = strLineText;
                                // A record is added only once its fourth line is read, so trailing
                                // lines that do not complete a group of four are dropped silently.
                                isamDataInfos.Add(isamData);
                                isamData = new IsamDataInfo();
                                break;
                        }
                        indexCounter++;
                    } // while
                }
            }
            catch
            {
                // Any exception, whether from I/O or parsing, also throws away the records already
                // parsed.
                return null;
            }
            // An empty file also gives null, so callers cannot tell an empty file apart from a
            // failed read.
            if (!isamDataInfos.Any())
            {
                return null;
            }
            return isamDataInfos.ToArray();
        }

        internal static bool WriteIsamDataTempFile(IsamDataInfo[] isamDatas, string filePath, Encoding encoding)
        {
            try
            {
                // The false argument overwrites any existing file instead of appending to it.
                using (StreamWriter tempStream = new StreamWriter(filePath, false, encoding))
                {
                    foreach (IsamDataInfo isamData in isamDatas)
                    {
                        tempStream.WriteLine(isamData.isamDatei);
                        tempStream.WriteLine(isamData.firmenNr);
                        // Joining with ";" matches the Split(';') used when reading.
                        tempStream.WriteLine(string.Join(";", isamData.keys));
                        tempStream.WriteLine(isamData.data);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
