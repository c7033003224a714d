/*
 * Carries the outcome of handling a social network member update as a handle flag and an error
 * type, both fixed at construction. The result counts as final when the flag is set or when the
 * error type is NoError.
 */
using Daltetec.Lohn.Lmg.DataAccess.Contracts;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults
{
    public class SocialNetworkMemberUpdateHandleResult : ILmgMessageHandleResult
    {
        private readonly LmgMessageHandleErrorTypes _ErrorType;
        private readonly bool _finalResult;
        public SocialNetworkMemberUpdateHandleResult()
        {
            _finalResult = false;
            _ErrorType   = LmgMessageHandleErrorTypes.UnDefined;
        }

        public SocialNetworkMemberUpdateHandleResult(LmgMessageHandleErrorTypes errorType)
        {
            _finalResult = false;
            _ErrorType   = errorType;
        }
        public SocialNetworkMemberUpdateHandleResult(bool handleResult, LmgMessageHandleErrorTypes errorType)
        {
            _ErrorType   = errorType;
            _finalResult = handleResult;
        }
        /// <summary>
        /// For example, (false, NoError) is final but not handled, while the parameterless
        /// constructor gives neither, with UnDefined.
        /// </summary>
        public bool GetFinalResult()
        {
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
