/*
 * Compares two raw ISAM records for equality on one of three key definitions taken from an
 * IsamTableDefinition. AreEqual picks the key field list by sorting mode. KeysAreEqual walks that
 * list, and GetRawBytes cuts each field's bytes out of both records so they can be compared byte
 * for byte. The table definition passed to the constructor is the only state, and every comparison
 * reads it.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DALTETEC.OneClick.Contracts;

    /// <remarks>
    /// "There are a few instances where a series of values might be sorted according to more than one key, such as sorting a list of people first by their last name and, within duplicate last names, then by their first name."
    /// <see href="https://msdn.microsoft.com/en-us/library/system.collections.generic.icomparer%28v=vs.110%29.aspx?f=255&MSPPError=-2147217396"/>
    /// </remarks>
    /// <inheritdoc />
    internal sealed class IsamKeyComparer
    {
        /// <summary>
        /// Supplies the three key field lists and the primary key size that shifts every field
        /// offset.
        /// </summary>
        private readonly IsamTableDefinition _tableDefinition;

        internal IsamKeyComparer(IsamTableDefinition tableDefinition)
        {
            if (tableDefinition == null)
            {
                throw new ArgumentNullException(nameof(tableDefinition));
            }

            _tableDefinition = tableDefinition;        
        }

        /// <inheritdoc />
        public bool AreEqual(byte[] rawBytes1, byte[] rawBytes2, SortingModes sortingMode = SortingModes.Default)
        {
            if (rawBytes1 == null)
            {
                throw new ArgumentNullException(nameof(rawBytes1));
            }

            if (rawBytes2 == null)
            {
                throw new ArgumentNullException(nameof(rawBytes2));
            }

            // Default uses the primary key fields; any mode other than the three listed raises
            // NotImplementedException.
            switch (sortingMode)
            {
                case SortingModes.Default:
                    return KeysAreEqual(_tableDefinition.PrimaryKeyFieldDefs, rawBytes1, rawBytes2);
                case SortingModes.Alternative1:
                    return KeysAreEqual(_tableDefinition.ASort1FieldDefs, rawBytes1, rawBytes2);
                case SortingModes.Alternative2:
                    return KeysAreEqual(_tableDefinition.ASort2FieldDefs, rawBytes1, rawBytes2);
                    
                default:
                    throw new NotImplementedException();
            }
        }       

        /// <summary>
        /// Returns true when no key field differs, so an empty field list counts as equal; Any
        /// stops the enumeration at the first differing field.
        /// </summary>
        private bool KeysAreEqual(IEnumerable<IsamFieldDefinition> keyFieldDefs, byte[] rawBytes1, byte[] rawBytes2)
        {
            return !keyFieldDefs
                .Select(keyFieldDef => new { keyFieldDef, bytes1 = GetRawBytes(rawBytes1, keyFieldDef) })
                .Select(c => new { c, bytes2 = GetRawBytes(rawBytes2, c.keyFieldDef) })
                .Where(c => !c.c.bytes1.SequenceEqual(c.bytes2))
                .Select(c => c.c.bytes1)
                .Any();
        }

        private byte[] GetRawBytes(byte[] rawBytes, IsamFieldDefinition fieldDef)
        {
            var keyBytes = new byte[fieldDef.RawSize];
            // Field offsets are read after the primary key block. With RawDataPosition 4 and
            // RawPrimaryKeySize 10, RawSize bytes are copied starting at index 14. A record too
            // short for that range makes BlockCopy throw.
            Buffer.BlockCopy(rawBytes, fieldDef.RawDataPosition + _tableDefinition.RawPrimaryKeySize, keyBytes, 0, fieldDef.RawSize);
            return keyBytes;
        }
    }
}
