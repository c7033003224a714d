using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Parameter block of the native ISAM access (one file, one operation). Digits are ASCII
    /// (PIC 9), texts cp850 padded with spaces (PIC X), the COMP fields packed decimal. DK_Rest
    /// carries the key and the record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct CobolFileAccessParam
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] DK_Art;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] DK_Open;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] DK_Stat;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] DK_Larahm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] DK_Jahr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DK_Fnr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] DK_Mist;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] DK_S_Lock;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] DK_S_Strt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] DK_KD_Meu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] Filler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] DK_Sdmeu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] DK_Wdmeu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] DK_Menpos;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] DK_Prognr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] DK_Datei;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] DK_Lfd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] DK_Name3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DK_Name5;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DK_Anz_Ds;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] DK_Gesperrt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] DK_Vonwo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] DK_Asort;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] DK_Reserve;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9800)] public byte[] DK_Rest;

        public static CobolFileAccessParam GetInitializedParam()
        {
            return new CobolFileAccessParam
            {
                DK_Art = new byte[2], DK_Open = new byte[1], DK_Stat = new byte[256], DK_Larahm = new byte[3],
                DK_Jahr = new byte[3], DK_Fnr = new byte[5], DK_Mist = new byte[2], DK_S_Lock = new byte[1],
                DK_S_Strt = new byte[1], DK_KD_Meu = new byte[6], Filler = new byte[1], DK_Sdmeu = new byte[1],
                DK_Wdmeu = new byte[1], DK_Menpos = new byte[4], DK_Prognr = new byte[3], DK_Datei = new byte[4],
                DK_Lfd = new byte[4], DK_Name3 = new byte[3], DK_Name5 = new byte[5], DK_Anz_Ds = new byte[5],
                DK_Gesperrt = new byte[3], DK_Vonwo = new byte[1], DK_Asort = new byte[2], DK_Reserve = new byte[20],
                DK_Rest = new byte[9800]
            };
        }
    }

    /// <summary>
    /// Access-rights block sent with every native ISAM call (configuration path, program number).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct CobolFileAccessRightsParam
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] RDA_Pfad_Konfig;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] RDA_Team;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] RDA_Prognr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] RDA_Sollgru;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] RDA_RZ_Mand;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] RDA_Pgfehl;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] RDA_Ret;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] RDA_Asp_Modus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] RDA_Asp_Anw;

        public static CobolFileAccessRightsParam GetInitializedParam()
        {
            return new CobolFileAccessRightsParam
            {
                RDA_Pfad_Konfig = new byte[256], RDA_Team = new byte[3], RDA_Prognr = new byte[4],
                RDA_Sollgru = new byte[3], RDA_RZ_Mand = new byte[3], RDA_Pgfehl = new byte[40],
                RDA_Ret = new byte[2], RDA_Asp_Modus = new byte[1], RDA_Asp_Anw = new byte[1]
            };
        }
    }
}
