/*
 * Exception for a failure while building a repository over ISAM data; the message quotes the given
 * name with "-Repository" appended, so "LOAE" reads as "LOAE-Repository", and the cause travels as
 * the inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.Exceptions
{
    /// <summary>
    /// Ist ein Fehler in einer ISAM-Datenschicht.
    /// </summary>
    [Serializable]
    public class IsamRepositoryException : Exception
    {
        public IsamRepositoryException()
        {
        }

        public IsamRepositoryException(string isamName) : this(isamName, null)
        {
        }

        public IsamRepositoryException(string isamName, Exception inner) : base($"Fehler beim Aufbau des \"{isamName}-Repository\"", inner)
        {
        }

        protected IsamRepositoryException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
