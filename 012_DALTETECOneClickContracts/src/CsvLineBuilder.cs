/*
 * Encloses each field when it is added, using the Enclosing value at that moment.
 */
using System.Linq;

namespace DALTETEC.OneClick.Contracts
{
    public class CsvLineBuilder : CsvLine
    {
        public CsvLineBuilder()
            : base()
        {
        }

        public void AddField(string field)
        {
            fieldValues.Add(Enclosing != EnclosingType.NoEnclosing ? (char)Enclosing + (field ?? string.Empty) + (char)Enclosing : (field ?? string.Empty));
        }

        /// <summary>
        /// Stored fields are already enclosed, so they are joined as they are. Changing Enclosing
        /// later does not touch earlier fields.
        /// </summary>
        public override string GetCsvLine()
        {
            return string.Join(Delimiter.ToString(), fieldValues);
        }
    }
}
