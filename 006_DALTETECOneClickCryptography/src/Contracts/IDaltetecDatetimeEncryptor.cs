/*
 * Declares a time-limit token. GetDateTimeTicks turns the current tick count, optionally shifted
 * by a number of minutes, into a bitwise-inverted hex string. IsValid takes such a string back and
 * tells whether the present moment is still earlier than the time it encodes, so a token made with
 * a positive offset acts as an expiry.
 */
using System;

namespace DALTETEC.OneClick.Cryptography.Contracts
{
    public interface IDaltetecDatetimeEncryptor
    {
        /// <summary>
        /// Ensures that the DateTimeBoundLicencing is valid even when it is encrypted and communicated with other applications (like ACM).
        /// Get DateTime.Ticks encrypted with "~" and converted by HEX code.
        /// </summary>
        /// <returns>Encrypted string.</returns>
        string GetDateTimeTicks();

        /// <summary>
        /// Ensures that the DateTimeBoundLicencing is valid even when it is encrypted and communicated with other applications (like ACM).
        /// Get DateTime.Ticks with a minute offset encrypted and converted to hex.
        /// </summary>
        /// <param name="minutes">Offset-minutes. Can also be negative.</param>
        /// <returns>Encoded value.</returns>
        string GetDateTimeTicks(int minutes);

        /// <summary>
        /// Is given ticks are now before the given deactivation date and time ticks.
        /// </summary>
        /// <param name="ticks">Hex code.</param>
        /// <returns>true if it is now.</returns>
        bool IsValid(string ticks);
    }
}
