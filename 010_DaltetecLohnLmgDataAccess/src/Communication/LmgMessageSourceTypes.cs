namespace Daltetec.Lohn.Lmg.DataAccess.Communication
{
    /// <summary>
    ///  LMG Message Source Types
    ///  Used as Message Source Types as well as for property DaltetecMessageDescriptionProperty.PROPERTY_KEY_DIRECT_EMPLOYER_MESSAGE_SENDER_TYPE
    /// </summary>
    public enum LmgMessageSourceTypes
    {
        /// <summary>
        /// Message from Local LMG
        /// </summary>
        MessageFromLocalLmg,

        /// <summary>
        /// Message from Akte LMG
        /// </summary>
        MessageFromAkteLmg,

        /// <summary>
        /// Message from Portal, so MessageFromPortalAPI
        /// </summary>
        MessageFromPortal
    }
}
