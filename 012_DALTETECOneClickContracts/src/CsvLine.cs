/*
 * Keeps a list of field values and renders them as one delimiter-joined line, wrapping each value
 * in the enclosing character only at render time. The constructor turns a null array into an empty
 * list and null entries into empty strings. The count methods work from the rendered text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALTETEC.OneClick.Contracts
{
    public class CsvLine
    {
        protected List<string> fieldValues;
        public IEnumerable<string> Fields => fieldValues;
        public EnclosingType Enclosing { get; set; }
        public char Delimiter { get; set; } = ';';

        public CsvLine(params string[] fields)
        {
            if (fields == null)
            {
                fields = Array.Empty<string>();
            }
            // Copying into a List lets the builder subclass append fields later.
            fieldValues = fields.Select(f => f ?? string.Empty).ToList();
        }

        public int GetInputParamsCount()
        {
            return fieldValues.Count;
        }

        public int GetFieldCount()
        {
            if (!fieldValues.Any())
            {
                return 0;
            }

            // Counts delimiters in the joined text, so a value that contains the delimiter adds to
            // the count: fields "a;b" and "c" give 3, while GetInputParamsCount gives 2.
            return string.Join(Delimiter.ToString(), fieldValues).Count(c => c == Delimiter) + 1;
        }

        public int GetCharCount(bool includeDelimiter = true)
        {
            if (!fieldValues.Any())
            {
                return 0;
            }

            if (!includeDelimiter)
            {
                // Subtracts one delimiter per gap between fields; enclosing characters still
                // count. For fields "ab" and "c" with no enclosing, "ab;c" gives 4 − 1 = 3.
                return GetCsvLine().Length - (fieldValues.Count - 1);
            }
            return GetCsvLine().Length;
        }

        public virtual string GetCsvLine()
        {
            IEnumerable<string> fieldsToUse = Enclosing != EnclosingType.NoEnclosing ? fieldValues.Select(f => (char)Enclosing + f + (char)Enclosing) : fieldValues;
            return string.Join(Delimiter.ToString(), fieldsToUse);
        }

        public override string ToString()
        {
            return GetCsvLine();
        }

        public static string GetEnclosedValue(string value, EnclosingType enclosing)
        {
            // NoEnclosing has no character to wrap with, so it is rejected.
            if (enclosing is EnclosingType.NoEnclosing)
                throw new ArgumentException("EnclosingType must not be NoEnclosing.");

            return (char)enclosing + value + (char)enclosing;
        }
    }
}
