using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper;
using Daltetec.Lohn.Crosscutting.Logging;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Contextklasse für den direkten Datenbankzugriff (C#-Original, Multi-Version).
    /// </summary>
    public sealed class IsamContext : IDataContainerContext
    {
        #region Fields (7)

        /// <summary>
        /// Sentinel for "no file selected"; any real company number is zero or greater, so the
        /// first SelectFile or Open call always opens a file.
        /// </summary>
        private const int StandardFileId = 0;
        private const int UnsetFileId = -1;
        private readonly IsamFilePathFactory _filePathFactory;
        private readonly Daltetec760CwWrapper _daltetec760CwWrapper;
        private readonly IsamTableDefinition _tableDefinition;
        private bool _disposed;
        /// <summary>
        /// Only one file is open at a time; this holds the company number of that file, and
        /// SelectFile and Open close it before switching.
        /// </summary>
        private long _currentFileId = UnsetFileId;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="IsamContext"/> class.
        /// </summary>
        /// <param name="tableDefinition">The table definition.</param>
        /// <param name="filePathFactory">The file path factory.</param>
        /// <exception cref="System.ArgumentNullException">
        /// tableDefinition
        /// or
        /// filePathFactory
        /// </exception>
        internal IsamContext(IsamTableDefinition tableDefinition, IsamFilePathFactory filePathFactory)
        {
            if (tableDefinition == null)
            {
                throw new ArgumentNullException(nameof(tableDefinition));
            }

            if (filePathFactory == null)
            {
                throw new ArgumentNullException(nameof(filePathFactory));
            }

            _tableDefinition = tableDefinition;
            _filePathFactory = filePathFactory;

            _daltetec760CwWrapper = new Daltetec760CwWrapper(tableDefinition);
        }

        #region Properties (1)
        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <value>
        /// The module.
        /// </value>
        private Module _modul
        {
            get { return GetType().Module; }
        }

        #endregion Properties

        #region Methods (15)

        // Public Methods (10) 

        /// <summary>
        /// Releases managed resources.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call does nothing, so the wrapper is released only once.
            if (!_disposed)
            {
                if (_daltetec760CwWrapper != null)
                {
                    _daltetec760CwWrapper.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Creates a new dataset.
        /// </summary>
        /// <param name="fileId">Die zu öffnende Datei (FiNr).</param>
        /// <param name="values">The dataset values.</param>
        /// <returns>MistCode</returns>
        public MistCodes Create(long fileId, IDictionary<string, object> values)
        {
            // SelectFile runs before the null check on values, so a bad fileId is reported even
            // when values is also null.
            if (!SelectFile(fileId))
            {
                throw new ArgumentException(nameof(fileId));
            }

            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // Throws ArgumentException when a primary key field is missing from values, before any
            // bytes are written.
            IDictionary<string, object> keys = GetKeysFromValues(values);
            byte[] bytes = IsamByteConverter.FromDictionary(_tableDefinition, values);

            return _daltetec760CwWrapper.Create(keys, bytes);
        }

        /// <summary>
        /// lesen mehrerer Datensätze (beginnend mit Positionierung direkt am partiellen Schlüssel) - in ein Array
        /// </summary>
        /// <param name="fileId">Die Datei (Firmennr) aus der gelesen werden soll.</param>
        /// <param name="partialKeys">partieller Schlüssel, nach dem gelesen werden soll</param>
        /// <returns>Liste von Datensätzen</returns>
        public IEnumerable<IDictionary<string, object>> ReadMany(long fileId, IDictionary<string, object> partialKeys)
        {
            if (!SelectFile(fileId))
            {
                throw new ArgumentException(nameof(fileId));
            }

            if (partialKeys == null)
            {
                throw new ArgumentNullException(nameof(partialKeys));
            }

            List<IDictionary<string, object>> values = new List<IDictionary<string, object>>();

            byte[] bytes = null;
            // TrySelect positions on the first record matching the partial key; if none matches,
            // an empty list is returned.
            if (_daltetec760CwWrapper.TrySelect(partialKeys, out bytes))
            {
                IDictionary<string, object> row;
                do
                {
                    row = IsamByteConverter.ToDictionary(_tableDefinition, bytes);
                    values.Add(row);
                }
                while (_daltetec760CwWrapper.TryReadNext(row, SortingModes.Default, out bytes) && KeysMatch(partialKeys, bytes));
            }

            return values;
        }

        /// <summary>
        /// Read one Object
        /// </summary>
        /// <param name="fileId">Die Datei aus der gelesen werden soll.</param>
        /// <param name="keys">Primary Keys</param>
        /// <param name="mistCode">Kann Ok sein oder NoRecordFound,...</param>
        /// <returns>A datenbankObjekt</returns>
        public IDictionary<string, object> Read(long fileId, IDictionary<string, object> keys, out MistCodes mistCode)
        {
            if (!SelectFile(fileId))
            {
                throw new ArgumentException(nameof(fileId));
            }

            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }

            byte[] bytes = null;
            // Any code other than Ok yields null, and the caller reads the reason from mistCode.
            mistCode = _daltetec760CwWrapper.TryRead(keys, out bytes);
            if (mistCode != MistCodes.Ok)
            {
                return null;
            }

            return IsamByteConverter.ToDictionary(_tableDefinition, bytes);
        }

        /// <summary>
        /// try lesen eines Objektes, gibt true oder false zurück
        /// </summary>
        /// <param name="firmennummer">Die zu lesende Datei.</param>
        /// <param name="keys">Primary Keys</param>
        /// <param name="values">Ausgabe-Parameter, wird im Fehlerfall null</param>
        /// <returns>true im Erfolgsfall, false bei Fehler</returns>
        public bool TryRead(long firmennummer, IDictionary<string, object> keys, out IDictionary<string, object> values)
        {
            // Unlike Read, an unopenable file gives false instead of an exception; only a null
            // keys argument throws.
            if (keys == null)
            {
                throw new ArgumentNullException(nameof(keys));
            }

            values = null;
            byte[] bytes = null;
            bool ret = true;

            if (!SelectFile(firmennummer) || _daltetec760CwWrapper.TryRead(keys, out bytes) != MistCodes.Ok)
            {
                ret = false;
            }

            if (ret)
            {
                values = IsamByteConverter.ToDictionary(_tableDefinition, bytes);
            }

            return ret;
        }

        /// <summary>
        /// Lesen aller Tabellendatensätze
        /// </summary>
        /// <param name="fileId">Die Datei (Firmennr) aus der gelesen werden soll.</param>
        /// <returns>Alle Datensätze aufsteigend nach PIndex</returns>
        public IList<IDictionary<string, object>> ReadAll(long fileId)
        {
            List<IDictionary<string, object>> values = new List<IDictionary<string, object>>();
            // A file that cannot be opened gives an empty list, not an exception, so an empty
            // result does not prove the table is empty.
            if (!SelectFile(fileId))
            {
                return values;
            }

            values.AddRange(
                _daltetec760CwWrapper.ReadAll().Select(bytes =>
                    IsamByteConverter.ToDictionary(_tableDefinition, bytes)));

            return values;
        }

        /// <summary>
        /// Update mit Angabe nichtdefinierter Felder
        /// </summary>
        /// <param name="fileId">Die zu bearbeitende Datei.</param>
        /// <param name="values">Given values to update.</param>
        /// <returns>The MistCode to determine success.</returns>
        public MistCodes Update(long fileId, IDictionary<string, object> values)
        {
            if (!SelectFile(fileId))
            {
                throw new ArgumentException(nameof(fileId));
            }

            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            IDictionary<string, object> keys = GetKeysFromValues(values);

            MistCodes readMistCode;
            // Reading first keeps fields that values leaves out at their stored contents, because
            // the whole record is rewritten as bytes.
            IDictionary<string, object> read = Read(fileId, keys, out readMistCode);

            if (readMistCode != MistCodes.Ok)
            {
                // Insert-on-update is disallowed
                return MistCodes.UnsuccessfulReadBeforeRewriteOrDelete;
            }

            // Example: stored {A=1, B=2} merged with {B=5} gives {A=1, B=5}; values from the
            // caller win.
            IDictionary<string, object> newValues = MergeValues(read, values);

            byte[] bytes = IsamByteConverter.FromDictionary(_tableDefinition, newValues);
            return _daltetec760CwWrapper.Update(keys, bytes);
        }

        /// <summary>
        /// Merge values into original dictionary.
        /// </summary>
        /// <param name="originalValues">The existing datarecord.</param>
        /// <param name="updatedValues">The update and new values.</param>
        /// <returns>Merges updated and original dictionaries into one, values in updated overrides their peers in the original record.</returns>
        public IDictionary<string, object> MergeValues(IDictionary<string, object> originalValues, IDictionary<string, object> updatedValues)
        {
            // Starting from updatedValues means its entries win on duplicate keys; originals only
            // fill the gaps.
            Dictionary<string, object> merged = new Dictionary<string, object>(updatedValues);
            foreach (KeyValuePair<string, object> keyValuePair in originalValues)
            {
                if (!merged.ContainsKey(keyValuePair.Key))
                {
                    merged.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }

            return merged;
        }

        /// <summary>
        /// Delete Datensatz
        /// </summary>
        /// <param name="fileId">Die zu ändernde Datei (FiNr).</param>
        /// <param name="values">The dataset values.</param>
        /// <returns>MistCode</returns>
        public MistCodes Delete(long fileId, IDictionary<string, object> values)
        {
            if (!SelectFile(fileId))
            {
                throw new ArgumentException(nameof(fileId));
            }

            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // Only the primary key fields are passed on; other entries in values are ignored.
            IDictionary<string, object> keys = GetKeysFromValues(values);
            return _daltetec760CwWrapper.Delete(keys);
        }

        /// <summary>
        /// Opens the equivalent file to given fileId (defaults to the common file).
        /// </summary>
        /// <param name="fileId">The file id determines the specific file instance (FiNr).</param>
        public MistCodes Open(long fileId)
        {
            // Reopening the current file returns OpenOnOpenFile instead of opening it twice; a
            // closed current file is opened again.
            if (fileId == _currentFileId)
            {
                if (_daltetec760CwWrapper.IsOpen)
                {
                    return MistCodes.OpenOnOpenFile;
                }
            }
            else
            {
                if (_daltetec760CwWrapper.IsOpen)
                {
                    _daltetec760CwWrapper.Close();
                }

                _currentFileId = fileId;
            }

            string filePath = _filePathFactory.GetPath(_tableDefinition, fileId);
            return _daltetec760CwWrapper.Open(filePath, FileOpenModes.ReadWrite);
        }

        /// <summary>
        /// Opens or Creates the equivalent file to given table (defaults to the common file).
        /// </summary>
        /// <param name="fileId">The file id determines the specific file instance (FiNr).</param>
        public MistCodes CreateNewOrFlatten(long fileId)
        {
            string filePath = _filePathFactory.GetPath(_tableDefinition, fileId);
            // Create mode is expected to create or empty the file; it is closed at once and the
            // current id reset, so the next access reopens it in ReadWrite mode.
            MistCodes retValue = _daltetec760CwWrapper.Open(filePath, FileOpenModes.Create);
            _daltetec760CwWrapper.Close();
            _currentFileId = UnsetFileId;
            return retValue;
        }

        /// <summary>
        /// Positionieren der Datei am gegebenen Schlüssel
        /// </summary>
        /// <param name="fileId">The file id determines the specific file instance (FiNr).</param>
        /// <param name="keys">Vorhandene Schlüssel-Felder. Auch partielle Schlüssel sind möglich.</param>
        /// <param name="positioningOnEnd">[IN] Gibt das Verhalten des Positionierens an:
        /// true => wird bei partiellen Schlüsseln hinter den letzten Datensatz , der noch passt, positioniert
        /// false => wird bei partiellen Schlüsseln auf den ersten Datensatz, der noch passt, positioniert</param>
        /// <param name="sortMode">Soll Key nach dem sortiert werden?</param>
        /// <returns>Gibt ggf. auftretende Fehler aus.</returns>
        public MistCodes Positioning(long fileId, IDictionary<string, object> keys, bool positioningOnEnd, SortingModes sortMode)
        {
            // Returns a code instead of throwing, so callers of positioning must check it.
            if (!SelectFile(fileId))
            {
                // keine Meldung, weil der Aufrufer wissen muss, dass das Array nicht aktuell ist!
                return MistCodes.UnknownEaFunction;
            }

            return _daltetec760CwWrapper.TryPositioning(keys, positioningOnEnd, sortMode);
        }

        /// <summary>
        /// Lesen auf- den nächsten Satz
        /// </summary>
        /// <param name="values">[OUT] die gelesenen Datensätze</param>
        /// <param name="fileId">The file id determines the specific file instance (FiNr).</param>
        /// <param name="backwards">Gibt Richtung an: false: aufwärts, true: abwärts.</param>
        /// <returns>Gibt ggf. auftretende Fehler aus.</returns>
        public MistCodes ReadSequential(out IDictionary<string, object> values, long fileId, bool backwards)
        {
            values = null;

            if (!SelectFile(fileId))
            {
                // keine Meldung, weil der Aufrufer wissen muss, dass das Array nicht aktuell ist!
                return MistCodes.UnknownEaFunction;
            }

            byte[] bytes = null;
            MistCodes mistCode = _daltetec760CwWrapper.TryReadSequential(out bytes, backwards);
            if (mistCode == MistCodes.Ok)
            {
                values = IsamByteConverter.ToDictionary(_tableDefinition, bytes);
            }
            return mistCode;
        }

        // Private Methods (5)

        private bool SelectFile(long fileId)
        {
            const string methode = nameof(SelectFile);
            // Same company number: no reopen, the answer depends only on whether the earlier open
            // succeeded, so a failed open keeps failing until another id is used.
            if (fileId == _currentFileId)
            {
                SimpleLogger.Log(LogLevel.Debug, this._modul, methode, $"IsamDatei Datei: {this._tableDefinition.TableName} war geöffnet mit FiNr: {fileId}");
                return _daltetec760CwWrapper.IsOpen;
            }
            if (_daltetec760CwWrapper.IsOpen)
            {
                _daltetec760CwWrapper.Close();
            }
            // The id is set before opening, so after a failed open the same id is not retried.
            _currentFileId = fileId;
            // _currentFileId has already been set, so both numbers in this message are the new id.
            SimpleLogger.Log(LogLevel.Debug, _modul, methode, $"IsamDatei wechseln auf Datei: {_tableDefinition.TableName} FiNr: {_currentFileId} -> FiNr: {fileId}");
            string filePath = _filePathFactory.GetPath(_tableDefinition, fileId);

            return _daltetec760CwWrapper.Open(filePath, FileOpenModes.ReadWrite) == MistCodes.Ok;
        }

        private IDictionary<string, object> GetKeysFromValues(IDictionary<string, object> values)
        {
            Dictionary<string, object> keys = new Dictionary<string, object>();
            foreach (IsamFieldDefinition keyFieldDef in _tableDefinition.PrimaryKeyFieldDefs)
            {
                object value;
                if (!values.TryGetValue(keyFieldDef.Name, out value))
                {
                    throw new ArgumentException("missing key '" + keyFieldDef.Name + "'");
                }

                keys.Add(keyFieldDef.Name, value);
            }

            return keys;
        }

        private bool KeysMatch(IDictionary<string, object> partialKeys, byte[] bytes)
        {
            foreach (KeyValuePair<string, object> key in partialKeys)
            {
                IsamFieldDefinition refFieldDef =
                    _tableDefinition.FieldDefs.SingleOrDefault(d => d.Name == key.Key);
                if (refFieldDef == null)
                {
                    throw new ArgumentException("Unbekannter Schlüssel '" + key.Key + "'");
                }

                byte[] refFieldBytes = IsamByteConverter.GetFieldBytes(refFieldDef, bytes);
                object refFieldValue = IsamByteConverter.ToObject(refFieldDef, refFieldBytes);

                // Equals compares boxed values, so the partial key must use the same CLR type the
                // converter returns, such as int and not long.
                if (!object.Equals(key.Value, refFieldValue))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion Methods
    }
}
