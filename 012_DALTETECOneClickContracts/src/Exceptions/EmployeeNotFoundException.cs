/*
 * Exception raised when an employee Guid has no match; the Guid overload chains to the
 * two-argument one with a null inner exception, and that one builds a German message quoting the
 * ID.
 */
using System;

namespace DALTETEC.OneClick.Contracts.Exceptions
{
    /// <summary>
    /// Ist ein Fehler, wenn ein Arbeitnehmer nicht gefunden wurde.
    /// </summary>
    [Serializable]
    public class EmployeeNotFoundException : Exception
    {
        public EmployeeNotFoundException()
        {
        }

        public EmployeeNotFoundException(Guid employeeId) : this(employeeId, null)
        {
        }

        public EmployeeNotFoundException(Guid employeeId, Exception inner) : base($"Der Arbeitnehmer mit der ID \"{employeeId}\" konnte nicht gefunden werden.", inner)
        {
        }

    }
}
