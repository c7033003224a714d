/*
 * Exception for an employee ID that cannot be resolved; the ID constructors build a German message
 * containing the ID and can wrap an inner exception.
 */
using System;

namespace DALTETEC.OneClick.Contracts.Exceptions
{
    [Serializable]
    public class EmployeeNotFoundException : Exception
    {
        public EmployeeNotFoundException()
        {
        }

        public EmployeeNotFoundException(Guid employeeId)
            : this(employeeId, null)
        {
        }

        public EmployeeNotFoundException(Guid employeeId, Exception inner)
            : base(string.Format("Der Arbeitnehmer mit der ID \"{0}\" konnte nicht gefunden werden.", employeeId),
                   inner)
        {
        }
    }
}
