/*
 * Loads sbstts.xml from the given configuration directory once, in the constructor, and keeps a
 * read-only map from row Id to Bezeichnung. Rows with an Id of zero or below are dropped. Two rows
 * with the same positive Id make ToDictionary throw, so construction fails.
 * GetBezeichnungOrDefault returns null for an unknown id, because TryGetValue leaves the out value
 * at its default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.XML
{
    public sealed class LegacyTaetigkeitRepository : ILegacyTaetigkeitRepository
    {
        const string Filename = "sbstts.xml";
        readonly IReadOnlyDictionary<long, string> _bezeichnungen;

        public LegacyTaetigkeitRepository(string konfigDirectory)
        {
            if (string.IsNullOrWhiteSpace(konfigDirectory)) throw new FormatException("konfigDirectory");

            string tsfile = Path.Combine(konfigDirectory, Filename);
            var rows = DelphiXmlDeserializer.Deserialize<LegacyTaetigkeitXmlRow>(tsfile);
            _bezeichnungen = new System.Collections.ObjectModel.ReadOnlyDictionary<long, string>(GetBezeichnungen(rows));
        }

        public string GetBezeichnungOrDefault(long id)
        {
            string value;
            _bezeichnungen.TryGetValue(id, out value);
            return value;
        }

        IDictionary<long, string> GetBezeichnungen(IEnumerable<LegacyTaetigkeitXmlRow> rows)
        {
            return rows.Where(row => row.Id > 0)
                .ToDictionary(row => row.Id, row => row.Bezeichnung);
        }
    }
}
