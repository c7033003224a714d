/*
 * Base protocol record for a sent data set, passed to the protocol interface. Sequential layout
 * with Pack 1 means declaration order defines the native layout byte by byte.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DorrinexProtBaseDataset
    {
        [MarshalAs(UnmanagedType.I4)]
        public int Pid;
        [MarshalAs(UnmanagedType.BStr)]
        public string MessageID;
        [MarshalAs(UnmanagedType.BStr)]
        public string MeldungID;
        [MarshalAs(UnmanagedType.R8)]
        public double Bereitgestellt;
        [MarshalAs(UnmanagedType.BStr)]
        public string SendeVerfahren;
        /// <summary>
        /// KundenNr is an 8-byte integer here, while FirmenNr and ArbeitnehmerNr stay 4 bytes; the
        /// native side must declare the same widths.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public long KundenNr;
        [MarshalAs(UnmanagedType.I4)]
        public int FirmenNr;
        [MarshalAs(UnmanagedType.I4)]
        public int ArbeitnehmerNr;
        /// <summary>
        /// ZeitraumVon, ZeitraumBis and Bereitgestellt are all 8-byte doubles.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public double ZeitraumVon;
        [MarshalAs(UnmanagedType.R8)]
        public double ZeitraumBis;
        [MarshalAs(UnmanagedType.BStr)]
        public string Sendedateinamen;
        [MarshalAs(UnmanagedType.R8)]
        public double Betrag;
        [MarshalAs(UnmanagedType.BStr)]
        public string Empfaenger;
        [MarshalAs(UnmanagedType.BStr)]
        public string Identifikation;
        [MarshalAs(UnmanagedType.I4)]
        public int Abgabegrund;
        /// <summary>
        /// Held as a plain int, so a value outside the AbsenderSystem enum is not rejected here.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int AbsenderSystem;
    }
}
