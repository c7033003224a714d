/*
 * Remembers the key values and key field definitions of the current position in a table read
 * through SQL, together with the direction of travel. From the direction it derives a comparison
 * operator and an ORDER BY clause for continuing past the stored key. FillKeyFieldValues moves the
 * position to a newly read record.
 */
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    internal sealed class SqlPositioningAndSequentialMemory
    {
        /// <summary>
        /// The dictionary passed in is kept by reference, so FillKeyFieldValues later clears and
        /// refills the caller's own instance.
        /// </summary>
        public SqlPositioningAndSequentialMemory(IDictionary<string, object> keyFieldValues, IEnumerable<IsamFieldDefinition> keyFieldDefinitions, bool backwardsMarked)
        {
            KeyFieldValues = keyFieldValues;
            KeyFieldDefinitions = keyFieldDefinitions;
            IsPositioningMemory = true;
            SetDirectionDependingValues(backwardsMarked);
        }

        public IDictionary<string, object> KeyFieldValues { get; }
        
        public IEnumerable<IsamFieldDefinition> KeyFieldDefinitions { get; }

        public bool IsPositioningMemory { get; set; }
        
        public string OrderByPart { get; private set; }

        public string CompareStr { get; private set; }

        public bool BackwardsMarked { get; private set; }

        private void SetDirectionDependingValues(bool backwardsMarked)
        {
            BackwardsMarked = backwardsMarked;
            // Example: key fields A and B read backwards give " < " and " order by A desc, B
            // desc". Read forwards, they give " > " and " order by A, B".
            CompareStr = backwardsMarked ? " < " : " > ";
            var keyFieldNames = KeyFieldDefinitions.Select(kfd => kfd.Name).ToArray();
            OrderByPart = backwardsMarked
                ? " order by " + string.Join(" desc, ", keyFieldNames) + " desc"
                : " order by " + string.Join(", ", keyFieldNames);
        }

        /// <summary>
        /// Decodes each key field from the raw record in definition order; duplicate field names in
        /// the definitions would make Add throw.
        /// </summary>
        public void FillKeyFieldValues(byte[] payload)
        {
            KeyFieldValues.Clear();
            foreach (var kfd in KeyFieldDefinitions)
            {
                byte[] fieldBytes = IsamByteConverter.GetFieldBytes(kfd, payload);
                KeyFieldValues.Add(kfd.Name, IsamByteConverter.ToObject(kfd, fieldBytes));
            }
        }

        /// <summary>
        /// Recomputes the operator and clause strings only when the direction actually changes.
        /// </summary>
        public void DoDirectionChangeIfNecessary(bool backwardsMarked)
        {
            if(BackwardsMarked!=backwardsMarked)
            {
                SetDirectionDependingValues(backwardsMarked);
            }
        }
    }
}
