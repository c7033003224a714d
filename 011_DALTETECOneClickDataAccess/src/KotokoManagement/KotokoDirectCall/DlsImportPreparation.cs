/*
 * Turns an index XML into one text file per table. Each table holds one fixed-width line for each
 * of its columns. StartProcedur chains the steps (check the path, deserialize, build the lines,
 * optionally merge yearly flags from a CSV, write the files, publish the results) and stops at the
 * first step that sets the shared error field. The CSV merge runs only if the lists from both
 * sources match table by table and line by line. The first seven tables, in sorted key order, give
 * their .txt names and line counts to AB_AA_11..17 and AB_NN_11..17. SetKotokoErrorReturnValue
 * reports the error field afterwards.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    /// <summary>
    /// Direktkotoko-Klasse für den Setup-Step DLS_ImportPreparation
    /// </summary>
    class DlsImportPreparation : KotokoDirectCallBase
    {
        /// <summary>
        /// AB_GUT receives the ordinal, from 0 for None up to 8 for ZusatzinfoFalseValuesError.
        /// </summary>
        private enum Errors
        {
            None,
            IndexXmlNotExistError,
            XmlSerializeError,
            AsciiDateiError,
            ZusatzInfoFileNotExistError,
            ZusatzInfoReadFileError,
            ZusatzInfoKeyCountError,
            ZusatzinfoFalseKeyError,
            ZusatzinfoFalseValuesError
        }

        Errors error;
        public const string BLANK = " ";

        #region private Felder

        private readonly bool mitZusatzInfo;
        private readonly string xmlName;
        private readonly string xmlPfad;
        private readonly string tempPfad;
        private readonly string zusatzInfoDateiname;
        private readonly string zusatzInfoPfad;
        private readonly int aeltestesJahrZusatzinfoCsv;
        private readonly int neuestesJahrZusatzinfoCsv;
        private readonly int anzSpaltenZusatzinfoCsv;

        #endregion

        /// <summary>
        /// Konstruktor der DLSImportPreparation-Klasse
        /// </summary>
        /// <param name="ktk">Kotoko-Objekt</param>
        public DlsImportPreparation(LegacyKotoko ktk)
        {
            Ktk = ktk;
            // Only AB_AUTO equal to 1 turns the CSV merge on; any other value skips it.
            mitZusatzInfo = ktk.AB_AUTO == 1;
            xmlName = ktk.AB_AA_1;
            xmlPfad = ktk.AB_ZUSATZ_MASKE;
            tempPfad = ktk.AB_PFAD_TEMP;
            // Without the merge, the CSV settings keep their defaults (null and 0) and are never
            // read.
            if (mitZusatzInfo)
            {
                zusatzInfoDateiname = ktk.AB_AA_2;
                zusatzInfoPfad = xmlPfad;
                aeltestesJahrZusatzinfoCsv = Convert.ToInt32(ktk.AB_NN_1);
                neuestesJahrZusatzinfoCsv = Convert.ToInt32(ktk.AB_NN_2);
                anzSpaltenZusatzinfoCsv = Convert.ToInt32(ktk.AB_NN_3);
            }
        }

        /// <summary>
        /// result = DLS_ImportPreparation(xmlName, tempPfad, mitZusatzInfo, (zusatzInfoName, xmlPfad, '2005', '2006', 'AnzMaxString')) 	
        /// result = list(filesTXT, tabs, zusatzTable) //erstellen .txt Dateien aus der xml
        ///					if mitZusatzInfo:
        ///						check if error
        ///					
        ///	Ausgabe["filesTXT"]=result[,"filesTXT"]
        ///	Ausgabe[panel0] = tabs[stepExtTable]
        ///	if mitZusatzInfo:
        ///	Ausgabe[panel2] = zusatzTable
        /// </summary>
        public override void StartProcedur()
        {
            CheckXmlPfadVariablen();
            if (error != Errors.None) return;

            DataSet indexXmlDataSet = EinlesenIndexXml();
            if (error != Errors.None) return;

            Dictionary<string, List<string>> kotokoPanel0Liste = HoleIndexXmlInfos(indexXmlDataSet);
            // The dictionary is rebuilt from the key-sorted sequence; the ElementAt positions used
            // below come from enumerating it.
            kotokoPanel0Liste = kotokoPanel0Liste.OrderBy(key => key.Key).ToDictionary(kItem => kItem.Key, vItem => vItem.Value);

            if (mitZusatzInfo)
            {
                Dictionary<string, List<string>> zusatzliste = HoleDLSZusatzInfosAusCsv();
                if (error != Errors.None) return;

                AbgleichObBeideListenZusammenpassen(kotokoPanel0Liste, zusatzliste);
                if (error != Errors.None) return;

                foreach (KeyValuePair<string, List<string>> table in kotokoPanel0Liste)
                {
                    // The keys are compared ignoring case. The check above guarantees a match with
                    // the same number of entries, so Value is not null here.
                    KeyValuePair<string, List<string>> firstOrDefault = zusatzliste.FirstOrDefault(ct => ct.Key.ToLower() == table.Key.ToLower());
                    for (int index = 0; index < table.Value.Count; index++)
                    {
                        // Lines are paired by position: the n-th CSV row of a table is appended to
                        // that table's n-th column line.
                        table.Value[index] = table.Value[index] + firstOrDefault.Value[index];
                    }
                }
            }

            ErstelleTabInfoAsciiDateien(kotokoPanel0Liste);
            if (error != Errors.None) return;

            // At least seven tables are needed, since ElementAt throws for a missing position.
            // Tables after the seventh still get files but no fields. The names are converted the
            // same way as the written file names.
            Ktk.AB_AA_11 = ReplaceNameByTxt(kotokoPanel0Liste.ElementAt(0).Key);
            Ktk.AB_AA_12 = ReplaceNameByTxt(kotokoPanel0Liste.ElementAt(1).Key);
            Ktk.AB_AA_13 = ReplaceNameByTxt(kotokoPanel0Liste.ElementAt(2).Key);
            Ktk.AB_AA_14 = ReplaceNameByTxt(kotokoPanel0Liste.ElementAt(3).Key);
            Ktk.AB_AA_15 = ReplaceNameByTxt(kotokoPanel0Liste.ElementAt(4).Key);
            Ktk.AB_AA_16 = ReplaceNameByTxt(kotokoPanel0Liste.ElementAt(5).Key);
            Ktk.AB_AA_17 = ReplaceNameByTxt(kotokoPanel0Liste.ElementAt(6).Key);

            // Each count is the number of column lines written to that table's file.
            Ktk.AB_NN_11 = kotokoPanel0Liste.ElementAt(0).Value.Count;
            Ktk.AB_NN_12 = kotokoPanel0Liste.ElementAt(1).Value.Count;
            Ktk.AB_NN_13 = kotokoPanel0Liste.ElementAt(2).Value.Count;
            Ktk.AB_NN_14 = kotokoPanel0Liste.ElementAt(3).Value.Count;
            Ktk.AB_NN_15 = kotokoPanel0Liste.ElementAt(4).Value.Count;
            Ktk.AB_NN_16 = kotokoPanel0Liste.ElementAt(5).Value.Count;
            Ktk.AB_NN_17 = kotokoPanel0Liste.ElementAt(6).Value.Count;
        }

        /// <summary>
        /// Ktk returnValue setzen
        /// </summary>
        public override void SetKotokoErrorReturnValue()
        {
            Ktk.AB_GUT = (int)error;
        }


        /// <summary>
        /// A blank value, or a character the path or file-name rules reject, is reported as
        /// IndexXmlNotExistError, the same code used for a missing file.
        /// </summary>
        private void CheckXmlPfadVariablen()
        {
            char[] invalidPathChars = System.IO.Path.GetInvalidPathChars();
            char[] invalidPathFileChars = System.IO.Path.GetInvalidFileNameChars();
            if (string.IsNullOrWhiteSpace(xmlPfad) || string.IsNullOrWhiteSpace(xmlName) || xmlPfad.IndexOfAny(invalidPathChars) != -1 || xmlName.IndexOfAny(invalidPathFileChars) != -1)
            {
                error = Errors.IndexXmlNotExistError;
            }
        }

        /// <summary>
        /// Returns null and sets the error if the file is missing or deserialization fails or
        /// yields null.
        /// </summary>
        private DataSet EinlesenIndexXml()
        {
            DataSet dataSet = null;
            string xmlPath = System.IO.Path.Combine(xmlPfad, xmlName);
            if (!System.IO.File.Exists(xmlPath))
            {
                error = Errors.IndexXmlNotExistError;
                return null;
            }
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DataSet));
                using (StreamReader xmlReader = new StreamReader(xmlPath))
                using (MemoryStream xmlMemStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlReader.ReadToEnd())))
                {
                    // The text was read with StreamReader's encoding detection and is fed back as
                    // UTF-8 bytes, so the serializer always gets UTF-8 input.
                    object o = serializer.Deserialize(xmlMemStream);
                    if (o == null)
                    {
                        error = Errors.XmlSerializeError;
                        return null;
                    }
                    dataSet = (DataSet)o;
                }
            }
            catch (Exception)
            {
                error = Errors.XmlSerializeError;
            }
            return dataSet;
        }

        /// <summary>
        /// Writes one file per table into the temp folder and overwrites existing ones. If one
        /// write fails, the loop stops with AsciiDateiError and the files already written stay in
        /// place.
        /// </summary>
        private void ErstelleTabInfoAsciiDateien(Dictionary<string, List<string>> dlsTabInfoListe)
        {
            try
            {
                foreach (KeyValuePair<string, List<string>> kvp in dlsTabInfoListe)
                {
                    string fileName = ReplaceNameByTxt(kvp.Key);
                    string fullPathName = Path.Combine(tempPfad, fileName);
                    using (StreamWriter sWriter = new StreamWriter(fullPathName, false, Encoding.Default))
                    {
                        kvp.Value.ForEach(column => { sWriter.WriteLine(column); });
                    }
                }
            }
            catch (Exception)
            {
                error = Errors.AsciiDateiError;
            }
        }

        /// <summary>
        /// Always drops the last four characters, whatever they are, e.g. "lohn.xml" becomes
        /// "lohn.txt". A string shorter than four characters makes Substring throw.
        /// </summary>
        private static string ReplaceNameByTxt(string str)
        {
            return str.Substring(0, str.Length - 4) + ".txt";
        }


        /// <summary>
        /// Builds each line as a two-digit running number, a blank, the lowercased column name
        /// through TruncPadR(30), a blank and the type part, e.g. "03 betrag… N 2   000 …". The
        /// table URL, lowercased, is the key; a duplicate URL makes Add throw.
        /// </summary>
        private Dictionary<string, List<string>> HoleIndexXmlInfos(DataSet dataSet)
        {
            Dictionary<string, List<string>> liste = new Dictionary<string, List<string>>();
            foreach (Table table in dataSet.Media.Table) {
                List<string> infos = new List<string>();
                foreach (VariableColumn column in table.VariableLength)
                {
                    StringBuilder sb = new StringBuilder();
                    // D2 gives "01" for the first column, so lines are numbered from 1 within each
                    // table.
                    sb.Append(string.Format("{0:D2}", infos.Count + 1));
                    sb.Append(BLANK);
                    sb.Append(column.Name.ToLower().TruncPadR(30));
                    sb.Append(BLANK);
                    sb.Append(BildeRestlicheIndexXmlZeile(column.Items));
                    infos.Add(sb.ToString());
                }
                liste.Add(table.URL.ToLower(), infos);
            }
            return liste;
        }

        /// <summary>
        /// The type of the first item decides the layout: a type letter, a blank, a one-character
        /// field, three blanks, a three-character field, a blank and a ten-character field. Any
        /// other type gives an empty string.
        /// </summary>
        private string BildeRestlicheIndexXmlZeile(object[] formatObjects)
        {
            StringBuilder sb = new StringBuilder();
            object format = formatObjects[0];
            if (format is AlphaNumeric)
            {
                sb.Append("Z");
                sb.Append(BLANK);
                sb.Append("0");
                sb.Append(BLANK);
                sb.Append(BLANK);
                sb.Append(BLANK);
                object strIntVal = formatObjects.FirstOrDefault(i => i is string);
                if (strIntVal != null)
                {
                    // PadLeft only pads, so "5" becomes "005", while a value longer than three
                    // characters is kept whole.
                    sb.Append((strIntVal as string).PadLeft(3, '0'));
                }
                else
                {
                    sb.Append("000");
                }
                sb.Append(BLANK);
                sb.Append("".TruncPadR(10));
            }
            else if (format is Numeric)
            {
                //"N {acc} xxx"
                sb.Append("N");
                sb.Append(BLANK);
                string intVal = (format as Numeric).Accuracy;
                if (string.IsNullOrWhiteSpace(intVal))
                {
                    sb.Append("0");
                }
                else
                {
                    // Only the first character of Accuracy is used, so "12" contributes "1".
                    sb.Append(intVal[0]);
                }
                sb.Append(BLANK);
                sb.Append(BLANK);
                sb.Append(BLANK);
                sb.Append("000");
                sb.Append(BLANK);
                sb.Append("".TruncPadR(10));
            }
            else if (format is Date)
            {
                sb.Append("D");
                sb.Append(BLANK);
                sb.Append("0");
                sb.Append(BLANK);
                sb.Append(BLANK);
                sb.Append(BLANK);
                sb.Append("000");
                sb.Append(BLANK);
                string date = (format as Date).Format;
                sb.Append(date.TruncPadR(10));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Skips the header row and requires every data row to have exactly the configured number
        /// of semicolon-separated fields; the first bad row stops the read. Rows are grouped by
        /// their first field, which becomes the key, and keep their file order within each group.
        /// </summary>
        private Dictionary<string, List<string>> HoleDLSZusatzInfosAusCsv()
        {
            Dictionary<string, List<string>> liste = new Dictionary<string, List<string>>();
            List<string[]> doData = new List<string[]>();

            string path = System.IO.Path.Combine(zusatzInfoPfad, zusatzInfoDateiname);
            if (!System.IO.File.Exists(path))
            {
                error = Errors.ZusatzInfoFileNotExistError;
                return null;
            }

            try
            {
                using (StreamReader stReader = new StreamReader(path))
                {
                    stReader.ReadLine(); // Header not needed
                    string readLine;
                    while ((readLine = stReader.ReadLine()) != null)
                    {
                        string[] data = readLine.Split(';');
                        if (data.Length != anzSpaltenZusatzinfoCsv)
                        {
                            error = Errors.ZusatzInfoReadFileError;
                            break;
                        }
                        doData.Add(data);
                    }
                }
            }
            catch (Exception)
            {
                error = Errors.ZusatzInfoReadFileError;
            }

            if (error != Errors.None) return null;

            IEnumerable<IGrouping<string, string[]>> grouped = doData.GroupBy(zeile => zeile[0]);

            // The year columns are the last (newest − oldest + 1) fields. Example: with 8 fields
            // and newest − oldest = 3, startIndex = 8 − 3 − 1 = 4 and endIndex = 3 + 4 = 7, so
            // fields 4 to 7 are used. A year span at least as large as the field count gives a
            // negative start.
            int startIndex = anzSpaltenZusatzinfoCsv - (neuestesJahrZusatzinfoCsv - aeltestesJahrZusatzinfoCsv) - 1;
            int endIndex = neuestesJahrZusatzinfoCsv - aeltestesJahrZusatzinfoCsv + startIndex;
            foreach (IGrouping<string, string[]> ergebnis in grouped)
            {
                List<string> timIndex = new List<string>();
                foreach (string[] sl in ergebnis)
                {
                    timIndex.Add(BildeInfoZeile(sl, startIndex, endIndex));
                }
                liste.Add(ergebnis.Key, timIndex);
            }
            return liste;
        }

        /// <summary>
        /// For each field from startIdx to endIdx, inclusive, appends a blank and then the field
        /// through TruncPadR(1).
        /// </summary>
        private string BildeInfoZeile(string[] felder, int startIdx, int endIdx)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = startIdx; i <= endIdx; i++)
            {
                sb.Append(BLANK);
                sb.Append(felder[i].TruncPadR(1));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Checks that both lists have the same number of tables, that each index table has a CSV
        /// key equal to it ignoring case, and that both sides have the same number of lines. The
        /// first mismatch sets its error and ends the check.
        /// </summary>
        private void AbgleichObBeideListenZusammenpassen(Dictionary<string, List<string>> dlsIndexXmlListe, Dictionary<string, List<string>> dlsZusatzinfosListe)
        {
            if (dlsIndexXmlListe.Count() != dlsZusatzinfosListe.Count())
            {
                error = Errors.ZusatzInfoKeyCountError;
                return;
            }
            foreach (KeyValuePair<string, List<string>> table in dlsIndexXmlListe)
            {
                KeyValuePair<string, List<string>> zusatzInfos = dlsZusatzinfosListe.FirstOrDefault(ct => ct.Key.ToLower() == table.Key.ToLower());
                // A found pair always has a non-null key, so only a failed lookup equals the
                // default pair.
                if (zusatzInfos.Equals(default(KeyValuePair<string, List<string>>)))
                {
                    error = Errors.ZusatzinfoFalseKeyError;
                    return;
                }
                if (table.Value.Count != zusatzInfos.Value.Count)
                {
                    error = Errors.ZusatzinfoFalseValuesError;
                    return;
                }
            }
        }
    }
}
