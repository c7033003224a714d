/*
 * Supplies an ILmgMessageHandleResult with constant answers: GetFinalResult and GetHandleResult
 * both return true, and GetErrorType returns UnDefined on every call.
 */
using Daltetec.Lohn.Lmg.DataAccess.Contracts;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults
{
    public class DefaultHandleResult : ILmgMessageHandleResult
    {
        LmgMessageHandleErrorTypes _ErrorType;
        bool _finalResult;

        public bool GetFinalResult()
        {
            return true;
        }

        public bool GetHandleResult()
        {
            return true;
        }

        public LmgMessageHandleErrorTypes GetErrorType()
        {
            return LmgMessageHandleErrorTypes.UnDefined;
        }

    }
}
