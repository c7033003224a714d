/*
 * One named INI section holding its key-value entries in a hash set, so enumeration order need not
 * match the file. ToString renders the header in brackets, e.g. "[Allgemein]".
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.Ini
{
    public sealed class IniSection : IniElement, IEnumerable<IniEntry>
    {
        private readonly ISet<IniEntry> _entries = new HashSet<IniEntry>();

        public IniSection(string name) : base(name)
        { }

        /// <inheritdoc />
        public IEnumerator<IniEntry> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        public void AddEntry(IniEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            // An entry whose key is already present, compared case-sensitively, is skipped, so for
            // "Version=1" followed by "Version=2" the value 1 is kept.
            if (_entries.Contains(entry))
            {
                return;
            }

            if (!_entries.Add(entry))
            {
                throw new ArgumentException("Ein Element mit dem Schlüssel '" + entry.Key + "' wurde bereits hinzugefügt.");
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return "[" + Key + "]";
        }
    }
}
