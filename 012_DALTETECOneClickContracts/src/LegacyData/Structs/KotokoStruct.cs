/*
 * Wraps one byte array marshaled inline as exactly 10500 bytes, which is the struct's whole native
 * size.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.LegacyData.Structs
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KotokoStruct
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10500)]
        public byte[] kotoko;
    }
}
