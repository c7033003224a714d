/*
 * Holds a fixed outcome of handling a message: a success flag and an error type, both set once by
 * one of three constructors. GetHandleResult reports the flag alone, while GetFinalResult also
 * counts a NoError error type as success.
 */
using Daltetec.Lohn.Lmg.DataAccess.Contracts;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults
{
    public class SocialNetworkMemberUpdateHandleResult : ILmgMessageHandleResult
    {
        readonly LmgMessageHandleErrorTypes _ErrorType;
        readonly bool _finalResult;

        public SocialNetworkMemberUpdateHandleResult()
        {
            _finalResult = false;
            _ErrorType = LmgMessageHandleErrorTypes.UnDefined;
        }

        public SocialNetworkMemberUpdateHandleResult(LmgMessageHandleErrorTypes errorType)
        {
            _finalResult = false;
            _ErrorType = errorType;
        }

        public SocialNetworkMemberUpdateHandleResult(bool handleResult, LmgMessageHandleErrorTypes errorType)
        {
            _ErrorType = errorType;
            _finalResult = handleResult;
        }

        public bool GetFinalResult()
        {
            // Example: (false, NoError) gives a handle result of false but a final result of true;
            // the parameterless constructor gives false for both, because UnDefined is not
            // NoError.
            return _finalResult || _ErrorType == LmgMessageHandleErrorTypes.NoError;
        }

        public bool GetHandleResult()
        {
            return _finalResult;
        }

        public LmgMessageHandleErrorTypes GetErrorType()
        {
            return _ErrorType;
        }
    }
}
