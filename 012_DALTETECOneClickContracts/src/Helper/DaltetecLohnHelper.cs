using DALTETEC.OneClick.Contracts.Tor;

namespace DALTETEC.OneClick.Contracts.Helper
{
    /// <summary>
    /// Process-wide settings of the payroll program: the company record (LKTK) and the
    /// communication channel are set by the program once it has read them.
    /// </summary>
    public static class DaltetecLohnHelper
    {
        public static LegacyKotoko Kotoko { get; set; }

        public static AocKommnikationsKanal AocKommnikationsKanal { get; set; }

        /// <summary>
        /// True in the message-gateway (LMG) process: no payroll host has registered its main-thread
        /// synchronizer there, so calls run on the calling thread.
        /// </summary>
        public static bool IsLmgProcess => !CDelphiCBack.HasThreadSynchronizer;
    }
}
