namespace DALTETEC.OneClick.DataAccess.ISAM {
    /// <summary>
    /// Klasse zum Übergeben der Schlüsselfelder für ISAM- bzw. SQL-Tabellen
    /// </summary>
    public class IsamKeys {
        /// <summary>
        /// Values must follow the order of the table's key fields, because they are matched to
        /// those fields by position.
        /// </summary>
        public IsamKeys(params object[] keyValueList) {
            KeyArray = keyValueList;
        }
		public object[] KeyArray { get; }
    }
}
