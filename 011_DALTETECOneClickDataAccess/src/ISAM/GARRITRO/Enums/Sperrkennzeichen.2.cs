/*
 * Lock markers with explicit values and None at zero. Because the enum has the Flags attribute,
 * ToString and bitwise tests follow the numbers given, not the names.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    using System;

    [Flags]
    public enum Sperrkennzeichen
    {
        None = 0x0000,
        DuplizierenNeuanlage = 0x0001,
        DuplizierenAendern = 0x0002,
        AspClient = 0x0003,
        LohnPortal = 0x0004,
        LohnMobilHsExport = 0x0005,
        LohnMobilHsImport = 0x0006,
        LohnMobilHsReimport = 0x0007
    }
}
