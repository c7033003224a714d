/*
 * Exception for an organization Guid with no match; the single-argument constructor chains with a
 * null inner exception, and the two-argument one builds the German message around the ID in
 * quotes.
 */
using System;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.Exceptions
{
    /// <summary>
    /// Ist ein Fehler, wenn eine Organisation nicht gefunden wurde.
    /// </summary>
    [Serializable]
    public class OrganizationNotFoundException : Exception
    {
        public OrganizationNotFoundException()
        {
        }

        public OrganizationNotFoundException(Guid organizationId) : this(organizationId, null)
        {
        }

        public OrganizationNotFoundException(Guid organizationId, Exception inner) : base($"Die Organisation mit der ID \"{organizationId}\" konnte nicht gefunden werden.", inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized state, matching the Serializable attribute.
        /// </summary>
        protected OrganizationNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

    }
}
