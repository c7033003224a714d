/*
 * Status record passed to the protocol's status-update method; its fields keep declaration order
 * with no padding between them.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct ADSElsterProtokollStatusDataset
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string DataId;

        [MarshalAs(UnmanagedType.I4)]
        public int Status;

        /// <summary>
        /// Date and Send are marshaled as 8-byte doubles rather than as DateTime.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public double Date;

        [MarshalAs(UnmanagedType.R8)]
        public double Send;

        [MarshalAs(UnmanagedType.BStr)]
        public string Transferticket;

        [MarshalAs(UnmanagedType.BStr)]
        public string Info;
    }
}
