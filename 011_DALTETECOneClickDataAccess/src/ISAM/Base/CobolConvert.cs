using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Stellt Methoden zur Verfügung, um zwischen den unterschiedlichen Formaten Int32, PIC 9, PIC X und PIC 9 COMP-3 umzuwandeln.
    /// </summary>
    public static class CobolConvert
    {
        /// <summary>
        /// Code page 850 is the DOS Latin-1 page the stored text uses; every PIC X read and write
        /// goes through this one encoding so that umlauts round-trip.
        /// </summary>
        private static readonly Encoding EncodingIbm850 = Encoding.GetEncoding(850);

        /// <summary>
        /// Set to True if you don't want to trim any values in the <see cref="ConvertPicXToString"/> method.
        /// </summary>
        public static Boolean WithoutTrim = false;

        /// <summary>
        /// Schreibt den in <paramref name="value"/> enthaltenen Wert in das bereits allokierte Byte-Array <paramref name="pic9"/>.
        /// Dabei wird für die einzelnen Bytes auf PIC 9 gesetzt.
        /// </summary>
        public static void ConvertToPic9(int value, byte[] pic9)
        {
            if (pic9 == null)
            {
                throw new ArgumentNullException(nameof(pic9));
            }

            // Digits are produced from the absolute value and the sign is folded into the last
            // byte afterwards, so the string never contains a minus character.
            bool isNegative = false;
            if (value < 0)
            {
                value = value * -1;
                isNegative = true;
            }

            // The digits are ASCII, so any single-byte default code page gives one byte per digit;
            // the length check below relies on that.
            byte[] tempBytes = Encoding.Default.GetBytes(value.ToString());

            // Left-pads with ASCII '0'. Example: 42 into a 5-byte field gives "00042".
            int missingZeros = pic9.Length - tempBytes.Length;
            if (missingZeros < 0)
            {
                // A value with more digits than the field is rejected rather than truncated.
                throw new ArgumentOutOfRangeException(nameof(value));
            }

            for (int i = 0; i < missingZeros; ++i)
            {
                pic9[i] = 0x30;
            }

            if (isNegative)
            {
                value = value * -1;

                // Negative values are marked by raising the last digit by 0x40 ('2' 0x32 becomes
                // 0x72), so -42 in 5 bytes is "0004" followed by 0x72.
                HandleNegativeInt(tempBytes);
            }

            Array.Copy(tempBytes, 0, pic9, missingZeros, tempBytes.Length);
        }


        /// <summary>
        /// Konvertiert den in <paramref name="pic9"/> enthaltenen Wert in einen 32Bit Int.
        /// </summary>
        public static Int32 ConvertPic9ToInt(byte[] pic9)
        {
            if (pic9 == null)
            {
                throw new ArgumentNullException(nameof(pic9));
            }

            // An all-zero field counts as an empty record and reads as 0 instead of failing the
            // parse.
            if (Array.TrueForAll(pic9, x => x == 0))
            {
                return 0;
            }

            // Works on a copy because the sign check rewrites the last byte, and the caller's
            // buffer must stay untouched.
            byte[] bytes = new byte[pic9.Length];
            Buffer.BlockCopy(pic9, 0, bytes, 0, pic9.Length);

            // Must run before the parse: it turns a 0x70..0x79 last byte back into an ASCII digit
            // so the text becomes parseable.
            bool isNegative = IsByteArrayNegative(bytes);

            // Any byte other than a digit, such as spaces, makes the parse throw a
            // FormatException.
            int returnValue = Int32.Parse(Encoding.Default.GetString(bytes));

            if (isNegative)
            {
                returnValue = returnValue * -1;
            }

            return returnValue;
        }



        /// <summary>
        /// Schreibt den in <paramref name="value"/> enthaltenen Wert in das bereits allokierte Byte-Array <paramref name="pic9"/>.
        /// Dabei wird für die einzelnen Bytes auf PIC 9 gesetzt.
        /// </summary>
        public static void ConvertToPic9(Int64 value, byte[] pic9)
        {
            if (pic9 == null)
            {
                throw new ArgumentNullException(nameof(pic9));
            }

            bool isNegative = false;
            if (value < 0)
            {
                value = value * -1;
                isNegative = true;
            }

            // Same layout as the Int32 overload: zero-padded ASCII digits with the sign held in
            // the last byte.
            byte[] tempBytes = Encoding.Default.GetBytes(value.ToString());

            int missingZeros = pic9.Length - tempBytes.Length;
            if (missingZeros < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(value));
            }

            for (int i = 0; i < missingZeros; ++i)
            {
                pic9[i] = 0x30;
            }

            if (isNegative)
            {
                value = value * -1;

                HandleNegativeInt(tempBytes);
            }

            Array.Copy(tempBytes, 0, pic9, missingZeros, tempBytes.Length);
        }


        /// <summary>
        /// Konvertiert den in <paramref name="pic9"/> enthaltenen Wert in einen 64Bit Int.
        /// </summary>
        public static Int64 ConvertPic9ToInt64(byte[] pic9)
        {
            if (pic9 == null)
            {
                throw new ArgumentNullException(nameof(pic9));
            }

            if (Array.TrueForAll(pic9, x => x == 0))
            {
                return 0;
            }

            byte[] bytes = new byte[pic9.Length];
            Buffer.BlockCopy(pic9, 0, bytes, 0, pic9.Length);


            bool isNegative = IsByteArrayNegative(bytes);

            Int64 returnValue = Int64.Parse(Encoding.Default.GetString(bytes));

            if (isNegative)
            {
                returnValue = returnValue * -1;
            }

            return returnValue;
        }

        /// <summary>
        /// Treats a last byte in 0x70..0x79 as a negative digit and rewrites it in place to
        /// 0x30..0x39; any other byte means positive and the array is left unchanged.
        /// </summary>
        private static bool IsByteArrayNegative(byte[] bytes)
        {
            if (bytes[bytes.Length - 1] < 0x70 || bytes[bytes.Length - 1] > 0x79)
            {
                return false;
            }

            bytes[bytes.Length - 1] = (byte)(bytes[bytes.Length - 1] - 0x40);
            return true;
        }

        private static void HandleNegativeInt(byte[] bytes)
        {
            // Inverse of the decoding above: moves the last ASCII digit from 0x30..0x39 up to
            // 0x70..0x79.
            bytes[bytes.Length - 1] = (byte)(bytes[bytes.Length - 1] + 0x40);
        }

        /// <summary>
        /// Schreibt den in <paramref name="value"/> enthaltenen Wert in das bereits allokierte Byte-Array <paramref name="pic9Comp"/>.
        /// Dabei wird für die einzelnen Bytes auf PIC 9 COMP-3 gesetzt.
        /// </summary>
        public static void ConvertToPic9Comp(int value, byte[] pic9Comp)
        {
            if (pic9Comp == null)
            {
                throw new ArgumentNullException(nameof(pic9Comp));
            }

            // Packed decimal holds two digits per byte, with the sign in the low nibble of the
            // last byte: 0x0F for positive, 0x0D for negative.
            if (value >= 0)
            {
                pic9Comp[pic9Comp.Length - 1] = 0x0F;
            }
            else
            {
                pic9Comp[pic9Comp.Length - 1] = 0x0D;
            }


            // Clears every byte except the last one, which carries the sign, so no digits of an
            // earlier value remain in the reused buffer.
            for (int i = 0; i < pic9Comp.Length - 1; ++i)
            {
                pic9Comp[i] = 0;
            }

            int remaining = Math.Abs(value);
            int index = pic9Comp.Length - 1;

            // The last byte takes one digit in its high nibble; every earlier byte takes a low
            // digit and then a high digit. Example: 123 in 3 bytes gives 0x00 0x12 0x3F.
            while (remaining > 0)
            {
                if (index < (pic9Comp.Length - 1))
                {
                    int lowDigit = remaining % 10;
                    pic9Comp[index] = (byte)lowDigit;
                    remaining = remaining / 10;
                }

                int highDigit = remaining % 10;
                // Adds rather than assigns, so the low nibble already set here, or the sign nibble
                // in the last byte, is kept.
                pic9Comp[index] += (byte)(highDigit * 0x10);
                remaining = remaining / 10;

                index--;
                if (index >= pic9Comp.Length && remaining > 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
            }
        }

        /// <summary>
        /// Konvertiert den in <paramref name="pic9Comp"/> enthaltenen Wert in einen 32Bit Int.
        /// </summary>
        public static int ConvertPic9CompToInt(byte[] pic9Comp)
        {
            if (pic9Comp == null)
            {
                throw new ArgumentNullException(nameof(pic9Comp));
            }

            if (Array.TrueForAll(pic9Comp, x => x == 0))
            {
                return 0;
            }

            int resultValue = 0;
            // Only the sign nibble 0x0D marks a negative value; every other sign nibble reads as
            // positive.
            bool isNegative = (pic9Comp[pic9Comp.Length - 1] & 0x0F) == 0x0D;


            int timesTen = 0;
            // Walks from the last byte to the first, one power of ten per nibble, skipping the
            // sign nibble of the last byte. Example: 0x12 0x3F gives 3 + 20 + 100 = 123.
            for (int i = pic9Comp.Length - 1; i >= 0; i--)
            {
                if (i < pic9Comp.Length - 1)
                {
                    byte byteValue = (byte)(pic9Comp[i] & 0x0F);
                    // Nibbles are not checked to be 0..9, and an Int32 field with more than about
                    // nine digits overflows silently.
                    resultValue += (byteValue * ((int)Math.Pow(10.0, timesTen)));
                    timesTen++;
                }

                byte bytes = (byte)(pic9Comp[i] >> 0x04);
                resultValue += (bytes * ((int)Math.Pow(10.0, timesTen)));
                timesTen++;
            }

            if (isNegative)
            {
                resultValue = -resultValue;
            }


            return resultValue;
        }

        /// <summary>
        /// Schreibt den in <paramref name="value"/> enthaltenen Wert in das bereits allokierte Byte-Array <paramref name="pic9Comp"/>.
        /// Dabei wird für die einzelnen Bytes auf PIC 9 COMP-3 gesetzt.
        /// </summary>
        public static void ConvertToPic9Comp(Int64 value, byte[] pic9Comp)
        {
            if (pic9Comp == null)
            {
                throw new ArgumentNullException(nameof(pic9Comp));
            }


            if (value >= 0)
            {
                pic9Comp[pic9Comp.Length - 1] = 0x0F;
            }
            else
            {
                pic9Comp[pic9Comp.Length - 1] = 0x0D;
            }


            for (int i = 0; i < pic9Comp.Length - 1; ++i)
            {
                pic9Comp[i] = 0;
            }

            // Same packing as the Int32 overload, with 64-bit arithmetic for wider fields.
            Int64 temp = Math.Abs(value);
            int index = pic9Comp.Length - 1;

            while (temp > 0)
            {
                if (index < (pic9Comp.Length - 1))
                {
                    Int64 lowDigit = temp % 10;
                    pic9Comp[index] = (byte)lowDigit;
                    temp = temp / 10;
                }

                Int64 highDigit = temp % 10;
                pic9Comp[index] += (byte)(highDigit * 0x10);
                temp = temp / 10;

                index--;
                if (index >= pic9Comp.Length && temp > 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
            }
        }

        /// <summary>
        /// Konvertiert den in <paramref name="pic9Comp"/> enthaltenen Wert in einen 64Bit Int.
        /// </summary>
        public static Int64 ConvertPic9CompToInt64(byte[] pic9Comp)
        {
            if (pic9Comp == null)
            {
                throw new ArgumentNullException(nameof(pic9Comp));
            }

            if (Array.TrueForAll(pic9Comp, x => x == 0))
            {
                return 0;
            }

            Int64 resultValue = 0;
            bool isNegative = (pic9Comp[pic9Comp.Length - 1] & 0x0F) == 0x0D;


            int timesTen = 0;
            for (int i = pic9Comp.Length - 1; i >= 0; i--)
            {
                if (i < pic9Comp.Length - 1)
                {
                    byte byteValue = (byte)(pic9Comp[i] & 0x0F);
                    // The power of ten goes through double, which represents it exactly up to
                    // 10^15 and not reliably beyond.
                    resultValue += (byteValue * ((long)Math.Pow(10.0, timesTen)));
                    timesTen++;
                }

                byte bytes = (byte)(pic9Comp[i] >> 0x04);
                resultValue += (bytes * ((long)Math.Pow(10.0, timesTen)));
                timesTen++;
            }

            if (isNegative)
            {
                resultValue = -resultValue;
            }

            return resultValue;
        }

        /// <summary>
        /// Schreibt den in <paramref name="value"/> enthaltenen String-Wert in das bereits allokierte Byte-Array <paramref name="picX"/>.
        /// </summary>
        public static void ConvertToPicX(string value, byte[] picX)
        {
            if (value == null)
            {
                // A null string is written as an all-space field.
                value = String.Empty;
            }

            // Encodes byte for byte and then pads the rest with spaces. The text must not be
            // longer than the field, otherwise GetBytes throws.
            EncodingIbm850.GetBytes(value, 0, value.Length, picX, 0);
            for (int i = value.Length; i < picX.Length; ++i)
            {
                picX[i] = 0x20;
            }
        }

        /// <summary>
        /// Konvertiert den in <paramref name="picX"/> enthaltenen Wert in einen String.
        /// </summary>
        public static string ConvertPicXToString(byte[] picX)
        {
            if (picX == null)
            {
                throw new ArgumentNullException(nameof(picX));
            }

            // NUL bytes become spaces so that unwritten fields trim to an empty string. This
            // changes the caller's array in place.
            for (int i = 0; i < picX.Length; ++i)
            {
                if (picX[i] == 0)
                {
                    picX[i] = 0x20;
                }
            }

            if (WithoutTrim)
            {
                return EncodingIbm850.GetString(picX);
            }
            return EncodingIbm850.GetString(picX).Trim();
        }


        /// <summary>
        /// Konvertiert den in <paramref name="fieldBytes"/> enthaltenen Wert in einen 4Byte Int. Bytereihenfolge ist von vorn nach hinten.
        /// </summary>
        public static int ConvertColorToInt(byte[] fieldBytes)
        {
            // Little-endian: byte 0 holds the lowest eight bits and byte 3 the highest. The field
            // must be at least 4 bytes long.
            return (fieldBytes[3] << 24 | fieldBytes[2] << 16 | fieldBytes[1] << 8 | fieldBytes[0]);
        }

        /// <summary>
        /// Inverse of ConvertColorToInt: writes alpha, red, green and blue into bytes 3 down to 0.
        /// </summary>
        public static void ConvertColorAsIntToBytes(int colorAsInt, byte[] colorAsByteArray)
        {
            var alpha = (byte)(colorAsInt >> 24);
            colorAsByteArray[3] = alpha;
            var red = (byte)(colorAsInt >> 16);
            colorAsByteArray[2] = red;
            var green = (byte)(colorAsInt >> 8);
            colorAsByteArray[1] = green;
            var blue = (byte)(colorAsInt >> 0);
            colorAsByteArray[0] = blue;
        }
    }
}
