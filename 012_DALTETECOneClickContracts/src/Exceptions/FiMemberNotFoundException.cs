/*
 * Exception for a company user whose login Guid has no match; the message quotes the ID and
 * appends the data path, which prints empty when null.
 */
using System;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.Exceptions
{
    /// <summary>
    /// Ist ein Fehler, wenn ein Firmen-Benutzer nicht gefunden wurde.
    /// </summary>
    [Serializable]
    public class FiMemberNotFoundException : Exception
    {
        public FiMemberNotFoundException()
        {
        }

        public FiMemberNotFoundException(Guid loginId, string dataPath) : this(loginId, dataPath, null)
        {
        }

        public FiMemberNotFoundException(Guid loginId, string dataPath, Exception inner) : base($"Der Firmen-Benutzer mit der ID \"{loginId}\" konnte nicht gefunden werden. Daten-Pfad: {dataPath}", inner)
        {
        }

        /// <summary>
        /// Restores the exception from serialization data for the Serializable attribute.
        /// </summary>
        protected FiMemberNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

}
