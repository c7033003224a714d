/*
 * Gives untyped access to one table chosen by name. At construction it picks either a SQL backend
 * or an ISAM file backend, then delegates every operation to that IDataContainerContext. The table
 * layout comes from the Sbt singleton by upper-cased name, and IsamKeyConverter turns IsamKeys
 * into field dictionaries against that layout. Records go in and out as CobRecord, whose company
 * number picks the company's data. ReadNext and ReadPrevious call the context's sequential read
 * with the backward flag false or true. Instances own the context and release it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Daltetec.Lohn.Crosscutting.Logging;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    public sealed class IsamRepositoryGeneral : IDisposable {
        private bool _disposed;
        
        #region Constructors and Destructors
        /// <summary>
        /// The order of steps matters: TableName must be set before InitIsamTableDefinition reads
        /// it. A null tableName throws NullReferenceException at ToUpper, before dataDirectory is
        /// checked.
        /// </summary>
        public IsamRepositoryGeneral(string dataDirectory, string tableName) {
            MistCode = MistCodes.Undefined;
            
            TableName = tableName.ToUpper();
            DataDirectory = dataDirectory;

            // This check runs before any table lookup or context is created.
            if (string.IsNullOrWhiteSpace(dataDirectory))
                throw new ArgumentException("dataDirectory");

            // Throws NullReferenceException if Sbt returns no definition, because it copies
            // TableDefinition.FieldDefs.
            InitIsamTableDefinition();

            // SQL is used when the named DLL is already loaded in the process or the directory has
            // an initialized SQL context. Otherwise ISAM files are used.
            if (Kernel32Extension.IsDllLoaded("DALTETEC761w.dll") || SqlContext.CheckIfSqlContextInitialized(dataDirectory))
                try { // ==> SQL

                    // Both branches pass GetDaltetecEntity as the entity factory. The first gives
                    // the definition as a delegate that is read on demand; the second gives the
                    // definition itself.
                    Context = TableDefinition == null
                                  ? new SqlContext(SqlContext.GetConnectionString(dataDirectory), GetDaltetecEntity,
                                                   () => TableDefinition)
                                  : new SqlContext(SqlContext.GetConnectionString(dataDirectory), TableDefinition, GetDaltetecEntity);
                    // MistCode becomes Ok only once the context exists. On failure it is set to a
                    // backend-specific code and the exception is rethrown, so no instance reaches
                    // the caller.
                    MistCode = MistCodes.Ok;
                }
                catch (Exception) {
                    MistCode = MistCodes.FailedAccessOnDataBase;
                    throw;
                }
            else
                try { // ==> ISAM
                    // BlockLog receives the module and two labels, and returns the factory that
                    // the lambda builds.
                    IsamFilePathFactory isamFilePathFactory =
                        SimpleLogger.BlockLog(GetType().Module, "IsamFilePathFactory", "General",
                                              () => new IsamFilePathFactory(dataDirectory));
                    Context = new IsamContext(TableDefinition, isamFilePathFactory);
                    MistCode = MistCodes.Ok;
                }
                catch (Exception) {
                    MistCode = MistCodes.FailedAccessOnIsam;
                    throw;
                }
        }
        #endregion

        #region Event Consumer
        #endregion

        #region Methods
        /// <summary>
        /// A second call returns at once, so the context is disposed at most once per instance.
        /// </summary>
        public void Dispose() {
            if (_disposed) {
                return;
            }

            Context?.Dispose();
            _disposed = true;
        }

        /// <summary>
        /// On SQL, returns null when the company table is missing, before keys are checked. The
        /// table name is TableName, an underscore and finr padded to five digits: LOAE with finr 42
        /// gives LOAE_00042. The ISAM path skips this check. The context's status is carried in the
        /// returned CobRecord and is not thrown.
        /// </summary>
        public CobRecord Read(IsamKeys keys, long finr = 0) {
            if (Context is SqlContext) { // Bei fehlender Tabelle mit Schreibzugriff
                var tableName = $"{TableName}_{finr:D5}";
                if (!SqlContext.CheckIfTableExists(DataDirectory, tableName)) {
                    return null;
                }
            }

            if (keys == null) {
                throw new ArgumentNullException(nameof(keys));
            }

            Dictionary<string, object> reqFields =
                IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, SortingModes.Default);

            IDictionary<string, object> ds = Context.Read(finr, reqFields, out var mistCode);


            return new CobRecord(finr, ds, mistCode);
        }

        /// <summary>
        /// A missing SQL company table gives an empty list, not null.
        /// </summary>
        public List<CobRecord> ReadAll(long finr = 0) {
            if (Context is SqlContext) { // Bei fehlender Tabelle mit Schreibzugriff
                var tableName = $"{TableName}_{finr:D5}";
                if (!SqlContext.CheckIfTableExists(DataDirectory, tableName)) {
                    return new List<CobRecord>();
                }
            }

            // The context's sequence is enumerated once, into a list. Each row is stamped
            // MistCodes.Ok, because this call gives no per-row status.
            List<IDictionary<string, object>> linkedList = Context.ReadAll(finr).ToList();
            var cobRecords = new List<CobRecord>();
            linkedList.ForEach(x => {
                                   cobRecords.Add(new CobRecord(finr, x, MistCodes.Ok));
                               });
            return cobRecords;
        }

        /// <summary>
        /// The company number comes from the record itself, not from a separate argument.
        /// </summary>
        public MistCodes Create(CobRecord cobRec) {
            return Context.Create(cobRec.FirmenNr, cobRec.Ds);
        }

        public MistCodes Update(CobRecord cobRec) {
            return Context.Update(cobRec.FirmenNr, cobRec.Ds);
        }

        /// <summary>
        /// Unlike Read, there is no SQL table-existence check. The status comes straight from the
        /// context.
        /// </summary>
        public MistCodes Delete(IsamKeys keys, long finr = 0) {
            if (keys == null) {
                throw new ArgumentNullException(nameof(keys));
            }

            Dictionary<string, object> reqFields =
                IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, SortingModes.Default);

            return Context.Delete(finr, reqFields);
        }

        #endregion

        #region Delegates
        #endregion

        #region Private Methods

        /// <summary>
        /// Entity factory for SqlContext; each call returns a new AnyTableRecord.
        /// </summary>
        private AnyTableRecord GetDaltetecEntity() {
            return new AnyTableRecord();
        }

        /// <summary>
        /// Uses the already upper-cased TableName. FieldDefs gets its own copy of the list, so
        /// changes to FieldDefs leave the definition's list untouched.
        /// </summary>
        private void InitIsamTableDefinition() {
            Sbt sbt = Sbt.GetSbtInstance;
            TableDefinition = sbt.GetTableDefinition(TableName);
            FieldDefs = new List<IsamFieldDefinition>(TableDefinition.FieldDefs);
        }

        #endregion

        #region Events
        #endregion

        #region Properties

        public string TableName { get; }

        public string DataDirectory { get; }

        public MistCodes MistCode { get; }

        /// <summary>
        /// Key conversion reads this property on every call, so assigning a new definition changes
        /// how later IsamKeys are mapped. FieldDefs is not refreshed.
        /// </summary>
        public IsamTableDefinition TableDefinition { get; set; }

        internal List<IsamFieldDefinition> FieldDefs { get; set; }

        internal IDataContainerContext Context { get; }

        #endregion

        #region database methods

        /// <summary>
        ///     Ermittle die Schlüsselfelder aus dem Schlüsselarray
        /// </summary>
        /// <param name="keys">
        ///     A <see cref="IsamKeys" />
        ///     Schlüsselfelder zur Positionierung im Datenbestand
        /// </param>
        public MistCodes Positioning(IsamKeys keys, long finr = 0, SortingModes sortMode = SortingModes.Default) {
            // The same sortMode maps the keys and drives the positioning, so both use the same
            // ordering. The third argument is false here.
            if (keys == null) {
                throw new ArgumentNullException(nameof(keys));
            }
            Dictionary<string, object> reqFields =
                IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);
            return Context.Positioning(finr, reqFields, false, sortMode);
        }

        /// <summary>
        ///     Lese den Datensatz an der ersten Position des Datenbestands an welcher Position
        ///     der Dateninhalt der übergebenen Felder übereinstimmt
        /// </summary>
        /// <param name="finr">
        ///     A <see cref="long" />
        ///     Firmen-Nummer
        /// </param>
        /// <param name="sortMode">
        ///     A <see cref="SortingModes" />
        ///     Sortierreihenfolge
        /// </param>
        public MistCodes PositioningOnStart(long finr = 0, SortingModes sortMode = SortingModes.Default) {
            // Builds the lowest key for the sort mode, then positions with the same false flag as
            // Positioning.
            Dictionary<string, object> reqFields =
                IsamKeyConverter.ConvertKeyFields(IsamKeyConverter.GetLowestIsamKey(TableDefinition, sortMode),
                                                  TableDefinition, sortMode);
            return Context.Positioning(finr, reqFields, false, sortMode);
        }

        /// <summary>
        ///     Lese den Datensatz an der letzten Position des Datenbestands an welcher Position
        ///     der Dateninhalt der übergebenen Felder übereinstimmt
        /// </summary>
        /// <param name="finr">
        ///     A <see cref="long" />
        ///     Firmen-Nummer
        /// </param>
        /// <param name="sortMode">
        ///     A <see cref="SortingModes" />
        ///     Sortierreihenfolge
        /// </param>
        public MistCodes PositioningOnEnd(long finr = 0, SortingModes sortMode = SortingModes.Default) {
            Dictionary<string, object> reqFields =
                IsamKeyConverter.ConvertKeyFields(IsamKeyConverter.GetHighestIsamKey(TableDefinition, sortMode),
                                                  TableDefinition, sortMode);
            // Mirrors PositioningOnStart but uses the highest key, and passes true as the third
            // argument.
            return Context.Positioning(finr, reqFields, true, sortMode);
        }

        /// <summary>
        /// Any status goes into the returned CobRecord, so the caller tests MistCode to know when
        /// to stop reading.
        /// </summary>
        public CobRecord ReadNext(long finr = 0) {
            MistCodes mistCode = Context.ReadSequential(out IDictionary<string, object> ds, finr, false);
            return new CobRecord(finr, ds, mistCode);
        }

        /// <summary>
        /// Same as ReadNext, but with the backward flag set.
        /// </summary>
        public CobRecord ReadPrevious(long finr = 0) {
            MistCodes mistCode = Context.ReadSequential(out IDictionary<string, object> ds, finr, true);
            return new CobRecord(finr, ds, mistCode);
        }

        #endregion

        private delegate void Del(string message);
    }
}
