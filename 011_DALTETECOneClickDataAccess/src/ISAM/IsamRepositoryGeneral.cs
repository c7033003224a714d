/*
 * Gives untyped, table-name-driven access to one legacy table and routes every call to a
 * SqlContext or an IsamContext, chosen once in the constructor. Keys arrive as IsamKeys and
 * IsamKeyConverter turns them into field dictionaries, using the table definition that Sbt
 * supplies. Results come back as CobRecord objects that carry finr, the field values and a
 * MistCodes result. Sequential reading takes two steps on the shared Context: a Positioning method
 * sets the start, then ReadNext or ReadPrevious is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using Daltetec.Lohn.Crosscutting.Logging;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public sealed class IsamRepositoryGeneral : IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// tableName must not be null, because it is upper-cased before any check. The upper-cased
        /// form serves both as the definition lookup name and as the SQL table name prefix.
        /// </summary>
        public IsamRepositoryGeneral(string dataDirectory, string tableName)
        {
            MistCode = MistCodes.Undefined;
            TableName = tableName.ToUpper(); 
            DataDirectory = dataDirectory;
            if (string.IsNullOrWhiteSpace(dataDirectory))
                throw new ArgumentException(@"dataDirectory");

            // The definition is loaded first because both contexts below are built from
            // TableDefinition.
            InitIsamTableDefinition();

            // SQL is chosen when Kernel32Extension.IsDllLoaded reports DALTETEC761w.dll or when
            // SqlContext is already initialized for this directory; otherwise the ISAM file
            // backend is used.
            if (Kernel32Extension.IsDllLoaded("DALTETEC761w.dll") 
                || SqlContext.CheckIfSqlContextInitialized(dataDirectory))
            {
                try
                {
                    // When there is no table definition, SqlContext gets a delegate that returns
                    // TableDefinition instead of the value itself, so it sees whatever the
                    // property holds when the delegate is called, including a value set later
                    // through the public setter.
                    Context = TableDefinition == null
                        ? new SqlContext(SqlContext.GetConnectionString(dataDirectory), GetDaltetecEntity, () => TableDefinition)
                        : new SqlContext(SqlContext.GetConnectionString(dataDirectory), TableDefinition, GetDaltetecEntity);
                    
                    MistCode = MistCodes.Ok;
                }
                catch (Exception)
                {
                    // The failure kind is recorded before the exception is rethrown.
                    MistCode = MistCodes.FailedAccessOnDataBase;
                    throw;
                }
            }
            else
            {
                try
                {
                    // SimpleLogger.BlockLog runs the lambda and returns the path factory it
                    // builds.
                    var pathFactory = SimpleLogger.BlockLog<IsamFilePathFactory>(GetType().Module, nameof(IsamFilePathFactory), "General", () => new IsamFilePathFactory(dataDirectory));
                    Context = new IsamContext(TableDefinition, pathFactory);
                    MistCode = MistCodes.Ok;
                }
                catch (Exception)
                {
                    MistCode = MistCodes.FailedAccessOnIsam;
                    throw;
                }
            }
        }

        public string TableName { get; }

        public string DataDirectory { get; }

        public MistCodes MistCode { get; }

        public IsamTableDefinition TableDefinition { get; set; }

        internal List<IsamFieldDefinition> FieldDefs { get; set; }
        internal IDataContainerContext Context { get; }

        public void Dispose()
        {
            // After the first call has disposed Context, later calls do nothing.
            if (_disposed)
                return;

            Context?.Dispose();
            _disposed = true;
        }

        #region InitTableDefinition
        /// <summary>
        /// Initializes the Table-Definition.
        /// </summary>
        private void InitIsamTableDefinition()
        {
            var sbtInstance = Sbt.GetSbtInstance;

            TableDefinition = sbtInstance.GetTableDefinition(TableName);
            // FieldDefs is a separate copy of the definition's fields, or an empty list when Sbt
            // has no definition for the name.
            FieldDefs = TableDefinition == null ? new List<IsamFieldDefinition>() : new List<IsamFieldDefinition>(TableDefinition.FieldDefs);
        }

        #endregion

        #region Isam Input-/Output-Operations

        public CobRecord Read(IsamKeys keys, long finr = 0)
        {

            
                // In SQL mode each finr has its own table, named TableName plus an underscore plus
                // finr padded to five digits; for example, LOGA with finr 42 gives LOGA_00042. If
                // that table is missing, null is returned instead of a record.
                if (Context is SqlContext)
                {
                    var tableNameFull = $"{TableName}_{finr:D5}";
                    if (!SqlContext.CheckIfTableExists(DataDirectory, tableNameFull))
                        return null;
                }
            

            if (keys == null)
                throw new ArgumentNullException(nameof(keys));

            Dictionary<string, object?> isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition);

            IDictionary<string, object?> values = Context.Read(finr, isamKeys, out MistCodes mistCode);
            return new CobRecord(finr, values, mistCode);
        }



        public List<CobRecord> ReadAll(long finr = 0)
        {
                // A missing per-finr SQL table gives an empty list rather than an error, and each
                // row that is read becomes a CobRecord marked Ok.
                if (Context is SqlContext)
                {
                    var tableNameFull = $"{TableName}_{finr:D5}";
                    if (!SqlContext.CheckIfTableExists(DataDirectory, tableNameFull))
                        return new List<CobRecord>();
                }
            


            var sqlContextList = Context.ReadAll(finr).ToList();

            List<CobRecord> cobRecords = new();
            sqlContextList.ForEach(x =>
            {
                cobRecords.Add(new CobRecord(finr, x, MistCodes.Ok));
            });

            return cobRecords;
        }

        /// <summary>
        /// The record supplies both the finr (FirmenNr) and the field values (Ds), so Create and
        /// Update take no separate finr.
        /// </summary>
        public MistCodes Create(CobRecord cobRec)
        {
            return Context.Create(cobRec.FirmenNr, cobRec.Ds);
        }

        public MistCodes Update(CobRecord cobRec)
        {
            return Context.Update(cobRec.FirmenNr, cobRec.Ds);
        }

        public MistCodes Delete(IsamKeys keys, long finr = 0)
        {
            if (keys == null)
                throw new ArgumentNullException(nameof(keys));

            Dictionary<string, object?> isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition);
            return Context.Delete(finr, isamKeys);
        }

        /// <summary>
        /// This is the entity factory given to SqlContext; each call returns a new, empty
        /// AnyTableRecord.
        /// </summary>
        private AnyTableRecord GetDaltetecEntity() => new();

        #endregion

        #region Cursor-Operations
        /// <summary>
        /// sortMode is used both when building the key dictionary and when positioning, so both
        /// steps see the same order.
        /// </summary>
        public MistCodes Positioning(IsamKeys keys, long finr = 0, SortingModes sortMode = SortingModes.Ascending)
        {
            if (keys == null)
                throw new ArgumentNullException(nameof(keys));

            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);

            return Context.Positioning(finr, isamKeys, sortMode: sortMode);
        }

        public MistCodes PositioningOnStart(long finr = 0, SortingModes sortMode = SortingModes.Ascending)
        {
            // Positions on the key that IsamKeyConverter reports as lowest for this sort mode.
            var keys = IsamKeyConverter.GetLowestIsamKey(TableDefinition, sortMode);
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode);

            return Context.Positioning(finr, isamKeys, sortMode: sortMode);
        }

        public MistCodes PositioningOnEnd(long finr = 0, SortingModes sortMode = SortingModes.Ascending)
        {
            var keys = IsamKeyConverter.GetHighestIsamKey(TableDefinition, sortMode);
            var isamKeys = IsamKeyConverter.ConvertKeyFields(keys, TableDefinition, sortMode:sortMode);

            // Works like PositioningOnStart but with the highest key, and it passes true as the
            // third argument to Context.Positioning.
            return Context.Positioning(finr, isamKeys, true, sortMode);
        }

        public CobRecord ReadNext(long finr = 0)
        {
            // The false argument selects this direction, and ReadPrevious passes true. The result
            // code travels inside the CobRecord, so callers check it there.
            MistCodes mistCode = Context.ReadSequential(out IDictionary<string, object?> isamFields, finr, false);
            return new CobRecord(finr, isamFields, mistCode);
        }

        public CobRecord ReadPrevious(long finr = 0)
        {
            MistCodes mistCode = Context.ReadSequential(out IDictionary<string, object?> isamFields, finr, true);
            return new CobRecord(finr, isamFields, mistCode);
        }
        #endregion
    }

    #region SqlHelpers

    [Table("AnyTableRecord")]
    public sealed class AnyTableRecord
    {
    }
    #endregion

}
