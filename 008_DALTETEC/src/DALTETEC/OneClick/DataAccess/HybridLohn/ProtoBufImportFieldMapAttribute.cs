/*
 * Adds to the field-map attribute for import a CSV file name and a detail-check flag; each of the
 * three constructors calls the base constructor that sets only PropertyName.
 */
namespace DALTETEC.OneClick.DataAccess.HybridLohn
{
    public class ProtoBufImportFieldMapAttribute : ProtoBufFieldMapAttribute
    {
        public bool IsDetailCheckRequird;

        public ProtoBufImportFieldMapAttribute(string fieldName)
            : base(fieldName)
        { }

        public ProtoBufImportFieldMapAttribute(string fieldName, string csvFileName)
            : base(fieldName)
        {
            CsvFileName = csvFileName;
        }

        /// <summary>
        /// The number given here goes into ListenIndex, so FieldNumber stays 0 and IsList stays
        /// false.
        /// </summary>
        public ProtoBufImportFieldMapAttribute(int fieldNumber, string propertyName, bool onlyStammCheck = false)
            : base(propertyName)
        {
            ListenIndex = fieldNumber;
            PropertyName = propertyName;
            IsDetailCheckRequird = onlyStammCheck;
        }

        public string CsvFileName { get; set; }
    }
}
