/*
 * Base for typed views onto a fixed-width slice of a shared raw byte record, located by Offset and
 * ByteCount. Subclasses supply the byte encoding. Reads go through GetValue, which decodes a copy
 * of the slice, and writes go through SetValue, which encodes the value and copies the bytes back
 * into the record. Implicit operators let a field be used directly as a number, flag, string or
 * nullable date.
 */
using System;
using System.Data;
using System.Globalization;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
    public abstract class CobolVariable : CobolElementBase
    {
        public abstract DbType DbType { get; }
        public abstract object GetValue();
        public abstract byte[] ConvertValueToRawBytes<T>(T value);
        public abstract object ConvertRawBytesToValue(byte[] rawBytes);

        internal CobolVariable(bool isCompressed)
        {
            IsCompressed = isCompressed;
        }

        /// <summary>
        /// Copies the slice rather than exposing it, so decoders cannot change the record; RawBytes
        /// must be set and ByteCount positive first.
        /// </summary>
        protected byte[] UsedBytes
        {
            get
            {
                if (RawBytes == null)
                {
                    throw new NotSupportedException("RawBytes not set");
                }
                if (ByteCount <= 0)
                {
                    throw new NotSupportedException("ByteCount <= 0");
                }
                var usedBytes = new byte[ByteCount];
                Buffer.BlockCopy(RawBytes, Offset, usedBytes, 0, ByteCount);
                return usedBytes;
            }
        }

        public bool IsCompressed
        {
            get;
        }

        /// <summary>
        /// The encoded result must be exactly ByteCount long; otherwise NotSupportedException is
        /// thrown and the record is left unchanged.
        /// </summary>
        public void SetValue<T>(T value)
        {
            byte[] rawResult = ConvertValueToRawBytes(value);
            if (rawResult.Length != ByteCount)
            {
                throw new NotSupportedException();
            }
            Buffer.BlockCopy(rawResult, 0, RawBytes, Offset, ByteCount);
        }

        public static implicit operator int(CobolVariable variable)
        {
            return Convert.ToInt32(variable.GetValue());
        }

        /// <summary>
        /// Only a value of exactly 1 is true; 0, 2 or any other value is false.
        /// </summary>
        public static implicit operator bool(CobolVariable variable)
        {
            return (int)variable == 1;
        }

        public static implicit operator double(CobolVariable variable)
        {
            return Convert.ToDouble(variable.GetValue());
        }

        public static implicit operator decimal(CobolVariable variable)
        {
            return Convert.ToDecimal(variable.GetValue());
        }

        public static implicit operator string(CobolVariable variable)
        {
            return variable.ToString();
        }

        /// <summary>
        /// Zero means no date. Otherwise the digits are left-padded to six and read as day, month
        /// and two-digit year, so 10524 becomes "010524", giving day 01, month 05 and year 24. More
        /// than six digits makes ParseExact throw.
        /// </summary>
        public static implicit operator DateTime?(CobolVariable variable)
        {
            if ((int)variable == 0)
            {
                return null;
            }
            
            // convert int to DateTime
            return DateTime.ParseExact(variable.ToString().PadLeft(6, '0'), "ddMMyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sealed so that every subclass's text form, and the string conversion that uses it, is
        /// the decoded value with surrounding whitespace trimmed.
        /// </summary>
        public sealed override string ToString() => GetValue().ToString().Trim();
    }
}
