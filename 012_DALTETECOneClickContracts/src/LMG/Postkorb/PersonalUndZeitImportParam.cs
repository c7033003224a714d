/*
 * Import parameter record with sequential, unpadded layout, so field order must match the native
 * definition exactly. CreationDate is an 8-byte double here, unlike the integer dates in the
 * print-statistics record.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.LMG.Postkorb
{

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PersonalUndZeitImportParam
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string MonatsabschlussId;
        [MarshalAs(UnmanagedType.I4)]
        public int AbschlussMonat;
        [MarshalAs(UnmanagedType.BStr)]
        public string OrganizationId;
        [MarshalAs(UnmanagedType.R8)]
        public double CreationDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string MessageId;
        [MarshalAs(UnmanagedType.BStr)]
        public string NetworkmemberId;     
        [MarshalAs(UnmanagedType.BStr)]
        public string InfoText; 
    }
}
