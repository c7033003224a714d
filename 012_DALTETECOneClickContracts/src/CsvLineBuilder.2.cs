using System;
using System.Linq;
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Encloses each field when it is added, so GetCsvLine must not enclose again. Changing
    /// Enclosing afterwards affects only fields added later.
    /// </summary>
    public class CsvLineBuilder : CsvLine
    {
        public CsvLineBuilder()
            : base()
        {
        }

        public void AddField(string field)
        {
            // A null field is stored as empty text, enclosed as well when enclosing is on.
            fieldValues.Add((Enclosing != EnclosingType.None) ? (char)Enclosing + (field ?? string.Empty) + (char)Enclosing : field ?? string.Empty);
        }

        public override string GetCsvLine()
        {
            return string.Join(Delimiter.ToString(), fieldValues);
        }
    }

    /// <summary>
    /// Abstrahierung einer CSV Zeile
    /// </summary>
    public class CsvLine
    {
        /// <summary>
        /// Holds the raw field values; the enclosing characters are added only when the line is
        /// built.
        /// </summary>
        protected List<string> fieldValues;

        /// <summary>
        /// Delimiter zur trennung von Feldwerten.
        /// </summary>
        public char Delimiter { get; set; } = ';';

        /// <summary>
        /// Gibt die Feldwerte zurück.
        /// </summary>
        public IEnumerable<string> Fields { get { return fieldValues; } }

        /// <summary>
        /// Gibt an mit was für einem Zeichen Feldwerte umschlossen werden sollen.
        /// </summary>
        public EnclosingType Enclosing { get; set; }

        /// <summary>
        /// Initialisiert eine neue Instanz von CsvLine.
        /// </summary>
        /// <param name="fields">Feldwerte</param>
        public CsvLine(params string[] fields)
        {
            // A null array becomes no fields. A null item inside the array becomes an empty
            // string.
            if (fields == null) fields = new string[] { };
            fieldValues = fields.Select(f => f ?? string.Empty).ToList();
        }

        /// <summary>
        /// Ermittelt die Anzahl der bisher gesetzten Felder.
        /// </summary>
        /// <returns></returns>
        public int GetFieldCount()
        {
            return fieldValues.Count;
        }

        /// <summary>
        /// Ermittelt die Anzahl der bisher gesetzten Zeichen.
        /// </summary>
        /// <param name="includeDelimiter">Gibt an ob Delimiter mit berücksichtigt wird.</param>
        /// <returns></returns>
        public int GetCharCount(bool includeDelimiter = true)
        {
            if (!fieldValues.Any()) return 0;
            // Subtracts one delimiter per gap between fields. Enclosing characters are still
            // counted.
            return (includeDelimiter) ? GetCsvLine().Length : GetCsvLine().Length - (fieldValues.Count - 1);
        }

        /// <summary>
        /// Gibt das Endergebnis des Builders zurück.
        /// </summary>
        /// <returns></returns>
        public virtual string GetCsvLine()
        {
            string delimiter = Delimiter.ToString();
            // The enclosing character is added as is; an enclosing character inside a value is not
            // escaped.
            var fields = (Enclosing != EnclosingType.None) ? fieldValues.Select(f => (char)Enclosing + f + (char)Enclosing) : fieldValues;

            return string.Join(delimiter, fields);
        }

        /// <summary>
        /// Gibt das Endergebnis des Builders in Form eines String zurück.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return GetCsvLine();
        }

        /// <summary>
        /// Umfasst einen gegebenen String zusätzlich mit einem bestimmten <see cref="EnclosingType"/>
        /// </summary>
        /// <param name="value">String zur zusätzlichen Umschließung eines Zeichens.</param>
        /// <param name="enclosing">Umschließungszeichen</param>
        /// <returns></returns>
        public static string GetEnclosedValue(string value, EnclosingType enclosing)
        {
            // Guards against the None case, whose char value would otherwise be placed around the
            // text.
            if (enclosing == EnclosingType.None) throw new ArgumentException("EnclosingType must not be NoEnclosing.");
            return (char)enclosing + value + (char)enclosing;
        }
    }
}
