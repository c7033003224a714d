/*
 * Lists the error kinds that ILmgMessageHandleResult.GetErrorType reports after a received LMG
 * message is handled.
 */
namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults
{
    /// <summary>
    /// Enum LmgMessageHandleErrorTypes
    /// </summary>
    public enum LmgMessageHandleErrorTypes
    {
        /// <summary>
        /// As the first member, UnDefined is the default value, so an unset error type reads as
        /// UnDefined, not NoError.
        /// </summary>
        UnDefined,
        NoError,
        CompanyNotExist,
        InvalidProtobufData,
        DocumentStackMsgIsNotForDaltetec,
        SubMessageTypUnKnown
    }
}
