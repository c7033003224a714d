/*
 * Reports every message as handled and final with an undefined error type, whatever happened, as a
 * fixed ILmgMessageHandleResult.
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
