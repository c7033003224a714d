/*
 * Extends the field-map attribute for imports with a CSV file name and a detail-check flag, and
 * every constructor goes through the name-only base constructor.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ProtoBufImportFieldMapAttribute : ProtoBufFieldMapAttribute
    {

        public ProtoBufImportFieldMapAttribute(string fieldName)
            : base(fieldName)
        {
        }
        public ProtoBufImportFieldMapAttribute(string fieldName, string csvFileName)
            : base(fieldName)
        {
            CsvFileName = csvFileName;
        }

        /// <summary>
        /// fieldNumber is stored in ListenIndex, not in FieldNumber, which stays 0. onlyStammCheck
        /// is stored in IsDetailCheckRequird.
        /// </summary>
        public ProtoBufImportFieldMapAttribute(int fieldNumber, string propertyName, bool onlyStammCheck = false)
            : base(propertyName)
        {
            ListenIndex = fieldNumber;
            PropertyName = propertyName;
            IsDetailCheckRequird = onlyStammCheck;
        }

        public string CsvFileName { get; set; }
        public bool IsDetailCheckRequird;
    }
}
