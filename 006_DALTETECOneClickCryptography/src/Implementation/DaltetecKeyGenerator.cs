/*
 * Builds MD5-based keys that change every clock hour. A string, by default the current hour from
 * GetCurrentHourAsString, is encoded with the chosen Encoding and hashed to 16 bytes; the string
 * form writes these as 32 uppercase hex digits. The EqualTo methods recompute the expected key for
 * the current hour or for a given string and compare it with the one presented, so a key from
 * GetMd5Key() matches only during the same hour.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DALTETEC.OneClick.Cryptography.Contracts;

namespace DALTETEC.OneClick.Cryptography.Implementation
{
    public class DaltetecKeyGenerator : IDaltetecKeyGenerator
    {
        /// <summary>
        /// Both sides must use the same encoding. The parameterless constructor picks UTF-16
        /// (Encoding.Unicode), so its hashes differ from those of a UTF-8 generator for the same
        /// text.
        /// </summary>
        private readonly Encoding _encoder;

        public DaltetecKeyGenerator()
            : this(Encoding.Unicode)
        {

        }

        public DaltetecKeyGenerator(Encoding encode)
        {
            _encoder = encode;
        }

        /// <summary>
        /// Generate 128-bit (32 cipher characters) MD5 hash to 64-bit block as time related key.
        /// </summary>
        /// <returns>The MD5 hash key.</returns>
        public string GetMd5Key()
        {
            return this.GetMd5Key(this.GetCurrentHourAsString());
        }

        /// <summary>
        /// Get the Key.
        /// </summary>
        /// <param name="key">Input key.</param>
        /// <returns>MD5 based key.</returns>
        public string GetMd5Key(string key)
        {
            var md5Bytes = this.GetMd5KeyAsByteSequence(key);

            var builder = new StringBuilder();
            foreach (var md5Byte in md5Bytes)
            {
                // X2 yields two uppercase hex digits per byte, e.g. byte 10 becomes "0A", so 16
                // bytes give 32 characters.
                builder.Append(md5Byte.ToString("X2"));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Generate 128-bit (32 cipher characters) MD5 hash to 64-bit block.
        /// </summary>
        /// <returns>The MD5 hash bytes.</returns>
        public byte[] GetMd5KeyAsByteSequence()
        {
            return new MD5CryptoServiceProvider().ComputeHash(this.GetBytes());
        }
        
        /// <summary>
        /// Generate 128-bit (32 cipher characters) MD5 hash to 64-bit block.
        /// </summary>
        /// <param name="pwd">Input key.</param>
        /// <returns>The MD5 hash bytes.</returns>
        public byte[] GetMd5KeyAsByteSequence(string pwd)
        {
            return new MD5CryptoServiceProvider().ComputeHash(this.GetBytes(pwd));
        }

        public bool EqualTo(string key)
        {
            return this.EqualTo(key, this.GetCurrentHourAsString());
        }

        public bool EqualTo(byte[] key)
        {
            return this.EqualTo(key, this.GetCurrentHourAsString());
        }

        public bool EqualTo(string key, string sollKey)
        {
            // The comparison ignores case, so lowercase hex still matches; the byte overload below
            // needs an exact sequence.
            return key.Equals(this.GetMd5Key(sollKey), System.StringComparison.CurrentCultureIgnoreCase);
        }

        public bool EqualTo(byte[] key, string sollKey)
        {            
            return key.SequenceEqual(this.GetMd5KeyAsByteSequence(sollKey));
        }

        /// <summary>
        /// Get Encoded Bytes from Input key or UTC time string.
        /// </summary>
        /// <param name="bytes">The input key.</param>
        /// <returns>Encoded Bytes.</returns>
        private byte[] GetBytes(string bytes = "")
        {
            // Null or empty input falls back to the current hour, so GetMd5Key("") equals
            // GetMd5Key().
            if (string.IsNullOrEmpty(bytes))
            {
                bytes = this.GetCurrentHourAsString();
            }
 
            return _encoder.GetBytes(bytes);
        }
    }
}
