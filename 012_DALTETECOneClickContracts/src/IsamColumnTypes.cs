using System;

namespace DALTETEC.OneClick.Contracts
{
    ///<summary>
    ///Type definition of ISAM columns.
    ///Based on SB0_Field table.
    ///</summary>
    public static class IsamColumnTypes
    {
        public const String PIC9 = "PIC9"; //Numeric columns -> all numeric columns are considered by default as int64
        public const String PICX = "PICX"; //StringColumns

        /// <summary>
        /// The code must match exactly and case-sensitively. null, "pic9" or any unlisted code
        /// yields null, which callers must handle.
        /// </summary>
        public static Type GetColumnTypeOrNull(String name)
        {
            switch (name)
            {
                case IsamColumnTypes.PIC9:
                    return typeof(System.Int64);
                case IsamColumnTypes.PICX:
                    return typeof(System.String);
                default:
                    return null;
            }
        }
    }
}
