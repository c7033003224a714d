/*
 * Stores keyed records in SQL Server, one table per company number. Each row keeps its primary-key
 * and alternative-sort fields as ordinary columns and the rest of the record as the binary
 * BIN_FELD column. Writes turn a value dictionary into bytes with IsamByteConverter, and reads
 * turn the fetched blob back into a dictionary using the same table definition. Every instance
 * method that works on a table loads the table definition first, because table names, key lists
 * and byte sizes all come from it. Sequential reading keeps state: Positioning stores the current
 * key values in _posSeqMemory, and each ReadSequential query starts from them and moves them on.
 * Static helpers build connection strings and check the server and its tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using Daltetec.Lohn.Crosscutting.Logging;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Communication;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;
using DALTETEC.OneClick.DataAccess.Sql;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Owns one data context, created in the constructor and released by Dispose, so an instance
    /// must be disposed once it is no longer used.
    /// </summary>
    public sealed class SqlContext : IDataContainerContext
    {
        private const string UserName = "DALTETECLohn";
        private const string Password = "<password>";

        /// <summary>
        /// Entity Framework connection string template: {0} is the server, {1} the catalog, {2} the
        /// user id and {3} the password. MultipleActiveResultSets lets several result sets stay
        /// open on the one connection.
        /// </summary>
        private const string ConnectionString =
            "metadata=res://*/Sql.DataModelContext.csdl|res://*/Sql.DataModelContext.ssdl|res://*/Sql.DataModelContext.msl;provider=System.Data.SqlClient;provider connection string='data source={0};initial catalog={1};User ID={2}; Password={3};MultipleActiveResultSets=True;App=EntityFramework'";

        private readonly DALTETECLohnDaten _dbContext;
        /// <summary>
        /// Supplier that GetTableDefintion calls on first use when the definition was not passed to
        /// the constructor. It stays null with the first constructor.
        /// </summary>
        private readonly Func<IsamTableDefinition> _getIsamTableDefinition;
        private readonly Func<object> _getLegacyRecord;
        /// <summary>
        /// Chooses which lookup Read uses: TryGetRecordByKeys when true,
        /// TryGetCommonTableRecordByKeys when false.
        /// </summary>
        private readonly bool _tableDefinitionInitializedOverConstructor;

        private bool _disposed;
        /// <summary>
        /// Null until Positioning finds a record, and reset to null when it finds none. While set,
        /// it holds the key values and direction the next ReadSequential query starts from.
        /// </summary>
        private SqlPositioningAndSequentialMemory _posSeqMemory;
        /// <summary>
        /// Filled either by the first constructor or lazily by GetTableDefintion, and never
        /// replaced once set.
        /// </summary>
        private IsamTableDefinition _tableDefinition;

        /// <summary>
        /// The definition is given up front, so GetTableDefintion never calls the supplier field,
        /// which is left null here.
        /// </summary>
        internal SqlContext(string connectionString, IsamTableDefinition tableDefinition, Func<object> action)
        {
            _getLegacyRecord = action;
            _tableDefinition = tableDefinition;
            _tableDefinitionInitializedOverConstructor = true;
            _dbContext = new DALTETECLohnDaten(connectionString);
            _posSeqMemory = null;
        }

        /// <summary>
        /// Loading the definition is deferred until an instance method first calls
        /// GetTableDefintion.
        /// </summary>
        internal SqlContext(string connectionString, Func<object> action,
            Func<IsamTableDefinition> getIsamTableDefinition)
        {
            _getLegacyRecord = action;
            _tableDefinitionInitializedOverConstructor = false;
            _getIsamTableDefinition = getIsamTableDefinition;
            _dbContext = new DALTETECLohnDaten(connectionString);
            _posSeqMemory = null;
        }

        /// <summary>
        /// Only the first call disposes the data context; later calls return at once.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _dbContext.Dispose();
            _disposed = true;
        }

        /// <summary>
        /// Returns Ok or FileNotExist depending on whether the company table exists, and Undefined
        /// on any exception. GetTableName reads _tableDefinition, which this method does not load,
        /// so with the lazy constructor another method must have loaded it first.
        /// </summary>
        public MistCodes Open(long fileId)
        {
            try
            {
                var tableWasFound =
                    _dbContext.CheckIfTableExists(GetTableName(fileId));
                return tableWasFound ? MistCodes.Ok : MistCodes.FileNotExist;
            }
            catch (Exception)
            {
                return MistCodes.Undefined;
            }
        }

        /// <summary>
        /// Leaves an empty company table: an existing one is cleared, a missing one is created with
        /// its clustered primary key and up to two alternative-sort indexes.
        /// </summary>
        public MistCodes CreateNewOrFlatten(long fileId)
        {
            try
            {
                var tabName = GetTableName(fileId);
                var tableExists = _dbContext.CheckIfTableExists(tabName);
                if (tableExists)
                {
                    // The table is emptied rather than dropped, so its columns and indexes stay as
                    // they are.
                    var deleteStmnt = "DELETE FROM " + tabName + ";";
                    _dbContext.Database.ExecuteSqlCommand(deleteStmnt);
                }
                else
                {
                    // These session settings go in the same batch as CREATE TABLE, so they are in
                    // effect when the table is created.
                    var ansiNullStmt = "SET ANSI_NULLS ON; ";
                    var quotedIdStmt = "SET QUOTED_IDENTIFIER ON; ";
                    var tableStmt = BuildCreateStatementWithPrimaryKeyIndex(tabName);
                    var execStmnt = ansiNullStmt + quotedIdStmt + tableStmt;
                    _dbContext.Database.ExecuteSqlCommand(execStmnt);

                    // An index statement is run only for an alternative sort that has fields; null
                    // means there are none.
                    execStmnt = BuildASortIndexStatement(tabName, AlternativeSortingFieldTypes.Alternative1);
                    if (execStmnt != null)
                    {
                        _dbContext.Database.ExecuteSqlCommand(execStmnt);
                    }

                    execStmnt = BuildASortIndexStatement(tabName, AlternativeSortingFieldTypes.Alternative2);
                    if (execStmnt != null)
                    {
                        _dbContext.Database.ExecuteSqlCommand(execStmnt);
                    }
                }
            }
            catch (Exception)
            {
                // Statements that already ran are not undone. Any failure, even after the table
                // was created, gives Undefined.
                return MistCodes.Undefined;
            }
            return MistCodes.Ok;
        }

        /// <summary>
        /// Inserts one record. Values must contain every primary-key field, or GetKeysFromValues
        /// throws ArgumentException. It returns DuplicateKeyByWriteRecord when another row already
        /// has the same primary key or the same explicit alternative key.
        /// </summary>
        public MistCodes Create(long fileId, IDictionary<string, object> values)
        {
            GetTableDefintion();

            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            if (IsDuplicateKeyByWriteRecord(fileId, values))
            {
                return MistCodes.DuplicateKeyByWriteRecord;
            }
            var bytes = IsamByteConverter.FromDictionary(_tableDefinition, values);
            var tableName = GetTableName(fileId);
            // Only BIN_FELD and the columns that have an entry in values are inserted. Columns
            // without a value are left out of the statement.
            var extractedColumnDefinitions =
                _dbContext.GetColumnDefinitionsByTableName(tableName, new ColumnQueryParameter())
                    .Where(c => c.COLUMN_NAME.ToUpper().StartsWith("BIN_FELD") || values.ContainsKey(c.COLUMN_NAME));
            // Count and amount place the commas. For columns A, B and BIN_FELD, the statement
            // reads "insert into T (A, B, BIN_FELD) values (@A, @B, @BIN_FELD)".
            var count = 1;
            var amount = extractedColumnDefinitions.Count();
            var sb = new StringBuilder("insert into " + tableName + " (");
            var sb2 = new StringBuilder(" values (");
            var sqlparam = new List<SqlParameter>();
            foreach (var col in extractedColumnDefinitions)
            {
                sb.Append(col.COLUMN_NAME);
                sb2.Append("@" + col.COLUMN_NAME);
                if (count != amount)
                {
                    sb.Append(", ");
                    sb2.Append(", ");
                }
                // Only the Value of GetParameter's result is used, and the parameter is renamed
                // with an "@" prefix to match the placeholder. BIN_FELD receives the record bytes
                // minus their key prefix.
                sqlparam.Add(new SqlParameter("@" + col.COLUMN_NAME,
                    GetParameter(values, col, PrepareBinaryFeldToUpdate(bytes)).Value));
                count++;
            }
            sb.Append(")");
            sb2.Append(")");
            var execQuery = sb + sb2.ToString();
            // Zero affected rows is reported as UnknownEaFunction.
            if (_dbContext.Database.ExecuteSqlCommand(execQuery, sqlparam.ToArray()) <= 0)
            {
                return MistCodes.UnknownEaFunction;
            }
            return MistCodes.Ok;
        }

        /// <summary>
        /// Looks up one record by its full primary key. On a miss it returns null and sets
        /// KeyNotExists.
        /// </summary>
        public IDictionary<string, object> Read(long firmenNummer, IDictionary<string, object> keys,
            out MistCodes mistCode)
        {
            GetTableDefintion();

            ResultContext result;
            // Both lookups build the same primary-key where clause, inlined as literals, and take
            // the first matching blob.
            if (_tableDefinitionInitializedOverConstructor)
            {
                result = TryGetRecordByKeys(firmenNummer, keys);
            }
            else
            {
                result = TryGetCommonTableRecordByKeys(firmenNummer, keys);
            }
            if (!result.Success)
            {
                mistCode = MistCodes.KeyNotExists;
                return null;
            }
            // The payload holds the blob at offset RawPrimaryKeySize, which is the layout the
            // converter reads back.
            var resValue = IsamByteConverter.ToDictionary(_tableDefinition, result.Payload);
            mistCode = MistCodes.Ok;
            return resValue;
        }

        /// <summary>
        /// Returns every record whose columns equal the given partial keys. Null or empty partial
        /// keys return the whole table.
        /// </summary>
        public IEnumerable<IDictionary<string, object>> ReadMany(long fileId,
            IDictionary<string, object> partialKeys)
        {
            GetTableDefintion();
            var res = new List<IDictionary<string, object>>();
            res.AddRange(
                GetAllRecords(fileId, partialKeys)
                    .Select(res1 => IsamByteConverter.ToDictionary(_tableDefinition, res1.Payload)));
            return res;
        }

        /// <summary>
        /// Like Read, but it always uses TryGetRecordByKeys whichever constructor was used, and it
        /// reports the result as a bool.
        /// </summary>
        public bool TryRead(long firmennummer, IDictionary<string, object> keys,
            out IDictionary<string, object> values)
        {
            GetTableDefintion();
            values = null;
            var result = TryGetRecordByKeys(firmennummer, keys);
            if (!result.Success)
            {
                return false;
            }
            values = IsamByteConverter.ToDictionary(_tableDefinition, result.Payload);
            return true;
        }

        /// <summary>
        /// Loads every row of the company table and converts each blob into a value dictionary.
        /// </summary>
        public IList<IDictionary<string, object>> ReadAll(long fileId)
        {
            GetTableDefintion();

            var res = new List<IDictionary<string, object>>();
            var castResult = GetAllRecords(fileId).ToList();
            res.AddRange(castResult.Select(res1 => IsamByteConverter.ToDictionary(_tableDefinition, res1.Payload)));
            return res;
        }

        /// <summary>
        /// Rewrites an existing record. The key fields in values locate the row, and the merged
        /// record becomes the new blob.
        /// </summary>
        public MistCodes Update(long firmennummer, IDictionary<string, object> values)
        {
            GetTableDefintion();

            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            // Throws ArgumentException when values lacks a primary-key field.
            var keys = GetKeysFromValues(values);
            var mist = MistCodes.Undefined;
            // The record must already exist. A failed read is reported as
            // UnsuccessfulReadBeforeRewriteOrDelete and nothing is written.
            var originalValues = Read(firmennummer, keys, out mist);
            if (mist != MistCodes.Ok)
            {
                return MistCodes.UnsuccessfulReadBeforeRewriteOrDelete;
            }
            // Merging first means the new blob keeps every field the caller left out. Only the
            // plain columns that were passed in values are updated.
            var updatedValues = MergeValues(originalValues, values);
            var bytes = IsamByteConverter.FromDictionary(_tableDefinition, updatedValues);
            var sb = "update " + GetTableName(firmennummer) + " Set ";
            var extractedColumnDefinitions =
                _dbContext.GetColumnDefinitionsByTableName(GetTableName(firmennummer), new ColumnQueryParameter())
                    .Where(c => c.COLUMN_NAME.ToUpper().StartsWith("BIN_FELD") || values.ContainsKey(c.COLUMN_NAME));
            // BIN_FELD has no field definition, so IsPrimaryKey is false for it and it always
            // lands in the SET part.
            var defWithoutPK =
                extractedColumnDefinitions.Where(col => !IsPrimaryKey(col));
            var extractedColumnDefinitionsWithPk =
                extractedColumnDefinitions.Where(IsPrimaryKey);
            // With key K and column A the text becomes "update T Set  A = @A , BIN_FELD =
            // @BIN_FELD  where K = @K ". The spaces from BuildSetClausel keep the "and" separators
            // apart.
            sb += string.Join(",", defWithoutPK.Select(BuildSetClausel));
            sb = sb + " where" + string.Join("and",
                     extractedColumnDefinitionsWithPk.Select(BuildSetClausel));
            // The SET parameters come first and the WHERE parameters after them, the same order as
            // their placeholders.
            var sqlparam = defWithoutPK.Select(col => GetParameter(values, col, PrepareBinaryFeldToUpdate(bytes))).ToList();
            var sqlparamWherePart = 
                extractedColumnDefinitionsWithPk.Select(
                    col => GetParameter(values, col, PrepareBinaryFeldToUpdate(bytes))).ToList();
            sqlparam.AddRange(sqlparamWherePart);
            if (_dbContext.Database.ExecuteSqlCommand(sb, sqlparam.ToArray()) <= 0)
            {
                return MistCodes.UnknownEaFunction;
            }
            return MistCodes.Ok;
        }

        /// <summary>
        /// Entries in updatedValues win, and original entries fill in only the missing names. For
        /// example, original {A:1, B:2} and update {B:5} give {B:5, A:1}.
        /// </summary>
        public IDictionary<string, object> MergeValues(IDictionary<string, object> originalValues,
            IDictionary<string, object> updatedValues)
        {
            GetTableDefintion();

            var res = new Dictionary<string, object>(updatedValues);
            foreach (var val in originalValues)
            {
                if (!res.ContainsKey(val.Key))
                {
                    res.Add(val.Key, val.Value);
                }
            }
            return res;
        }

        /// <summary>
        /// Deletes the record with the primary key taken from values. It first reads the record, so
        /// a missing row gives UnsuccessfulReadBeforeRewriteOrDelete.
        /// </summary>
        public MistCodes Delete(long fileId, IDictionary<string, object> values)
        {
            GetTableDefintion();

            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            var keys = GetKeysFromValues(values);
            var mist = MistCodes.Undefined;
            Read(fileId, keys, out mist);
            if (mist != MistCodes.Ok)
            {
                return MistCodes.UnsuccessfulReadBeforeRewriteOrDelete;
            }
            var i = 0;
            var sb = new StringBuilder("delete from " + GetTableName(fileId) + " where ");
            var sqlParameters = new List<SqlParameter>();
            foreach (var v in keys)
            {
                sb.Append(v.Key + " = ");
                sb.Append("@" + v.Key);
                if (i != keys.Count - 1)
                {
                    sb.Append(" and ");
                }
                // A non-empty byte array puts GetParameter in parameter mode, so key values are
                // passed raw and not as quoted SQL literals.
                sqlParameters.Add(GetParameter(keys,new ColumnDefinition{COLUMN_NAME = v.Key}, new byte[]{255}));
                i++;
            }
            if (_dbContext.Database.ExecuteSqlCommand(sb.ToString(), sqlParameters.ToArray()) <= 0)
            {
                return MistCodes.UnknownEaFunction;
            }
            return MistCodes.Ok;
        }

        /// <summary>
        /// Starts a sequential read at the given keys for the chosen sort order and fetches the
        /// first matching record. Its key values become the starting point for ReadSequential.
        /// </summary>
        public MistCodes Positioning(long finr, IDictionary<string, object> keys,
            bool positioningOnEnd, SortingModes sortMode)
        {
            GetTableDefintion();

            // The key field definitions fix which columns, and in what order, the sequential
            // queries compare.
            _posSeqMemory = new SqlPositioningAndSequentialMemory(keys, GetKeyFieldDefs(sortMode), positioningOnEnd);
            var resultContext = TryGetSequentialRecord(finr);
            if (resultContext.Success)
            {
                _posSeqMemory.FillKeyFieldValues(resultContext.Payload);
            }
            else
            {
                // Clearing the memory on a miss makes a later ReadSequential return
                // UnsuccessfulReadOrStartBeforeRead.
                _posSeqMemory = null;
            }
            if (!resultContext.Success)
            {
                return MistCodes.KeyNotExists;
            }
            return MistCodes.Ok;
        }

        /// <summary>
        /// Returns the next record after the remembered position, in either direction. Positioning
        /// must have succeeded first.
        /// </summary>
        public MistCodes ReadSequential(out IDictionary<string, object> values, long finr, bool backwards)
        {
            values = null;

            GetTableDefintion();

            if (_posSeqMemory == null)
            {
                return MistCodes.UnsuccessfulReadOrStartBeforeRead;
            }
            // A direction change is handled by the memory object before the query is built, so the
            // comparison and ordering match the requested direction.
            _posSeqMemory.DoDirectionChangeIfNecessary(backwards);
            var resultContext = TryGetSequentialRecord(finr);
            if (resultContext.Success)
            {
                values = IsamByteConverter.ToDictionary(_tableDefinition, resultContext.Payload);
                _posSeqMemory.FillKeyFieldValues(resultContext.Payload);
                // After a successful read the positioning subquery is dropped, so the current
                // record is not returned again.
                _posSeqMemory.IsPositioningMemory = false;
                return MistCodes.Ok;
            }
            // At the end of the data the flag is set back to true, so the next query again
            // includes the exact match for the last key values.
            _posSeqMemory.IsPositioningMemory = true;
            return MistCodes.FileEndOrStartBySequentialRead;
        }

        /// <summary>
        /// Builds CREATE TABLE with the primary-key fields NOT NULL, the alternative-sort fields
        /// nullable, the record blob, and a timestamp column. The primary key is clustered on the
        /// key fields in ascending order.
        /// </summary>
        private string BuildCreateStatementWithPrimaryKeyIndex(string tabName)
        {
            var sb = new StringBuilder("CREATE TABLE " + tabName + " ( ");
            var pkDefs = _tableDefinition.PrimaryKeyFieldDefs.ToList();
            pkDefs.ForEach(f => sb.Append(f.Name + " " + GetSqlDataTypeString(f) + " NOT NULL, "));
            _tableDefinition.ASort1FieldDefs.ToList().ForEach(
                f => sb.Append(f.Name + " " + GetSqlDataTypeString(f) + " NULL, "));
            _tableDefinition.ASort2FieldDefs.ToList().ForEach(
                f => sb.Append(f.Name + " " + GetSqlDataTypeString(f) + " NULL, "));
            // The blob is sized to RawSize, the same length PrepareBinaryFeldToUpdate produces.
            sb.Append(string.Format("BIN_FELD BINARY ({0}) NOT NULL, ", _tableDefinition.RawSize));
            sb.Append("TIME_STAMP TIMESTAMP NOT NULL, ");
            sb.Append("PRIMARY KEY CLUSTERED ( ");
            pkDefs.ForEach(f => sb.Append(f.Name + " ASC, "));
            // Removes the comma of the trailing ", ": "K1 ASC, K2 ASC, " becomes "K1 ASC, K2 ASC
            // ".
            sb = sb.Remove(sb.Length - 2, 1);
            sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ");
            sb.Append("ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ) ON [PRIMARY];");
            return sb.ToString();
        }

        /// <summary>
        /// Maps a field definition to a SQL column type. A DbType with no case gives an empty
        /// string.
        /// </summary>
        private string GetSqlDataTypeString(IsamFieldDefinition fieldDef)
        {
            var typeSring = "";
            switch (fieldDef.DbType)
            {
                case DbType.Date:
                    // Only the listed date formats are stored as DATETIME; every other date format
                    // is stored as INT.
                    if (fieldDef.CobDateFormat == IsamDateFmt.TTMMJJ ||
                        fieldDef.CobDateFormat == IsamDateFmt.TTMMJJJJ ||
                        fieldDef.CobDateFormat == IsamDateFmt.JJJJMMTT ||
                        fieldDef.CobDateFormat == IsamDateFmt.MMJJ ||
                        fieldDef.CobDateFormat == IsamDateFmt.MMJJJJ)
                    {
                        typeSring = "DATETIME";
                    }
                    else
                    {
                        typeSring = "INT";
                    }
                    break;
                case DbType.Decimal:
                    typeSring = "FLOAT";
                    break;
                case DbType.Guid:
                    typeSring = "UNIQUEIDENTIFIER";
                    break;
                case DbType.Int32:
                case DbType.Int64:
                    // With fewer than 10 integer digits the largest value is 999,999,999, which
                    // fits INT. With 10 or more digits the column becomes BIGINT.
                    typeSring = fieldDef.InputIntegerParts < 10 ? "INT" : "BIGINT";
                    break;
                case DbType.String:
                    typeSring = string.Format("CHAR ({0})", fieldDef.IntegerParts);
                    break;
                case DbType.Binary:
                    typeSring = string.Format("BINARY ({0})", fieldDef.IntegerParts);
                    break;
            }
            return typeSring;
        }

        /// <summary>
        /// Builds the nonclustered index over one alternative sort's fields. It returns null when
        /// that sort has no fields or the type is neither alternative.
        /// </summary>
        private string BuildASortIndexStatement(string tabName, AlternativeSortingFieldTypes aSortType)
        {
            var sourceFieldDefs = aSortType == AlternativeSortingFieldTypes.Alternative2
                ? _tableDefinition.ASort2FieldDefs.ToList()
                : (aSortType == AlternativeSortingFieldTypes.Alternative1
                    ? _tableDefinition.ASort1FieldDefs.ToList()
                    : Enumerable.Empty<IsamFieldDefinition>().ToList());
            if (!sourceFieldDefs.Any())
            {
                return null;
            }
            var sb =
                new StringBuilder(string.Format("CREATE NONCLUSTERED INDEX ASort_{0} ", (int) aSortType - 1));
            sb.Append("ON " + tabName + " ( ");
            sourceFieldDefs.ForEach(f => sb.Append(f.Name + " ASC, "));
            sb = sb.Remove(sb.Length - 2, 1);
            sb.Append(") WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, ");
            sb.Append("DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ");
            sb.Append("ON [PRIMARY]");
            return sb.ToString();
        }

        /// <summary>
        /// Looks for any row that has the same primary key, or the same key in an alternative sort
        /// marked DirectAccessExplicitAlternativSort. This gives a where clause like " where K = 5
        /// or A1 = 'x' ".
        /// </summary>
        private bool IsDuplicateKeyByWriteRecord(long fileId, IDictionary<string, object> values)
        {
            var keys = GetKeysFromValues(values);
            var pkWhereClausel = BuildWhereClausel(keys);
            var aSort1Clausel = string.Empty;
            if (_tableDefinition.ASort1FieldDefs.Any(fd => fd.SqlAccess == SqlAccessTypes.DirectAccessExplicitAlternativSort))
            {
                var aSortKeys1 = GetKeysFromValues(values, AlternativeSortingFieldTypes.Alternative1);
                aSort1Clausel = BuildOrClausel(aSortKeys1);
            }
            var aSort2Clausel = string.Empty;
            if (_tableDefinition.ASort2FieldDefs.Any(fd => fd.SqlAccess == SqlAccessTypes.DirectAccessExplicitAlternativSort))
            {
                var aSortKeys2 = GetKeysFromValues(values, AlternativeSortingFieldTypes.Alternative2);
                aSort2Clausel = BuildOrClausel(aSortKeys2);
            }
            var finalClausel = pkWhereClausel + aSort1Clausel + aSort2Clausel;
            var resultRecord =
                _dbContext.GetRecordsByCompanyNr(GetTableName(fileId), finalClausel).FirstOrDefault();
            return resultRecord != null;
        }

        /// <summary>
        /// Loads the definition once from the supplier. Every instance method that needs table
        /// names or sizes calls this first.
        /// </summary>
        private void GetTableDefintion()
        {
            if (_tableDefinition == null)
            {
                _tableDefinition = _getIsamTableDefinition();
            }
        }

        /// <summary>
        /// Takes RawSize bytes starting at RawPrimaryKeySize, so the stored blob leaves out the
        /// leading key part. CopyPayload puts them back at the same offset.
        /// </summary>
        private byte[] PrepareBinaryFeldToUpdate(byte[] bytesTobeUpdated)
        {
            var tmpBytes = new byte[_tableDefinition.RawSize];
            Array.Copy(bytesTobeUpdated, _tableDefinition.RawPrimaryKeySize, tmpBytes, 0, tmpBytes.Length);
            return tmpBytes;
        }

        /// <summary>
        /// A column with no matching field definition, such as BIN_FELD, counts as not part of the
        /// primary key.
        /// </summary>
        private bool IsPrimaryKey(ColumnDefinition col)
        {
            var fd = GetFirstIsamFieldDefinition(col);
            return fd?.IsPrimaryKey ?? false;
        }

        private string BuildSetClausel(ColumnDefinition columnDefinition)
        {
            return " " + columnDefinition.COLUMN_NAME + " = " + "@" + columnDefinition.COLUMN_NAME + " ";
        }

        /// <summary>
        /// Works in two modes. An empty byte array asks for SQL literals to be inlined into text,
        /// and any other array asks for raw values for real SqlParameters. A BIN_FELD column always
        /// gets the given bytes as binary.
        /// </summary>
        private SqlParameter GetParameter(IDictionary<string, object> values,
            ColumnDefinition columnDefinition, byte[] bytes, bool cobalDateTimeValueFormat = true)
        {
            var ret = new SqlParameter();
            if (columnDefinition.COLUMN_NAME.ToUpper().StartsWith("BIN_FELD"))
            {
                ret = new SqlParameter
                {ParameterName = columnDefinition.COLUMN_NAME, Value = bytes, DbType = DbType.Binary};
                return ret;
            }
            ret.ParameterName = columnDefinition.COLUMN_NAME;
            var fd = GetFirstIsamFieldDefinition(columnDefinition);
            if (fd.DbType == DbType.Date)
            {
                // Dates used as keys or alternative sort fields are compared as integers, matching
                // the INT columns that CREATE TABLE gives most such date formats.
                if (fd.IsPrimaryKey || fd.SqlAccess == SqlAccessTypes.DirectAccessAlternativSort ||
                    fd.SqlAccess == SqlAccessTypes.DirectAccessAlternativSortNextField ||
                    fd.SqlAccess == SqlAccessTypes.DirectAccessExplicitAlternativSort)
                {
                    ret.DbType = DbType.Int32;
                    if (fd.CobDateFormat != IsamDateFmt.None && fd.CobDateFormat!= IsamDateFmt.Unknown)
                    {
                        ret.Value = ((IsamDate) values[columnDefinition.COLUMN_NAME]).ToInt(fd.CobDateFormat);
                        if (fd.CobDateFormat == IsamDateFmt.TTMMJJJJ && cobalDateTimeValueFormat)
                        {
                            // For TTMMJJJJ in the default mode, 1000000 is added to the integer
                            // from ToInt. For example, 1012020 becomes 2012020.
                            ret.Value = 1000000 + (int) ret.Value;
                        }
                    }
                }
                else
                {
                    ret.DbType = fd.DbType;
                    ret.Value = values[columnDefinition.COLUMN_NAME];
                    // A null or zero date is stored as DBNull, so the column is SQL NULL.
                    if (ret.Value == null || ((IsamDate) ret.Value).IsZeroDate())
                    {
                        ret.Value = DBNull.Value;
                    }
                }
            }
            else if (fd.DbType == DbType.Guid)
            {
                ret.DbType = fd.DbType;
                if (bytes.Length == 0) //Wenn es Keys sind
                {
                    // In literal mode the Guid is written in hyphenated "D" form inside single
                    // quotes.
                    ret.Value = "'" + ((Guid) values[columnDefinition.COLUMN_NAME]).ToString("D") + "'";
                }
                else
                {
                    ret.Value = values[columnDefinition.COLUMN_NAME];
                }
            }
            else if (fd.DbType == DbType.String)
            {
                ret.DbType = fd.DbType;
                if (bytes.Length == 0) //Wenn es Keys sind
                {
                    // In literal mode single quotes are doubled inside the quoted string. A null
                    // string gives two quotes with nothing between them.
                    ret.Value = "'" + ((string) values[columnDefinition.COLUMN_NAME])?.Replace("'", "''") + "'";
                }
                else
                {
                    ret.Value = values[columnDefinition.COLUMN_NAME];
                }
            }
            else
            {
                ret.DbType = fd.DbType;
                if (bytes.Length == 0) //Wenn es Keys sind
                {
                    ret.Value = ToKeyLiteral(values[columnDefinition.COLUMN_NAME], fd.DbType);
                }
                else
                {
                    ret.Value = values[columnDefinition.COLUMN_NAME];
                }
            }
            return ret;
        }

        /// <summary>
        /// Formats numbers with the invariant culture, so 42 gives "42" and 1.5 gives "1.5" under
        /// any locale. Strings are quoted with inner quotes doubled, so it's becomes 'it''s'. Other
        /// values and nulls pass through unchanged.
        /// </summary>
        private static object ToKeyLiteral(object value, DbType dbType)
        {
            if (value == null || value is DBNull)
            {
                return value;
            }
            switch (dbType)
            {
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case DbType.Decimal:
                case DbType.Double:
                    return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                default:
                    var text = value as string;
                    return text != null ? "'" + text.Replace("'", "''") + "'" : value;
            }
        }

        /// <summary>
        /// Matches the column name to a field definition by exact, case-sensitive name. It returns
        /// null when none matches.
        /// </summary>
        private IsamFieldDefinition GetFirstIsamFieldDefinition(ColumnDefinition columnDefinition)
        {
            return _tableDefinition.FieldDefs.FirstOrDefault(c => c.Name == columnDefinition.COLUMN_NAME);
        }

        /// <summary>
        /// Collects the values for the primary key (None), Alternative1, or Alternative2 (any other
        /// value). It throws ArgumentException for the first field missing from values.
        /// </summary>
        private IDictionary<string, object> GetKeysFromValues(IDictionary<string, object> values,
            AlternativeSortingFieldTypes sourceFieldDefsType = AlternativeSortingFieldTypes.None)
        {
            var result = new Dictionary<string, object>();
            IList<IsamFieldDefinition> sourceFieldDefs;
            switch (sourceFieldDefsType)
            {
                case AlternativeSortingFieldTypes.None:
                    sourceFieldDefs = _tableDefinition.PrimaryKeyFieldDefs;
                    break;
                case AlternativeSortingFieldTypes.Alternative1:
                    sourceFieldDefs = _tableDefinition.ASort1FieldDefs;
                    break;
                default:
                    sourceFieldDefs = _tableDefinition.ASort2FieldDefs;
                    break;
            }
            foreach (var fieldDef in sourceFieldDefs)
            {
                object value;
                if (!values.TryGetValue(fieldDef.Name, out value))
                {
                    throw new ArgumentException("missing key '" + fieldDef.Name + "'");
                }
                result.Add(fieldDef.Name, value);
            }
            return result;
        }

        /// <summary>
        /// Returns the first row matching the keys. When there is none, Success is set to false by
        /// CopyPayload.
        /// </summary>
        private ResultContext TryGetRecordByKeys(long firmenNummer, IDictionary<string, object> keys)
        {
            var retrievedBinaryField = new byte[0];
            var resultContext = new ResultContext();
            var pkWhereClausel = BuildWhereClausel(keys);
            retrievedBinaryField =
                _dbContext.GetRecordsByCompanyNr(GetTableName(firmenNummer), pkWhereClausel).FirstOrDefault();
            CopyPayload(retrievedBinaryField, resultContext);
            return resultContext;
        }

        private ResultContext TryGetCommonTableRecordByKeys(long firmenNummer, IDictionary<string, object> keys)
        {
            var retrievedBinaryField = new byte[0];
            var resultContext = new ResultContext();
            var pkWhereClausel = BuildWhereClausel(keys);
            retrievedBinaryField =
                _dbContext.GetRecordsByCompanyNr(GetTableName(firmenNummer), pkWhereClausel).FirstOrDefault();
            CopyPayload(retrievedBinaryField, resultContext);
            return resultContext;
        }

        /// <summary>
        /// Inlines each key as a literal: keys K=5 and N='a' give " where K = 5 and N = 'a' ". The
        /// padding spaces keep "and" apart.
        /// </summary>
        private string BuildWhereClausel(IDictionary<string, object> values)
        {
            return " where" + string.Join("and",
                       values.ToList().Select(v => string.Format(" {0} = {1} ", v.Key, GetValue(values, new ColumnDefinition { COLUMN_NAME = v.Key }))));
        }

        /// <summary>
        /// Same form as BuildWhereClausel but starting with " or". AND binds tighter than OR in
        /// SQL, so the appended group stays one condition.
        /// </summary>
        private string BuildOrClausel(IDictionary<string, object> values)
        {
            return " or" + string.Join("and",
                       values.ToList().Select(v => string.Format(" {0} = {1} ", v.Key, GetValue(values, new ColumnDefinition { COLUMN_NAME = v.Key }))));
        }

        /// <summary>
        /// The empty byte array selects literal mode in GetParameter.
        /// </summary>
        private object GetValue(IDictionary<string, object> keys, ColumnDefinition column)
        {
            return GetParameter(keys, column, new byte[0]).Value;
        }

        /// <summary>
        /// Copies the blob into the payload at offset RawPrimaryKeySize. A null blob, meaning no
        /// row was found, only marks the result as failed.
        /// </summary>
        private void CopyPayload(byte[] binField, ResultContext resultContext)
        {
            if (binField != null)
            {
                Array.Copy(binField, 0, resultContext.Payload, _tableDefinition.RawPrimaryKeySize, binField.Length);
            }
            else
            {
                resultContext.Success = false;
            }
        }

        /// <summary>
        /// Same copy as the overload above, but it creates and returns the result, so it can be
        /// used directly as a Select projection.
        /// </summary>
        private ResultContext CopyPayload(byte[] binField)
        {
            var resultContext = new ResultContext();
            if (binField != null)
            {
                Array.Copy(binField, 0, resultContext.Payload, _tableDefinition.RawPrimaryKeySize, binField.Length);
            }
            else
            {
                resultContext.Success = false;
            }
            return resultContext;
        }

        /// <summary>
        /// Sort modes other than the three known ones throw ArgumentOutOfRangeException.
        /// </summary>
        private IEnumerable<IsamFieldDefinition> GetKeyFieldDefs(SortingModes sortingMode)
        {
            switch (sortingMode)
            {
                case SortingModes.Default:
                    return _tableDefinition.PrimaryKeyFieldDefs;
                case SortingModes.Alternative1:
                    return _tableDefinition.ASort1FieldDefs;
                case SortingModes.Alternative2:
                    return _tableDefinition.ASort2FieldDefs;
                default:
                    throw new ArgumentOutOfRangeException("sortingMode");
            }
        }

        /// <summary>
        /// The company number is zero-padded to five digits: table "ABC" and number 42 give
        /// "ABC_00042". Numbers with more than five digits are kept in full.
        /// </summary>
        private string GetTableName(long firmenNummer)
        {
            var dataContainerTableName = _tableDefinition.TableName;
            return dataContainerTableName + "_" + firmenNummer.ToString().PadLeft(5, '0');
        }

        private IEnumerable<ResultContext> GetAllRecords(long firmennummer,
            IDictionary<string, object> partialKeys = null)
        {
            if (partialKeys != null && partialKeys.Count > 0)
            {
                // Partial keys K and N give " where K = @K and N = @N ". The {255} array makes
                // GetParameter return raw values for these parameters.
                var whereClausel = " where " + string.Join(" and ", partialKeys.Keys.Select(k => k + " = @" + k));
                var sqlParameters = partialKeys.Keys.Select(k => (object)GetParameter(partialKeys, new ColumnDefinition { COLUMN_NAME = k }, new byte[] { 255 }));
                return _dbContext.GetRecordsByCompanyNr(GetTableName(firmennummer), whereClausel, sqlParameters.ToArray())
                    .Select(CopyPayload);
            }
            return _dbContext.GetAllRecordsByCompanyNr(GetTableName(firmennummer))
                .Select(CopyPayload);
        }

        /// <summary>
        /// Reads the server and database from the ini file in dataDirectory, using the built-in
        /// user name and password. A null or empty directory gives an empty string.
        /// </summary>
        public static string GetConnectionString(string dataDirectory)
        {
            if (string.IsNullOrEmpty(dataDirectory))
            {
                return "";
            }
            var lohnIni = DaltetecLohnIni.GetLohnIni(dataDirectory);
            return string.Format(ConnectionString, lohnIni.MsqlServer, lohnIni.MsqlDatenbank, UserName, Password);
        }

        /// <summary>
        /// Uses the server, database and credentials from connectionData. Null gives an empty
        /// string.
        /// </summary>
        public static string GetConnectionString(SqlConnectionData connectionData)
        {
            if (connectionData == null)
            {
                return "";
            }
            return string.Format(ConnectionString, connectionData.Server, connectionData.DataBase,
                connectionData.UserName,
                connectionData.Passwort);
        }

        /// <summary>
        /// True only when the ini file exists, names SQL Server as the main data container, and has
        /// both a server and a database.
        /// </summary>
        public static bool CheckIfSqlContextInitialized(string dataDirectory)
        {  
            if (string.IsNullOrEmpty(dataDirectory))
            {
                return false;
            }
            var lohnIni = DaltetecLohnIni.GetLohnIni(dataDirectory);
            if (lohnIni == null)
            {
                return false;
            }
            return lohnIni.IstMssqlMainDataContainer()
                   && !string.IsNullOrEmpty(lohnIni?.MsqlServer)
                   && !string.IsNullOrEmpty(lohnIni.MsqlDatenbank);
        }

        /// <summary>
        /// Builds a context from the ini-based connection string and asks Entity Framework whether
        /// the database exists.
        /// </summary>
        public static bool CheckIfConnectionToSqlServer(string dataDirectory)
        {
            if (string.IsNullOrEmpty(dataDirectory))
            {
                return false;
            }
            var connectionString = GetConnectionString(dataDirectory);
            var context = new DALTETECLohnDaten(connectionString);
            return context.Database.Exists();
        }
        
        public static bool CheckIfConnectionToSqlServer(SqlConnectionData connectionData)
        {
            if (connectionData == null)
            {
                return false;
            }
            var connectionString = GetConnectionString(connectionData);
            var context = new DALTETECLohnDaten(connectionString);
            return context.Database.Exists();
        }
        
        /// <summary>
        /// Checks one table by its full name, including any company suffix. A null or empty
        /// directory gives false without contacting the server.
        /// </summary>
        public static bool CheckIfTableExists(string dataDirectory,
            string companyTableName)
        {
            if (string.IsNullOrEmpty(dataDirectory))
            {
                return false;
            }
            var connectionString = GetConnectionString(dataDirectory);
            var sqlContext = new DALTETECLohnDaten(connectionString);
            return sqlContext.CheckIfTableExists(companyTableName);
        }

        /// <summary>
        /// Lists every table name in the configured database. A null or empty directory gives an
        /// empty list.
        /// </summary>
        public static IEnumerable<string> GetAllTables(string dataDirectory)
        {
            if (string.IsNullOrEmpty(dataDirectory))
            {
                return new List<string>();
            }
            var connectionString = GetConnectionString(dataDirectory);
            var sqlContext = new DALTETECLohnDaten(connectionString);
            return sqlContext.GetAllTableNames();
        }
        
        public static IEnumerable<string> GetAllTables(SqlConnectionData connectionData)
        {
            if (connectionData == null)
            {
                return new List<string>();
            }
            var sqlContext = new DALTETECLohnDaten(GetConnectionString(connectionData));
            return sqlContext.GetAllTableNames();
        }
        
        public static bool CheckIfTableExists(SqlConnectionData connectionData,
            string companyTableName)
        {
            if (connectionData == null)
            {
                return false;
            }
            var connectionString = GetConnectionString(connectionData);
            var sqlContext = new DALTETECLohnDaten(connectionString);
            return sqlContext.CheckIfTableExists(companyTableName);
        }

        /// <summary>
        /// Runs the union query built from the current position and keeps the single row it
        /// returns. No row means the start or end of the data was reached.
        /// </summary>
        private ResultContext TryGetSequentialRecord(long firmenNummer)
        {
            var retrievedBinaryField = new byte[0];
            var resultContext = new ResultContext();
            var sequentialReadClausel = BuildPositioningAndSequentialReadClausel(GetTableName(firmenNummer));
            retrievedBinaryField =
                _dbContext.GetPositioningRecords(sequentialReadClausel).FirstOrDefault();
            CopyPayload(retrievedBinaryField, resultContext);
            return resultContext;
        }

        /// <summary>
        /// With keys K1 and K2 this unions subqueries alias b (K1 equal, K2 compared) and a (K1
        /// compared). In positioning mode it also includes alias c, the exact match. OrderByPart
        /// then makes top(1) pick the nearest candidate.
        /// </summary>
        private string BuildPositioningAndSequentialReadClausel(string tableName)
        {
            var sb = new StringBuilder("select top(1) BIN_FELD from ( ");
            if (_posSeqMemory.IsPositioningMemory)
            {
                sb.Append(BuildPositioningPart(tableName));
            }
            for (var i = _posSeqMemory.KeyFieldValues.Count - 1; i >= 0; i--)
            {
                sb.Append(" select top(1) * from ( ");
                sb.Append(BuildSequentialReadParts(tableName, i + 1));
                sb.Append(" ) ");
                // Aliases are letters starting at 'a' (97) for the subquery that compares only the
                // first key field.
                sb.Append("as " + (char) (i + 97));
                if (i != 0)
                {
                    sb.Append(" union ");
                }
            }
            sb.Append(") as z");
            sb.Append(_posSeqMemory.OrderByPart);
            return sb.ToString();
        }

        /// <summary>
        /// Finds a row whose key fields equal the remembered values exactly. This lets Positioning
        /// return the record at the start key itself.
        /// </summary>
        private string BuildPositioningPart(string tableName)
        {
            var keys = _posSeqMemory.KeyFieldValues.ToList();
            var sb = new StringBuilder(" select top(1) * from ( ");
            sb.Append("select top(1) * from " + tableName + " where ");
            for (var i = 0; i < keys.Count; i++)
            {
                sb.Append(keys[i].Key + " = ");
                sb.Append(GetValue(_posSeqMemory.KeyFieldValues,
                    new ColumnDefinition {COLUMN_NAME = keys[i].Key}));
                if (i != keys.Count - 1)
                {
                    sb.Append(" and ");
                }
            }
            sb.Append(_posSeqMemory.OrderByPart);
            sb.Append(" ) ");
            // The alias is one letter past the last sequential subquery, so every alias in the
            // union is different.
            sb.Append("as " + (char) (keys.Count + 97) + " union ");
            return sb.ToString();
        }

        /// <summary>
        /// The first borderCount-1 key fields must be equal and the last is compared with
        /// CompareStr. For borderCount 2 that gives "K1 = v1 and K2" followed by CompareStr and v2.
        /// </summary>
        private string BuildSequentialReadParts(string tableName, int borderCount)
        {
            var keys = _posSeqMemory.KeyFieldValues.ToList();
            var sb = new StringBuilder("select top(1) * from " + tableName + " where ");
            for (var i = 0; i < borderCount; i++)
            {
                if (i == borderCount - 1)
                {
                    sb.Append(keys[i].Key + _posSeqMemory.CompareStr);
                }
                else
                {
                    sb.Append(keys[i].Key + " = ");
                }
                sb.Append(GetValue(_posSeqMemory.KeyFieldValues,
                    new ColumnDefinition {COLUMN_NAME = keys[i].Key}));
                if (i != borderCount - 1)
                {
                    sb.Append(" and ");
                }
            }
            sb.Append(_posSeqMemory.OrderByPart);
            return sb.ToString();
        }
    }
}
