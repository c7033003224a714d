/*
 * Status record passed to the protocol's status-update method. After the two IDs, most fields are
 * 8-byte doubles, while the status itself travels as a string.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    /// <summary>
    /// Shares MessageID and MeldungID with DorrinexProtBaseDataset; layout is sequential with Pack
    /// 1, so field order matters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DorrinexProtStatusDataset
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string MessageID;

        [MarshalAs(UnmanagedType.BStr)]
        public string MeldungID;

        [MarshalAs(UnmanagedType.R8)]
        public double Gesendet;

        [MarshalAs(UnmanagedType.R8)]
        public double Abgerufen;

        [MarshalAs(UnmanagedType.R8)]
        public double DltAbgerufen;

        [MarshalAs(UnmanagedType.R8)]
        public double Rueckmeldung;

        /// <summary>
        /// Status is a BSTR here, while Transferrueckmeldungstatus below is a 4-byte int, so the
        /// two cannot be swapped.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Status;

        [MarshalAs(UnmanagedType.BStr)]
        public string StatusInfo;

        [MarshalAs(UnmanagedType.R8)]
        public double VsnrGeprueft;

        [MarshalAs(UnmanagedType.I4)]
        public int Transferrueckmeldungstatus;

        /// <summary>
        /// ServerMessageID is a separate BSTR from MessageID, and each holds a fixed position in
        /// the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ServerMessageID;

        [MarshalAs(UnmanagedType.R8)]
        public double AvisiertAm;

        [MarshalAs(UnmanagedType.R8)]
        public double Bescheidrueckmeldung;

        /// <summary>
        /// This is the last field. Fields appended after it shift nothing earlier, but the native
        /// struct must grow to match.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public double DltBescheidrueckmeldung;
    }
}
