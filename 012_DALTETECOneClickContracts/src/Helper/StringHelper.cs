using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using System;
using System.Text.RegularExpressions;

namespace DALTETEC.OneClick.Contracts.Helper
{
    /// <summary>
    /// Helper für Strings
    /// </summary>
    public static class StringHelper
    {
        //We use named groups to allow the caller to change the groups depending on his needs
        //also the groups probably need to reference a specific culture 
        //to avoid conflicts between different circle number representations.
        private const string STREET_PATTERN = "(?<street>.*?\\.*)\\s*(?<number>\\d+\\s*.*)";

        /// <summary>
        /// Versucht einen Straßen-String in Straße, Hausnummer und Zusatz zur Hausnummer
        /// </summary>
        /// <param name="input">der Input-String aus Straße und Hausnummer</param>
        /// <param name="street">der Name egt die Straße ermittelt</param>
        /// <param name="housenumber">Hausnummer extrahiert</param>
        /// <param name="additionalHouseInformation">Die enthaltenen Zusätze für die Hausnummer liefert die Routine zurück</param>
        public static void TrySplitStreet(string input, out string street, out long housenumber, out string additionalHouseInformation)
        {
            // The outs are set before the empty check, so null or "" gives "", 0, "".
            street = additionalHouseInformation = string.Empty;
            housenumber = 0;
            if (string.IsNullOrEmpty(input))
            {
                return;
            }
            //Try to extract the street-Hausnummer and the rest.            
            var ergebnis = Regex.Match(input, STREET_PATTERN);
            // The lazy street group stops before the first digit in the input. "Brandenburger
            // Straße 9A" gives "Brandenburger Straße" and "9A". "Straße des 17. Juni 5" gives
            // "Straße des" and "17. Juni 5", which is house number 17.
            if (ergebnis.Success)
            {
                street = ergebnis.Groups["street"].Value;
                string housenumberString = ergebnis.Groups["number"].Value;

                SplitHousenumberAndAdditionalHouseInformation(housenumberString, out housenumber, out additionalHouseInformation);
            }
            else
            {
                // Input without any digit becomes the whole street, with house number 0.
                street = input;
            }
        }

        /// <summary>
        /// Splits the housenumber and additional house information
        ///  Bsp Brandenburger Straße 9A => Hausnummer:9, additional: A
        ///  Bsp Brandenburger Straße 9   => Hausnummer:9, additional: Empty
        ///  Bsp Brandenburger Straße 9 a => Hausnummer:9, additional a
        ///  Bsp Brandenburger Straße 9 AAAAAAAAAAAAAAA => Hausnummer:9, additional:AAAAAAAAA
        /// </summary>
        /// <param name="housenumberString">Die Hausnummer als geparster String</param>
        /// <param name="housenumber">Hausnummer (umgewandelte String-Repräsentation)</param>
        /// <param name="additionalInformation">mögliche Information zur Hausnummer</param>
        private static void SplitHousenumberAndAdditionalHouseInformation(string housenumberString, out long housenumber, out string additionalInformation)
        {
            string temp = additionalInformation = string.Empty;

            var isFinished = false;
            foreach (var houseNumberChar in housenumberString)
            {
                // Only the leading run of digits counts. The first non-digit ends it, and
                // everything after, including spaces and later digits, goes to the addition. "9 a"
                // gives 9 and " a", and "9A1" gives 9 and "A1".
                if (!isFinished && Char.IsNumber(houseNumberChar))
                {
                    //Hausnummer
                    temp += houseNumberChar;
                }
                else
                {
                    isFinished = true;
                    //Alles andere wird als additional Information gewertet
                    additionalInformation += houseNumberChar;
                }
            }
            // An empty digit run, or one beyond the range of long, leaves housenumber at 0.
            if (!long.TryParse(temp, out housenumber))
            {
                additionalInformation.Insert(0, temp + " ");
            }
        }

        /// <summary>
        /// Tauscht zwei Werte
        /// </summary>
        public static void Swap<T>(ref T item1, ref T item2)
        {
            //Liefert item1 in item2
            T temp = item1;
            item1 = item2;
            item2 = temp;
        }
        /// <summary>
        /// Kürzt einen String auf eine vorgegebene Länge zu.
        /// Der Parameter value ist Null, liefert die Routine Null zurück.
        /// Hat value = "" liefert auch der Rückgabestring "" als Ergebnis, da Strings unveränderbar sind.
        /// </summary>
        /// <param name="value">zu zerhackender String</param>
        /// <param name="maxLength">maximale Länge, die nicht überschritten werden kann</param>
        public static string Truncate(string value, int maxLength)
        {
            // A negative maxLength throws ArgumentOutOfRangeException when value is not empty.
            if (string.IsNullOrEmpty(value)) return value;
            return value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        /// <summary>
        /// Setzt den Inhalt eines Feldes auf eine gewisse SOLLLÄNGE
        /// Parameter:
        ///   value:    Irgendeine STRING
        ///   length:   SOLLLÄNGE
        /// Beispiele:
        ///   b1 = TruncPadR("ABDEFGHIJKLMNO", 5);    '   b1="ABDEF"
        ///   b2 = TruncPadR("ABC", 5);               '   b2="ABC  "
        /// </summary>
        /// <param name="value">zerhackender String</param>
        /// <param name="length">SOLLLÄNGE des Rückgabestrings</param>
        public static string TruncPadR(string value, int length)
        {
            // Pads with spaces on the right. A negative length throws from Substring.
            if (value == null)
            {
                return null;
            }
            else if (value.Length == length)
            {
                return value;
            }
            else if (value.Length < length)
            {
                return value.PadRight(length);
            }
            else
            {
                return value.Substring(0, length);
            }
        }

        /// <summary>
        /// The IndexOf() method for a string is missing an overload. It allows you to specify a startIndex
        /// and a subset of characters to look for (i.e. any of the characters in the subset) but does not
        /// allow you to get the match value...
        /// </summary>
        /// <param name="value">the string to check in</param>
        /// <param name="startIndex">the startIndex to begin searching from</param>
        /// <param name="targets">the characters to find in value</param>
        public static int IndexOfAny(string value, int startIndex, params string[] targets)
        {
            //The earliest match
            int earliestMatch = -1;

            //Quit if there are no targets or no chance to find any there
            if (targets == null || targets.Length == 0) return earliestMatch;

            //Loop all of the targets
            foreach (string target in targets)
            {
                //Check to see (on the first round only) that this can be a match
                int currentLength = earliestMatch > -1 ? Math.Min(earliestMatch + target.Length - 1 - startIndex, value.Length - startIndex) : value.Length - startIndex;

                //Get the index of this match
                int matchIndex = value.IndexOf(target, startIndex, currentLength);
                // After the first hit, each later target is searched only in a window where it
                // would have to start before earliestMatch, so on a tie the earlier target in the
                // array wins. For "abcab" from 0 with "b", "a": "b" is found at 1, then "a" is
                // searched only at index 0 and found there.
                if (matchIndex >= 0)
                {
                    //If this is the first match, or if it is closer than the last match
                    if (earliestMatch == -1 || matchIndex < earliestMatch)
                    {
                        //Update the index of the first match 
                        //(that is within bounds after this point because all targets longer than the new bounds are skipped in the next iteration)
                        earliestMatch = matchIndex;

                        //If this is a direct hit, then quit
                        if (earliestMatch == 0) break;
                    }
                }
            }

            //Yield the first / earliest match from this iteration
            return earliestMatch;
        }


        /// <summary>
        /// Konvertiert einen String zu einem formatierten decimal
        /// </summary>
        /// <param name="value">zu konvertierender string</param>
        /// <param name="format">gewünschtes Format, Standard: {0:0.00}</param>
        public static decimal StringToFormatedDecimal(string value, string format = "{0:0.00}")
        {
            // Both conversions use the current culture, and rounding happens through the formatted
            // text: "12.3456" gives "12.35" and then 12.35. Null gives 0. A format without {0}, or
            // one producing non-numeric text, throws FormatException.
            return Convert.ToDecimal(string.Format(format, Convert.ToDecimal(value)));
        }

        /// <summary>
        /// Verkurz für string.IsNullOrEmpty()
        /// </summary>
        public static bool IsNullorEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Prüft ob im Text ein bestimmter String enthalten ist.
        /// </summary>
        /// <param name="text">Text, der geprüft wird</param>
        /// <param name="searchStr">Suchstring</param>
        /// <param name="ignoreCase">String in Großbuchstaben umwandeln? (bool)</param>
        /// <returns>Der Suchstring wird gefunden => Rückgabewert: True. Ansonsten False.</returns>
        public static bool Contains(string text, string searchStr, bool ignoreCase = true)
        {
            // An empty searchStr gives false, whereas string.Contains gives true for "".
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(searchStr)) return false;
            var stringComparison = ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture;
            return (text.IndexOf(searchStr, stringComparison) >= 0);
        }
    }
}
