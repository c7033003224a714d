/*
 * Protocol record passed to native code. Sequential layout with Pack 1 places the fields in
 * declaration order with no padding, so adding, removing or reordering fields changes the native
 * layout.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADSElsterProtokollDataset
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string DataId;

        [MarshalAs(UnmanagedType.BStr)]
        public string MessageId;

        [MarshalAs(UnmanagedType.I4)]
        public int Typ;

        [MarshalAs(UnmanagedType.I4)]
        public int KundenNr;

        [MarshalAs(UnmanagedType.I4)]
        public int FirmenNr;

        [MarshalAs(UnmanagedType.I4)]
        public int ArbeitnehmerNr;

        [MarshalAs(UnmanagedType.BStr)]
        public string EmpfaengerTyp;

        [MarshalAs(UnmanagedType.BStr)]
        public string Empfaenger;

        /// <summary>
        /// The only 8-byte integer in this record; every other numeric field is 4 bytes wide.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public long Steuernummer;
    }
}
