/*
 * Deletes files and reads semicolon-separated text files, both as extension methods on the path
 * string. Deleting turns any exception into a logged false result. Reading decodes the file as
 * Windows-1252 and takes the first line as column names. Each later non-empty line with the same
 * number of fields becomes one dictionary keyed by those names.
 */
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DALTETEC.OneClick.Contracts.Helper
{
    /// <summary>
    /// Wichtige Information: Dateinamen enden immer auf .[Dateityp], ein '.' im Dateinamen ist nicht erlaubt!
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// löscht Dateien + gibt im Fehlerfall eine Fehlermeldung aus
        /// </summary>
        /// <param name="fileName">Dateiname der zu löschenden Datei</param>
        /// <returns>löscht Dateien + gibt im Fehlerfall eine Fehlermeldung aus</returns>
        public static bool DeleteFile(this string fileName)
        {
            // File.Delete does not throw for a missing file in an existing folder, so that case
            // also returns true.
            try
            {
                File.Delete(fileName);
                return true;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ERROR).Error(ex);
                return false;
            }
        }

        public static List<Dictionary<string, string>> ReadFileAsDictionaryList(this string fileName)
        {
            var tabelle = new List<Dictionary<string, string>>();

            using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("Windows-1252")))
            {
                // If the first line is empty, this stays empty. Split yields at least one field,
                // so every later line then fails the count check and the result is empty.
                var firstColumns = new string[0];
                var firstRow = false;
                var addedValues = new string[0];
                while (!sr.EndOfStream)
                {
                    var addDictionary = new Dictionary<string, string>();
                    string line = "";
                    line = sr.ReadLine();

                    if (!firstRow)
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            firstColumns = line.Split(';');
                        }
                        firstRow = true;
                        continue;
                    }

                    // An empty line is no row.
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }
                    addedValues = line.Split(';');

                    // Example: the header "Name;Ort" has two fields, so the row "Meier;Berlin;X"
                    // with three is dropped without notice.
                    if (firstColumns.Length != addedValues.Length)
                    {
                        continue;
                    }

                    for (var i = 0; i < firstColumns.Length; i++)
                    {
                        // If the header repeats a column name, Add throws on the first data row
                        // and the exception leaves the method.
                        addDictionary.Add(firstColumns[i], addedValues[i]);
                    }
                    tabelle.Add(addDictionary);
                }
            }
            return tabelle;
        }
    }
}
