/*
 * Extension methods on a file path string: one deletes the file and reports success as a bool, the
 * other parses a semicolon-separated text file into rows keyed by the header line's column names.
 * Deletion errors are logged rather than thrown, while errors opening or reading the file reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class FileHelper
    {
        /// <summary>
        /// Any exception from File.Delete is logged and turned into false; a file that does not
        /// exist raises no exception, so the method returns true.
        /// </summary>
        public static bool DeleteFile(this string fileName)
        {
            try
            {
                File.Delete(fileName);
                return true;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }
        public static List<Dictionary<string, string>> ReadFileAsDictionaryList(this string fileName)
        {
            List<Dictionary<string, string>> retVal = new List<Dictionary<string, string>>();
            using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("Windows-1252")))
            {
                string[] arrayKeys = new string[] { };
                bool first = false;
                string[] arrayValues = new string[] { };



                while (!sr.EndOfStream)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();

                    string zeile = "";
                    zeile = sr.ReadLine();

                    // The first line is always taken as the header, even when empty; an empty
                    // first line leaves zero keys, so no later line can match and the result is
                    // empty.
                    if (!first)
                    {
                        if (!string.IsNullOrEmpty(zeile))
                        {
                            arrayKeys = zeile.Split(';');
                        }
                        first = true;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(zeile))
                        {
                            arrayValues = zeile.Split(';');
                        }
                        else
                        {
                            // An empty line produces no row.
                            continue;
                        }
                        // Rows whose field count differs from the header's are dropped, e.g.
                        // header "A;B" with line "1;2;3" compares 2 with 3 and adds nothing; a
                        // repeated header name makes dic.Add throw.
                        if (arrayKeys.Length == arrayValues.Length)
                        {
                            for (int i = 0; i < arrayKeys.Length; i++)
                                dic.Add(arrayKeys[i], arrayValues[i]);

                            retVal.Add(dic);
                        }
                    }
                }
            }
            return retVal;
        }
    }
}
