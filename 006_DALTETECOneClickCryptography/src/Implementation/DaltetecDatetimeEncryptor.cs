/*
 * Encodes the current tick count, optionally shifted by minutes, as its bitwise complement in hex,
 * and checks such a token against now.
 */
using System;
using DALTETEC.OneClick.Cryptography.Contracts;

namespace DALTETEC.OneClick.Cryptography.Implementation
{
    public class DaltetecDatetimeEncryptor : IDaltetecDatetimeEncryptor
    {
        public string GetDateTimeTicks()
        {
            return (~this.GetTicks()).ToString("X");
        }

        public string GetDateTimeTicks(int minutes)
        {
            return (~this.GetTicks(minutes)).ToString("X");
        }

        public bool IsValid(string ticks)
        {
            // Round trip example: ticks 5 gives ~5 = -6, printed as "FFFFFFFFFFFFFFFA"; parsing
            // returns -6 and ~ restores 5. The result is true only while now is strictly earlier.
            var result = ~Convert.ToInt64(ticks, 16);
            return this.GetTicks() < result;
        }
    }
}
