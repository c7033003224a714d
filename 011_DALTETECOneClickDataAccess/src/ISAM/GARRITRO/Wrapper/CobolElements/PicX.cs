/*
 * Fixed-length text field, never compressed, whose width in bytes is the given length.
 */
using System.Data;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper.CobolElements
{
    public sealed class PicX : CobolVariable
    {
        public PicX(int length) : base(false)
        {
            ByteCount = length;
        }

        public override int ByteCount { get; }

        public override DbType DbType
        {
            get { return DbType.String; }
        }

        public override object GetValue() => CobolConvert.ConvertPicXToString(UsedBytes);

        public override byte[] ConvertValueToRawBytes<T>(T value)
        {
            byte[] bytes = new byte[ByteCount];
            // A null value is written as an empty string; other values are written through their
            // ToString.
            CobolConvert.ConvertToPicX(value != null ? value.ToString() : string.Empty, bytes);
            return bytes;
        }

        /// <summary>
        /// Unlike GetValue, this trims; GetValue's untrimmed text is still trimmed when read
        /// through the base ToString.
        /// </summary>
        public override object ConvertRawBytesToValue(byte[] rawBytes) => CobolConvert.ConvertPicXToString(rawBytes).Trim();
    }
}
