/*
 * Maps a bool to the stored long 1 or 0, and maps a stored 1 or 0 back to a bool.
 */
using System;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public sealed class BoolToLongTypeMapper : TypeMapper<bool, long>
    {
        private const long True = 1;
        private const long False = 0;

        public override long MapToDatabaseType(bool value)
        {
            return value ? True : False;
        }

        public override bool MapToPropertyType(long value)
        {
            switch (value)
            {
                case False:
                    return false;
                case True:
                    return true;
            }
            // Only 0 and 1 are accepted; any other stored number, such as 2 or -1, throws instead
            // of being read as true.
            throw new ArgumentOutOfRangeException(nameof(value));
        }
    }
}
