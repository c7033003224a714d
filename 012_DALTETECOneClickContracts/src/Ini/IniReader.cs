using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DALTETEC.OneClick.Contracts.Ini
{
    /// <summary>
    /// Stellt den LesetHandler für Ini-Dateien dar.
    /// </summary>
    public class IniReader
    {
        /// <summary>
        /// Takes the text between '[' and a ']' that ends the line, e.g. "[Allgemein]" gives
        /// "Allgemein". The '$' depends on lines already being trimmed.
        /// </summary>
        private const string SectionPattern = @"(?<=\[).+(?=\]$)";

        private const char EntryKeyValueSeparator = '=';

        private static readonly Regex SectionRegex = new Regex(SectionPattern);

        /// <summary>
        /// Liesst eine Ini-Datei.
        /// </summary>
        /// <param name="path">Pfad der Ini-Datei.</param>
        /// <returns>Das gelesene Ini-Datenmodell.</returns>
        public static IniFile Read(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new FormatException("path");
            }

            // Blank lines are dropped and every line is trimmed before parsing, so indentation and
            // trailing spaces do not matter. A missing file throws from File.ReadAllLines.
            IEnumerable<string> lines = File.ReadAllLines(path).Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => l.Trim());
            IniFile ini = new IniFile();
            var sections = GetSections(lines);
            foreach (var section in sections)
            {
                ini.AddSection(section);
            }
            return ini;
        }

        /// <summary>
        /// Liest allle Abschnitte der Ini-Datei.
        /// </summary>
        /// <param name="lines">Zeilen-Sammlung der Ini-Datei.</param>
        /// <returns>Die gelesenen Abschnitte.</returns>
        private static IEnumerable<IniSection> GetSections(IEnumerable<string> lines)
        {
            List<IniSection> sections = new List<IniSection>();
            IniSection currentSection = null;

            foreach (string line in lines)
            {
                IniEntry entry;
                // The section test runs first, so a line like "[a=b]" counts as a section, not an
                // entry.
                if (TryParseSection(line, out IniSection section))
                {
                    sections.Add(section);
                    currentSection = section;
                }
                else if (TryParseEntry(line, out entry))
                {
                    // Entries that come before the first section header are discarded.
                    currentSection?.AddEntry(entry);
                }
            }

            return sections;
        }

        private static bool TryParseSection(string line, out IniSection section)
        {
            var match = SectionRegex.Match(line);
            section = match.Success ? new IniSection(match.Value) : null;
            return match.Success;
        }

        private static bool TryParseEntry(string line, out IniEntry entry)
        {
            entry = null;
            // The line is split at the first '=' only, so "Key=a=b" yields the value "a=b", and a
            // line with no '=' is skipped.
            string[] split = line.Split(new[] { EntryKeyValueSeparator }, 2);
            if (split.Count() <= 1)
            {
                return false;
            }

            // A line such as "=value" gives an empty key, and IniEntry then throws FormatException
            // out of Read.
            string key = split[0].Trim();
            string value = split[1].Trim();
            entry = new IniEntry(key, value);
            return true;
        }
    }
}
