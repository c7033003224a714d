/*
 * Looks up, for one firm number, the path of its firm-specific record types by reading the LOFI
 * table file in the data directory. The constructor does the whole lookup at once. It fetches the
 * table definition, opens a read-only wrapper, reads the record keyed by FI_NR and decodes its
 * FI_ZUGRIFF field. It then exposes the result as read-only properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    internal sealed class FirmenpfadeRepository
    {
        private const string LofiFileName = "LOFI-000";
        private const string LofiTable = "LOFI";
        private const string FirmenIndividualZugriff = "FI_ZUGRIFF";
        private const string FiNr = "FI_NR";

        /// <summary>
        /// fileId doubles as the firm number used as the FI_NR key. An empty or whitespace
        /// directory, or a fileId of zero or below, is rejected before any file is touched.
        /// </summary>
        internal FirmenpfadeRepository(string dataDirectory, long fileId)
        {
            if (string.IsNullOrWhiteSpace(dataDirectory))
                throw new ArgumentException(nameof(dataDirectory));

            if (fileId <= 0)
                throw new ArgumentException(nameof(fileId));

            // read lofi / firmenindividuelle satzarten for fileId
            var tableDef = Sbt.GetSbtInstance.GetTableDefinition(LofiTable);
            // Single throws if the LOFI definition has no FI_ZUGRIFF field or has it more than
            // once.
            var fiZugriff = tableDef.FieldDefs.Single(d => d.Name == FirmenIndividualZugriff);
            var lofiReader = new Daltetec760CwWrapper(tableDef);
            lofiReader.Open(Path.Combine(dataDirectory, LofiFileName), FileOpenModes.Read);
            // The finally disposes the reader whether the lookup succeeds or GetPath throws for an
            // unknown firm.
            try
            {
                // set properties
                DataDirectory = dataDirectory;
                FileId = fileId;
                FiIndivPath = GetPath(lofiReader, fiZugriff, fileId);
                // The timestamp is taken only after the path was read successfully.
                ReadingDate = DateTime.Now;
            }
            finally
            {
                lofiReader?.Dispose();
            }
        }

        /// <summary>
        /// Pfad der Satzparametrisierer '20xx'.
        /// </summary>
        internal string DataDirectory { get; }

        internal long FileId { get; } = -1;

        /// <summary>
        /// Pfad der Firmenindividuellen Satzarten 'ii xxx'.
        /// </summary>
        internal string FiIndivPath { get; }

        internal DateTime ReadingDate { get; } = DateTime.MinValue;

        /// <summary>
        /// Turns a failed lookup into an ArgumentException naming the firm, so the constructor
        /// never yields an instance without a path.
        /// </summary>
        private static string GetPath(Daltetec760CwWrapper daltetec760CwWrapper, IsamFieldDefinition fiIndivPathFieldDef, long firmenNr)
        {
            string path;
            if (!TryGetPath(daltetec760CwWrapper, fiIndivPathFieldDef, firmenNr, out path))
                throw new ArgumentException($"Firma '{firmenNr}' existiert nicht");
            return path;
        }

        // LOFI-Datei auslesen
        private static bool TryGetPath(Daltetec760CwWrapper daltetec760CwWrapper, IsamFieldDefinition fiIndivPathFieldDef, long firmenNr, out string path)
        {
            path = string.Empty;
            var lofiKeys = new Dictionary<string, object> { { FiNr, firmenNr } };
            // Any status other than MistCodes.Ok, including a missing record, is reported as false
            // with path left empty.
            var readStatus = daltetec760CwWrapper.TryRead(lofiKeys, out var lofiBytes);
            if (readStatus != MistCodes.Ok)
                return false;

            // The field's bytes are cut out of the whole record and then decoded by the field
            // definition; the cast expects that field to decode to a string.
            byte[] pathBytes = IsamByteConverter.GetFieldBytes(fiIndivPathFieldDef, lofiBytes);
            path = (string)IsamByteConverter.ToObject(fiIndivPathFieldDef, pathBytes);
            return true;
        }
    }
}
