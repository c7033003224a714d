/*
 * Exception for a user Guid with no match; the Guid overload passes a null inner exception to the
 * two-argument one, which builds the German message quoting the ID.
 */
using System;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.Exceptions
{
    /// <summary>
    /// Ist ein Fehler, wenn ein Benutzer nicht gefunden wurde.
    /// </summary>
    [Serializable]
    public class MemberNotFoundException : Exception
    {
        public MemberNotFoundException()
        {
        }

        public MemberNotFoundException(Guid userId) : this(userId, null)
        {
        }

        public MemberNotFoundException(Guid userId, Exception inner) : base($"Der Benutzer mit der ID \"{userId}\" konnte nicht gefunden werden.", inner)
        {
        }

        /// <summary>
        /// Serialization constructor required by the Serializable attribute.
        /// </summary>
        protected MemberNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
