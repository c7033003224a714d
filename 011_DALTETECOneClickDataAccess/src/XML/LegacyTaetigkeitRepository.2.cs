using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.XML
{
    /// <summary>
    /// LegacyTaetigkeitRepository Implementation
    /// </summary>
    public sealed class LegacyTaetigkeitRepository : ILegacyTaetigkeitRepository
    {
        /// <summary>
        /// Filename für die Konversion der Legacy Bezeichnungen (Delphi XML)
        /// </summary>
        private const string Filename = "sbstts.xml";

        /// <summary>
        /// Legacy Bezeichnungen
        /// </summary>
        private readonly IReadOnlyDictionary<long, string> _bezeichnungen;

        /// <summary>
        /// Initializes a new instance of the <see cref="LegacyTaetigkeitRepository"/> class.
        /// </summary>
        /// <param name="konfigDirectory">The konfig directory.</param>
        /// <exception cref="System.FormatException">konfigDirectory</exception>
        public LegacyTaetigkeitRepository(string konfigDirectory)
        {
            // Null, empty and whitespace-only directories are rejected with a FormatException.
            if (string.IsNullOrWhiteSpace(konfigDirectory)) { throw new System.FormatException("konfigDirectory"); }

            // The file is read once in the constructor, so later changes to it are not seen by
            // this instance.
            var rows = DelphiXmlDeserializer.Deserialize<LegacyTaetigkeitXmlRow>(Path.Combine(konfigDirectory, Filename));
            _bezeichnungen = new ReadOnlyDictionary<long, string>(GetBezeichnungen(rows));
        }

        /// <summary>
        /// Holt die Bezeichnung für die angegebene Id
        /// </summary>
        /// <remarks>Gibt <c>null</c> zurück wenn keine Bezeichnung für die Id vorhanden ist.</remarks>
        /// <param name="id">Die Untergruppennummer.</param>
        /// <returns>Die Bezeichnung oder null.</returns>
        public string GetBezeichnungOrDefault(long id)
        {
            string bezeichnungen;
            // The result of TryGetValue is ignored, since a missing id leaves the out value null,
            // which is the documented return.
            _bezeichnungen.TryGetValue(id, out bezeichnungen);
            return bezeichnungen;
        }

        private IDictionary<long, string> GetBezeichnungen(IEnumerable<LegacyTaetigkeitXmlRow> rows)
        {
            // Rows whose id is zero or negative are dropped, so an absent NeueTTSNr attribute
            // (read as 0) is skipped. A duplicate positive id makes ToDictionary throw and the
            // constructor fail.
            return rows
                .Where(row => row.Id > 0)
                .ToDictionary(row => row.Id, row => row.Bezeichnung);
        }
    }
}
