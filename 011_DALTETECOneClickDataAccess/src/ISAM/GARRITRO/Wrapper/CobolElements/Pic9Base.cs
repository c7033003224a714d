/*
 * Numeric picture field holding a fixed number of digits, stored either as one byte per digit or
 * compressed. The digit count fixes both the byte width and whether values decode as int or long.
 * Each conversion picks one of four CobolConvert routines from those two choices.
 */
using System;
using System.Data;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
    public abstract class Pic9Base : CobolVariable
    {
        internal Pic9Base(int digits, bool isCompressed) : base(isCompressed)
        {
            Digits = digits;
            ByteCount = GetByteCount(digits, isCompressed);
        }

        public int Digits { get; }
        public override int ByteCount { get; }

        /// <summary>
        /// Nine digits top out at 999,999,999, which fits an int; ten or more digits can exceed the
        /// int range, so they map to long.
        /// </summary>
        public override DbType DbType
        {
            get
            {
                if (Digits > 9)
                    return DbType.Int64;

                return DbType.Int32;
            }
        }

        /// <summary>
        /// Compressed storage packs two digits per byte plus one extra half-byte, so 5 digits need
        /// ceil(6/2)=3 bytes and 4 digits need ceil(5/2)=3 bytes. Uncompressed storage uses one
        /// byte per digit.
        /// </summary>
        private int GetByteCount(int digits, bool isCompressed)
        {
            if (isCompressed)
            {
                return (int)Math.Ceiling((digits + 1) / 2d);
            }
            return digits;
        }

        public override object GetValue() =>
            DbType == DbType.Int32
                ? IsCompressed ? CobolConvert.ConvertPic9CompToInt(UsedBytes) : CobolConvert.ConvertPic9ToInt(UsedBytes)
                : IsCompressed ? CobolConvert.ConvertPic9CompToInt64(UsedBytes) : CobolConvert.ConvertPic9ToInt64(UsedBytes);

        /// <summary>
        /// Booleans become 1 or 0; anything else goes through Convert.ToInt64, which throws for
        /// values it cannot convert.
        /// </summary>
        public override byte[] ConvertValueToRawBytes<T>(T value)
        {
            byte[] bytes = new byte[ByteCount];
            long intValue;
            if (value is bool)
            {
                intValue = Convert.ToBoolean(value) ? 1 : 0;
            }
            else
            {
                intValue = Convert.ToInt64(value);
            }

            if (IsCompressed)
                CobolConvert.ConvertToPic9Comp(intValue, bytes);
            else
                CobolConvert.ConvertToPic9(intValue, bytes);
            return bytes;
        }

        /// <summary>
        /// Decodes caller-supplied bytes instead of the record slice, using the same four-way
        /// choice as GetValue.
        /// </summary>
        public override object ConvertRawBytesToValue(byte[] rawBytes) =>
            DbType == DbType.Int32
                ? IsCompressed ? CobolConvert.ConvertPic9CompToInt(rawBytes) : CobolConvert.ConvertPic9ToInt(rawBytes)
                : IsCompressed ? CobolConvert.ConvertPic9CompToInt64(rawBytes) : CobolConvert.ConvertPic9ToInt64(rawBytes);
    }
}
