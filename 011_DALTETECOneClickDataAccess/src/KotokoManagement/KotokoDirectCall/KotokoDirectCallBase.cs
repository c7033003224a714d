using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    /// <summary>
    /// Each direct call runs StartProcedur and then SetKotokoErrorReturnValue before the caller
    /// reads Ktk.
    /// </summary>
    public abstract class KotokoDirectCallBase
    {
        public abstract void StartProcedur();

        /// <summary>
        /// Save the Last Error Value and Message in legacyKotoko struct
        /// </summary>
        public abstract void SetKotokoErrorReturnValue();

        public LegacyKotoko Ktk { get; set; }
    }
}
