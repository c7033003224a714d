/*
 * Translates between the raw bytes of an ISAM record and .NET values, one field at a time, using
 * each IsamFieldDefinition's DbType, CobBaseDataType, RawSize and RawDataPosition. Reading goes
 * from ToObject to a per-type getter and then to the matching CobolConvert decoder. Writing goes
 * from ToBytes to a per-type setter, which encodes into a fresh RawSize buffer. Every record-level
 * helper places a field at its RawDataPosition plus the table's RawPrimaryKeySize, so fields
 * always sit after the primary-key bytes. Decimals and dates travel through the 64-bit integer
 * encoders, and GUIDs travel as PIC X text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Statische Klasse, welche einen Wert von einem in einem anderen umwandelt.
    /// </summary>
    public static class IsamByteConverter
    {
        /// <summary>
        /// Decodes one field's bytes into a boxed value whose CLR type follows DbType: Int32,
        /// Int64, Decimal, string, IsamDate, the byte array itself, or Guid. The length must equal
        /// RawSize exactly, which GetFieldBytes guarantees because it always returns a RawSize
        /// slice.
        /// </summary>
        public static object ToObject(IsamFieldDefinition fieldDefinition, byte[] fieldBytes)
        {
            if (fieldDefinition == null)
            {
                throw new ArgumentNullException(nameof(fieldDefinition));
            }
            if (fieldBytes == null)
            {
                throw new ArgumentNullException(nameof(fieldBytes));
            }
            if (fieldBytes.Length != fieldDefinition.RawSize)
            {
                throw new ArgumentException($"{fieldDefinition.RawSize} bytes erwartet, {fieldBytes.Length} bytes übergeben");
            }
            switch (fieldDefinition.DbType)
            {
                case DbType.Int32:
                    return GetInt32BasedValue(fieldDefinition.CobBaseDataType, fieldBytes);
                case DbType.Int64:
                    return GetInt64(fieldDefinition.CobBaseDataType, fieldBytes);
                case DbType.Decimal:
                    return GetDecimal(fieldDefinition, fieldBytes);
                case DbType.String:
                    return GetString(fieldBytes);
                case DbType.Date:
                    return GetDate(fieldDefinition, fieldBytes);
                case DbType.Binary:
                    // The caller's array is returned itself, not a copy, so later changes to
                    // fieldBytes show through the result.
                    return fieldBytes;
                case DbType.Guid:
                    return GetGuid(fieldBytes);
                default:
                    throw new ArgumentOutOfRangeException($"Type '{fieldDefinition.DbType}' wird nicht unterstützt");
            }
        }

        /// <summary>
        /// Admits only the three encodings GetInt32 can decode and boxes the Int32 result, because
        /// ToObject returns object.
        /// </summary>
        private static object GetInt32BasedValue(CobolBaseDataTypes cobolBaseDataType, byte[] fieldBytes)
        {
            switch (cobolBaseDataType)
            {
                case CobolBaseDataTypes.Pic9:
                case CobolBaseDataTypes.Pic9Comp3:
                case CobolBaseDataTypes.Color:
                    return GetInt32(cobolBaseDataType, fieldBytes);
                default:
                    throw new NotImplementedException(cobolBaseDataType.ToString());
            }
        }


        /// <summary>
        /// Pic9 is ASCII digits, and a last byte of 0x70..0x79 marks a negative value: "0012r" has
        /// a last byte 0x72, which becomes 0x72-0x40 = '2', so it reads "00122" and returns -122.
        /// Comp3 reads packed nibbles from the end, with sign nibble 0x0D meaning negative: 0x12
        /// 0x3D gives 3 + 2*10 + 1*100 = -123. Color reads four bytes little-endian.
        /// </summary>
        private static Int32 GetInt32(CobolBaseDataTypes cobolBaseDataType, byte[] fieldBytes)
        {
            switch (cobolBaseDataType)
            {
                case CobolBaseDataTypes.Pic9:
                    return CobolConvert.ConvertPic9ToInt(fieldBytes);
                case CobolBaseDataTypes.Pic9Comp3:
                    return CobolConvert.ConvertPic9CompToInt(fieldBytes);
                case CobolBaseDataTypes.Color:
                    return CobolConvert.ConvertColorToInt(fieldBytes);
                default:
                    throw new NotImplementedException(cobolBaseDataType.ToString());
            }
        }

        private static Int64 GetInt64(CobolBaseDataTypes cobolBaseDataType, byte[] fieldBytes)
        {
            switch (cobolBaseDataType)
            {
                case CobolBaseDataTypes.Pic9:
                    return CobolConvert.ConvertPic9ToInt64(fieldBytes);
                case CobolBaseDataTypes.Pic9Comp3:
                    return CobolConvert.ConvertPic9CompToInt64(fieldBytes);
                default:
                    throw new NotImplementedException(cobolBaseDataType.ToString());
            }
        }

        /// <summary>
        /// Reads the stored integer and scales it down by 10^DecimalParts, for example stored 12345
        /// with DecimalParts 2 gives 12345 / 100.0 = 123.45. The division is done in double,
        /// because Math.Pow returns double, before Convert.ToDecimal.
        /// </summary>
        private static Decimal GetDecimal(IsamFieldDefinition fieldDefinition, byte[] fieldBytes)
        {
            return Convert.ToDecimal(GetInt64(fieldDefinition.CobBaseDataType, fieldBytes) / Math.Pow(10, fieldDefinition.DecimalParts));
        }

        /// <summary>
        /// ConvertPicXToString decodes code page 850, rewrites zero bytes to spaces in the passed
        /// array itself, and trims unless CobolConvert.WithoutTrim is set.
        /// </summary>
        private static string GetString(byte[] fieldBytes)
        {
            return CobolConvert.ConvertPicXToString(fieldBytes);
        }

        /// <summary>
        /// The date is stored as a plain number in the layout named by CobDateFormat; that number
        /// goes with the format and century type to IsamDate.Parse.
        /// </summary>
        private static IsamDate GetDate(IsamFieldDefinition fieldDefinition, byte[] fieldBytes)
        {
            return IsamDate.Parse(GetDateAsInt64(fieldDefinition.CobBaseDataType, fieldBytes), fieldDefinition.CobDateFormat, fieldDefinition.CobDateCenturyType);
        }

        private static long GetDateAsInt64(CobolBaseDataTypes cobolBaseDataType, byte[] fieldBytes)
        {
            switch (cobolBaseDataType)
            {
                case CobolBaseDataTypes.Pic9:
                case CobolBaseDataTypes.Pic9Comp3:
                    return GetInt64(cobolBaseDataType, fieldBytes);
                default:
                    throw new NotImplementedException(cobolBaseDataType.ToString());
            }
        }

        /// <summary>
        /// Blank text maps to Guid.Empty instead of failing; an all-zero field counts as blank,
        /// because zero bytes become spaces. Any other text must parse as a Guid, or an
        /// ArgumentException carrying the text is thrown.
        /// </summary>
        private static Guid GetGuid(byte[] fieldBytes)
        {
            var guidAsString = GetString(fieldBytes);
            if (string.IsNullOrWhiteSpace(guidAsString))
            {
                return Guid.Empty;
            }
            if (!Guid.TryParse(guidAsString, out var result))
            {
                throw new ArgumentException(guidAsString + " ist keine gültige Guid.");
            }
            return result;
        }

        /// <summary>
        /// Encodes a value into a new zero-filled RawSize buffer. Null input gives each type's
        /// empty encoding: Convert.ToInt32/ToInt64/ToDecimal turn null into 0, strings become all
        /// spaces, and dates and GUIDs fall back to 0 and Guid.Empty.
        /// </summary>
        public static byte[] ToBytes(IsamFieldDefinition fieldDefinition, object value)
        {
            if (fieldDefinition == null)
            {
                throw new ArgumentNullException(nameof(fieldDefinition));
            }
            var fieldBytes = new byte[fieldDefinition.RawSize];
            switch (fieldDefinition.DbType)
            {
                case DbType.Int32:
                    SetInt32BasedBytes(fieldBytes, fieldDefinition.CobBaseDataType, value);
                    break;
                case DbType.Int64:
                    SetInt64Bytes(fieldBytes, fieldDefinition.CobBaseDataType, value);
                    break;
                case DbType.Decimal:
                    SetDecimalBytes(fieldBytes, fieldDefinition, value);
                    break;
                case DbType.String:
                    SetStringBytes(fieldBytes, value);
                    break;
                case DbType.Date:
                    SetDateBytes(fieldBytes, fieldDefinition, value);
                    break;
                case DbType.Binary:
                    // A byte[] value is returned as is, without resizing to RawSize.
                    // SetValueInBytes then copies its full length, while FromDictionary copies
                    // exactly RawSize bytes.
                    return value as byte[] ?? fieldBytes;
                case DbType.Guid:
                    SetGuidBytes(fieldBytes, value);
                    break;
                default:
                    throw new ArgumentOutOfRangeException($"Type '{fieldDefinition.DbType}' wird nicht unterstützt");
            }
            return fieldBytes;
        }

        private static void SetInt32BasedBytes(byte[] fieldBytes, CobolBaseDataTypes cobolBaseDataType, object value)
        {
            switch (cobolBaseDataType)
            {
                case CobolBaseDataTypes.Pic9:
                case CobolBaseDataTypes.Pic9Comp3:
                case CobolBaseDataTypes.Color:
                    SetInt32Bytes(fieldBytes, cobolBaseDataType, value);
                    break;
                default:
                    throw new NotImplementedException(cobolBaseDataType.ToString());
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds fractional input and throws OverflowException outside the Int32
        /// range. Pic9 right-aligns the digits with '0' padding and adds 0x40 to the last digit of
        /// a negative, so -42 in 4 bytes gives '0','0','4',0x72; digits that do not fit throw
        /// ArgumentOutOfRangeException. Comp3 puts the sign nibble 0x0F or 0x0D in the last byte,
        /// so 123 in 2 bytes gives 0x12 0x3F.
        /// </summary>
        private static void SetInt32Bytes(byte[] fieldBytes, CobolBaseDataTypes cobolBaseDataType, object value)
        {
            var intValue = Convert.ToInt32(value);
            switch (cobolBaseDataType)
            {
                case CobolBaseDataTypes.Pic9:
                    CobolConvert.ConvertToPic9(intValue, fieldBytes);
                    break;
                case CobolBaseDataTypes.Pic9Comp3:
                    CobolConvert.ConvertToPic9Comp(intValue, fieldBytes);
                    break;
                case CobolBaseDataTypes.Color:
                    CobolConvert.ConvertColorAsIntToBytes(intValue, fieldBytes);
                    break;
                default:
                    throw new NotImplementedException(cobolBaseDataType.ToString());
            }
        }

        private static void SetInt64Bytes(byte[] fieldBytes, CobolBaseDataTypes cobolBaseDataType, object value)
        {
            var int64Value = Convert.ToInt64(value);
            switch (cobolBaseDataType)
            {
                case CobolBaseDataTypes.Pic9:
                    CobolConvert.ConvertToPic9(int64Value, fieldBytes);
                    break;
                case CobolBaseDataTypes.Pic9Comp3:
                    CobolConvert.ConvertToPic9Comp(int64Value, fieldBytes);
                    break;
                default:
                    throw new NotImplementedException(cobolBaseDataType.ToString());
            }
        }

        /// <summary>
        /// Scales up by 10^DecimalParts and rounds to a whole number: 123.456 with 2 parts gives
        /// 12345.6, which rounds to 12346. Math.Round on decimal rounds midpoints to even, so 0.125
        /// gives 12.5, which rounds to 12.
        /// </summary>
        private static void SetDecimalBytes(byte[] fieldBytes, IsamFieldDefinition fieldDefinition, object value)
        {
            var int64Value = (long)Math.Round(Convert.ToDecimal(value) * Convert.ToDecimal(Math.Pow(10, fieldDefinition.DecimalParts)));
            SetInt64Bytes(fieldBytes, fieldDefinition.CobBaseDataType, int64Value);
        }

        /// <summary>
        /// Encodes from offset 0 and pads with spaces from value.Length onward, relying on code
        /// page 850's one byte per character. Text longer than the field makes Encoding.GetBytes
        /// throw ArgumentException.
        /// </summary>
        private static void SetStringBytes(byte[] fieldBytes, object value)
        {
            CobolConvert.ConvertToPicX(value != null ? Convert.ToString(value) : string.Empty, fieldBytes);
        }

        /// <summary>
        /// Any non-Guid value, null included, is stored as Guid.Empty. The default Guid text form
        /// has 36 characters, so the field needs at least 36 bytes.
        /// </summary>
        private static void SetGuidBytes(byte[] fieldBytes, object value)
        {
            if (!(value is Guid))
            {
                value = Guid.Empty;
            }

            SetStringBytes(fieldBytes, ((Guid)value).ToString());
        }

        /// <summary>
        /// Only IsamDate values are encoded, through ToInt with CobDateFormat; anything else stores
        /// 0. The number goes through the 64-bit encoders, so only Pic9 and Pic9Comp3 fields work.
        /// </summary>
        private static void SetDateBytes(byte[] fieldBytes, IsamFieldDefinition fieldDefinition, object value)
        {
            int intValue = 0;
            if (value is IsamDate date)
            {
                intValue = date.ToInt(fieldDefinition.CobDateFormat);
            }

            SetInt64Bytes(fieldBytes, fieldDefinition.CobBaseDataType, intValue);
        }

        /// <summary>
        /// Cuts one field out of a whole record. A record ending inside the field leaves the tail
        /// zero, and one ending before the field's start gives all zeros, which decode as 0 or
        /// blank. For example, with key size 10, position 5, size 4 and a record of 17 bytes, it
        /// copies Min(17-15, 4) = 2 bytes.
        /// </summary>
        public static byte[] GetFieldBytes(IsamFieldDefinition fieldDefinition, byte[] rawBytes)
        {
            if (fieldDefinition == null)
            {
                throw new ArgumentNullException(nameof(fieldDefinition));
            }
            if (rawBytes == null)
            {
                throw new ArgumentNullException(nameof(rawBytes));
            }
            var entworfenerSatzart = fieldDefinition.TableDef;
            var startIndex = fieldDefinition.RawDataPosition + entworfenerSatzart.RawPrimaryKeySize;
            var fieldBytes = new byte[fieldDefinition.RawSize];
            if (startIndex < rawBytes.Length)
            {
                Array.Copy(rawBytes, startIndex, fieldBytes, 0, Math.Min(rawBytes.Length - startIndex, fieldDefinition.RawSize));
            }

            return fieldBytes;
        }

        /// <summary>
        /// Field names become the keys, and Dictionary.Add throws ArgumentException if two field
        /// definitions share a name.
        /// </summary>
        public static IDictionary<string, object> ToDictionary(IsamTableDefinition tableDef, byte[] bytes)
        {
            if (tableDef == null)
            {
                throw new ArgumentNullException(nameof(tableDef));
            }
            if (bytes == null)
            {
                throw new ArgumentNullException(nameof(bytes));
            }            
            var dict = new Dictionary<string, object>();

            foreach (var fieldDef in tableDef.FieldDefs)
            {
                var fieldBytes = GetFieldBytes(fieldDef, bytes);
                dict.Add(fieldDef.Name, ToObject(fieldDef, fieldBytes));
            }
            return dict;
        }

        public static byte[] FromDictionary(IsamTableDefinition tableDef, IDictionary<string, object> values)
        {
            if (tableDef == null)
            {
                throw new ArgumentNullException(nameof(tableDef));
            }
            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }                    
            // The buffer size depends on the table name, with LKTK getting the larger one. Every
            // field's end must lie inside the buffer, or Buffer.BlockCopy throws.
            var bytes = tableDef.TableName == "LKTK" ? new byte[10500] : new byte[9800];

            foreach (var fieldDef in tableDef.FieldDefs)
            {
                object value = null;
                // A name missing from values leaves value null, so ToBytes writes that field's
                // empty encoding.
                values.TryGetValue(fieldDef.Name, out value);
                // Exactly RawSize bytes are copied. A Binary array shorter than RawSize makes
                // BlockCopy throw, and a longer one is cut off.
                Buffer.BlockCopy(ToBytes(fieldDef, value), 0, bytes, fieldDef.RawDataPosition + tableDef.RawPrimaryKeySize, fieldDef.RawSize);
            }

            return bytes;
        }

        /// <summary>
        /// Overwrites one field in place inside an existing record and leaves all other bytes
        /// untouched.
        /// </summary>
        public static void SetValueInBytes(IsamFieldDefinition fieldDefinition, byte[] bytes, object value)
        {
            if (fieldDefinition == null)
            {
                throw new ArgumentNullException(nameof(fieldDefinition));
            }
            if (bytes == null)
            {
                throw new ArgumentNullException(nameof(bytes));
            }
            var valueBytes = ToBytes(fieldDefinition, value);
            Array.Copy(valueBytes, 0, bytes, fieldDefinition.RawDataPosition + fieldDefinition.TableDef.RawPrimaryKeySize, valueBytes.Length);
        }

        /// <summary>
        /// The read counterpart of SetValueInBytes; its null checks happen inside GetFieldBytes.
        /// </summary>
        public static object GetValueFromBytes(IsamFieldDefinition fieldDefinition, byte[] bytes)
        {
            var fieldBytes = GetFieldBytes(fieldDefinition, bytes);
            return ToObject(fieldDefinition, fieldBytes);
        }
    }
}
