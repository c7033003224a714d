/*
 * Declares MD5 keys of a given string or of the current hour, as 16 bytes or 32 hex characters,
 * and EqualTo checks against the expected key.
 */
namespace DALTETEC.OneClick.Cryptography.Contracts
{
    public interface IDaltetecKeyGenerator
    {
        /// <summary>
        /// Generate 128-bit (32 cipher characters) MD5 hash to 64-bit block as time related key.
        /// </summary>
        /// <returns>The MD5 hash key.</returns>
        string GetMd5Key();

        /// <summary>
        /// Hashes key instead of the current hour.
        /// </summary>
        string GetMd5Key(string key);

        /// <summary>
        /// Generate 128-bit (32 cipher characters) MD5 hash to 64-bit block.
        /// </summary>
        /// <returns>The MD5 hash bytes.</returns>
        byte[] GetMd5KeyAsByteSequence();

        /// <summary>
        /// Generate 128-bit (32 cipher characters) MD5 hash to 64-bit block.
        /// </summary>
        /// <param name="pwd">Input key.</param>
        /// <returns>The MD5 hash bytes.</returns>
        byte[] GetMd5KeyAsByteSequence(string pwd);

        bool EqualTo(string key);

        bool EqualTo(byte[] key);

        /// <summary>
        /// sollKey is the plain text to hash; key is the hashed value being presented.
        /// </summary>
        bool EqualTo(string key, string sollKey);

        bool EqualTo(byte[] key, string sollKey);
    }
}
