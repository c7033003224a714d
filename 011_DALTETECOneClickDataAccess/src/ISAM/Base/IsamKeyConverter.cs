using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public static class IsamKeyConverter
    {
        /// <summary>
        /// Key values are matched to the sort fields by position, so KeyArray must not be longer
        /// than the chosen field list.
        /// </summary>
        public static Dictionary<string, object> ConvertKeyFields(IsamKeys keys, IsamTableDefinition tableDef, SortingModes sortMode)
        {
            // Get sorting definitions
            IList<IsamFieldDefinition> keyFieldDefs;
            switch (sortMode)
            {
                case SortingModes.Default:
                    keyFieldDefs = tableDef.PrimaryKeyFieldDefs;
                    break;
                case SortingModes.Alternative1:
                    keyFieldDefs = tableDef.ASort1FieldDefs;
                    break;
                case SortingModes.Alternative2:
                // Any unknown sort mode falls back to the ASort2 fields.
                default:
                    keyFieldDefs = tableDef.ASort2FieldDefs;
                    break;
            }

            // create dictionary with keyFieldName + keyValue and if needed convert value to in64 or IsamDate
            var isamKeyDictionary = new Dictionary<string, object>();
            for (int i = 0; i < keys.KeyArray.Length; i++)
            {
                var fieldDef = keyFieldDefs[i];
                isamKeyDictionary.Add(fieldDef.Name, ConvertKeyField(keys.KeyArray[i], fieldDef));
            }

            return isamKeyDictionary;
        }

        public static object ConvertKeyField(object keyValue, IsamFieldDefinition fieldDef)
        {
            // in ISAM integers können immer auch als long verwendet werden. Wir rechnen für die weitere Verarbeitung alle ints auf longs um.
            if (keyValue is int)
                keyValue = Convert.ToInt64(keyValue);

            // in ISAM DateFormat jjjjmmtt kann als adm ein long verwendet werden. Aber für den MapObjectToDatabaseType muss es IsamDate sein.
            if (fieldDef.DbType == DbType.Date && keyValue is long)
                keyValue = IsamDate.Parse((long)keyValue, fieldDef.CobDateFormat, fieldDef.CobDateCenturyType);

            return keyValue;
        }

        public static IsamKeys GetLowestIsamKey(IsamTableDefinition tableDef, SortingModes sortMode) => GetRangeKeys(tableDef, false, sortMode);

        public static IsamKeys GetHighestIsamKey(IsamTableDefinition tableDef, SortingModes sortMode) => GetRangeKeys(tableDef, true, sortMode);

        private static IsamKeys GetRangeKeys(IsamTableDefinition tableDef, bool highest, SortingModes sortMode)
        {
            // Get sorting definitions
            IList<IsamFieldDefinition> sortingFieldDefs;
            switch (sortMode)
            {
                case SortingModes.Default:
                    sortingFieldDefs = tableDef.PrimaryKeyFieldDefs;
                    break;
                case SortingModes.Alternative1:
                    sortingFieldDefs = tableDef.ASort1FieldDefs;
                    break;
                case SortingModes.Alternative2:
                default:
                    sortingFieldDefs = tableDef.ASort2FieldDefs;
                    break;
            }

            // Get ranges for all sorting key fields
            var keys = new List<object>();
            foreach (var fieldDefinition in sortingFieldDefs)
            {
                keys.Add(GetRangeKey(fieldDefinition, highest));
                // The lowest key uses only the first sort field; the highest key fills every sort
                // field.
                if (!highest)
                    break; // for lowest value there is no need to get key for every sorting field
            }

            return new IsamKeys(keys.ToArray());
        }

        private static object GetRangeKey(IsamFieldDefinition fieldDef, bool highest)
        {
            switch (fieldDef.DbType)
            {
                case DbType.Int32:
                    // The bounds come from the digit count: 3 integer digits give 999 as the
                    // highest value, and -999 as the lowest when the field is signed (0
                    // otherwise).
                    return highest
                        ? Convert.ToInt32(Math.Pow(10, fieldDef.IntegerParts) - 1d)
                        : fieldDef.IsSigned
                            ? Convert.ToInt32(Math.Pow(10, fieldDef.IntegerParts) * -1d + 1d)
                            : 0;
                case DbType.Int64:
                    return highest
                        ? Convert.ToInt64(Math.Pow(10, fieldDef.IntegerParts) - 1d)
                        : fieldDef.IsSigned
                            ? Convert.ToInt64(Math.Pow(10, fieldDef.IntegerParts) * -1d + 1d)
                            : 0;
                case DbType.Decimal:
                    double integerParts = highest
                        ? Math.Pow(10, fieldDef.IntegerParts) - 1d
                        : fieldDef.IsSigned
                            ? Math.Pow(10, fieldDef.IntegerParts) * -1d + 1d
                            : 0;
                    // 2 decimal places give a fraction of 0.99, so the highest value of a 3.2
                    // field is 999.99. For a signed field's lowest value the fraction is subtracted
                    // from the negative integer part, giving -999.99.
                    double decimalParts = highest
                        ? (Math.Pow(10, fieldDef.DecimalParts) - 1d) / Math.Pow(10, fieldDef.DecimalParts)
                        : fieldDef.IsSigned
                            ? -(Math.Pow(10, fieldDef.DecimalParts) - 1d) / Math.Pow(10, fieldDef.DecimalParts)
                            : 0;
                    return Convert.ToDecimal(integerParts + decimalParts);
                case DbType.String:
                    // The highest string key is the field's width filled with 'z'; the lowest is
                    // an empty string.
                    return highest ? new String('z', fieldDef.IntegerParts) : string.Empty;
                case DbType.Date:
                    return highest ? IsamDate.MaxValue : IsamDate.ZeroDate;
                case DbType.Guid:
                    return highest ? new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF") : Guid.Empty;
            }
            // Other DbTypes get a null key.
            return null;
        }
    }
}
