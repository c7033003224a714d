using System;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Welche Funktionen sollen präventiv an diesem Mandant gesperrt werden
    /// 
    /// 17.08.2021: Flags verwendet, da zwei Kreuze am Modul möglich sind, z.B. 
    /// Windows-SV-Center- und AspClient-Sperre. Statischer Mandant in
    /// TRENNEN-Datei ist möglich.
    /// </summary>
    [Flags]
    public enum Sperrkennzeichen
    {
        /// <summary>
        /// None is zero, so no function is locked when no bit is set.
        /// </summary>
        None = 0,
        DuplizierenNeuanlage = 1,
        DuplizierenAendern = 2,
        AspClient = 3,
        LohnPortal = 4,
        LohnMobilHsExport = 5,
        LohnMobilHsImport = 6,
        LohnMobilHsReimport = 7,
    }
}
