/*
 * Parameter record handed across the native boundary. Sequential layout with Pack 1 fixes the
 * field order and removes padding, so the native struct must list the same 4-byte, 8-byte and BSTR
 * fields in the same order.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.LMG.Postkorb
{
    /// <summary>
    /// No CharSet is given, but every string is marshaled as BStr, which is a Unicode BSTR in any
    /// case.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LeistungsstatistikDruckserviceParam
    {
        [MarshalAs(UnmanagedType.I4)]
        public int CompanyNo;
        [MarshalAs(UnmanagedType.BStr)]
        public string JobId;
        [MarshalAs(UnmanagedType.I4)]
        public int ReceiverNr;
        [MarshalAs(UnmanagedType.BStr)]
        public string NetworkMemberId;
        [MarshalAs(UnmanagedType.BStr)]
        public string OrganziationId;
        [MarshalAs(UnmanagedType.I4)]
        public int PagesCount;
        [MarshalAs(UnmanagedType.I4)]
        public int TransmittedPagesCount;
        [MarshalAs(UnmanagedType.I4)]
        public int PagesBW;
        [MarshalAs(UnmanagedType.I4)]
        public int PagesColored;
        [MarshalAs(UnmanagedType.BStr)]
        public string EnvelopStyle;
        /// <summary>
        /// The three date fields are 8-byte integers, unlike the double dates in the other Postkorb
        /// records.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public long CreationDate;
        [MarshalAs(UnmanagedType.I8)]
        public long ReceivingDate;
        [MarshalAs(UnmanagedType.I8)]
        public long ProcessedDate;
        [MarshalAs(UnmanagedType.I4)]
        public int LetterType;
        [MarshalAs(UnmanagedType.I4)]
        public int Colored;
        [MarshalAs(UnmanagedType.I4)]
        public int Duplex;
        [MarshalAs(UnmanagedType.I4)]
        public int Delayed;
        [MarshalAs(UnmanagedType.I4)]
        public int CreationSoftware;
        [MarshalAs(UnmanagedType.I4)]
        public int ForeignCountry;
    }
}
