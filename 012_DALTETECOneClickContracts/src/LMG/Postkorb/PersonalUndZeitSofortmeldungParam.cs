/*
 * Same shape as the import record without MonatsabschlussId and AbschlussMonat, and with
 * SofortmeldungId first. The layout is sequential without padding, so the native definition must
 * use the same order.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.LMG.Postkorb
{

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PersonalUndZeitSofortmeldungParam
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string SofortmeldungId;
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
