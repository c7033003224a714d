/*
 * In-memory model of a parsed INI file: a set of sections, each a set of entries, filled by the
 * reader and queried by the serializer. Sections and entries count as equal when their keys match
 * case-sensitively, while lookups here compare case-insensitively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DALTETEC.OneClick.Contracts.Ini
{
    /// <summary>
    /// Stellt das Datenmodell einer Ini Datei dar.
    /// </summary>
    public sealed class IniFile : IEnumerable<IniSection>
    {
        private readonly ISet<IniSection> _sections = new HashSet<IniSection>();

        /// <inheritdoc />
        public IEnumerator<IniSection> GetEnumerator()
        {
            return _sections.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _sections.GetEnumerator();
        }

        public void AddSection(IniSection section)
        {
            if (section == null)
            {
                throw new ArgumentNullException(nameof(section));
            }

            // A section whose key is already present is ignored, so the first section with a given
            // name keeps its entries and entries under a repeated header are dropped.
            if (_sections.Contains(section))
            {
                return;
            }

            if (!_sections.Add(section))
            {
                throw new ArgumentException("Ein Element mit dem Schlüssel '" + section.Key + "' wurde bereits hinzugefügt.");
            }
        }

        public bool TryGetValue(string sectionKey, string entryKey, out string entryValue)
        {
            if (string.IsNullOrWhiteSpace(sectionKey))
            {
                throw new FormatException(nameof(sectionKey));
            }

            if (string.IsNullOrWhiteSpace(entryKey))
            {
                throw new FormatException(nameof(entryKey));
            }

            entryValue = null;
            // SingleOrDefault throws InvalidOperationException if two keys differ only in case,
            // such as "Allgemein" and "ALLGEMEIN", since both are stored but both match here.
            var section = this.SingleOrDefault(s => string.Equals(s.Key, sectionKey, StringComparison.CurrentCultureIgnoreCase));
            var entry = section?.SingleOrDefault(s => string.Equals(s.Key, entryKey, StringComparison.CurrentCultureIgnoreCase));

            // A null entry covers both a missing section and a missing key.
            if (entry == null)
            {
                return false;
            }

            entryValue = entry.Value;
            return true;
        }
    }
}
