/*
 * Base repository for an entity type T that picks a data context when it is constructed and maps
 * entities to and from row dictionaries. The table name comes from T's TableAttribute and is
 * resolved to a table definition, except for the common-record name. When the named native library
 * is loaded, or an SQL context is detected for the data directory or connection, an SqlContext is
 * used. Otherwise an IsamContext is built with a file path factory for the directory. The chosen
 * context is exposed as Context, is released by Dispose, and entity conversion is delegated to an
 * IsamFieldMapper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Enums;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using Daltetec.Lohn.Crosscutting.Logging;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using LogLevel = Daltetec.Lohn.Crosscutting.Logging.LogLevel;
using ServiceHelper = Daltetec.Lohn.BasicServices.Services.ServiceHelper;
using ServiceResult = Daltetec.Lohn.BasicServices.Enums.ServiceResult;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Derived repositories supply the entity factory and use Context for data access and
    /// MapToObject or MapFromObject for conversion.
    /// </summary>
    public abstract class IsamRepository<T> : IDisposable
        where T : class, new()
    {
        /// <summary>
        /// Table name that skips the definition lookup, leaving TableDefinition null so the SQL
        /// context receives a delegate in place of a definition.
        /// </summary>
        public const string CommonTableRecord = "CommonTableRecord";
        private readonly IsamFieldMapper<T> _mapper;
        private bool _disposed;
        /// <summary>
        /// Cache for the process check in CheckMFCobolRuntime, so the helper is queried at most
        /// once per repository instance.
        /// </summary>
        private bool IstLmgProcess = false;
        private bool schonGeprueft = false;

        /// <summary>
        /// Passed to SqlContext as a factory delegate, so a derived class must be able to create an
        /// entity when the context requests one.
        /// </summary>
        protected abstract T GetDaltetecEntity();

        /// <summary>
        ///  Initializes a new instance of the <see cref="IsamRepository{T}" /> class
        /// </summary>
        protected IsamRepository(string dataDirectory)
        {
            this.MistCode = MistCodes.Undefined;
            if (string.IsNullOrWhiteSpace(dataDirectory))
            {
                throw new ArgumentException(nameof(dataDirectory));
            }

            this.InitIsamTableDefinition();
            // The loaded native library or an initialised SQL context selects the SQL path; the
            // ISAM file path is used only when neither holds.
            if (Kernel32Extension.IsDllLoaded("DALTETEC761w.dll") || SqlContext.CheckIfSqlContextInitialized(dataDirectory))
            {
                try
                {
                    // With no table definition, as for the common record, the SqlContext gets a
                    // lambda that reads TableDefinition when it is invoked instead of the value
                    // now.
                    Context = TableDefinition == null
                        ? new SqlContext(SqlContext.GetConnectionString(dataDirectory), GetDaltetecEntity, () => TableDefinition)
                        : new SqlContext(SqlContext.GetConnectionString(dataDirectory), TableDefinition, GetDaltetecEntity);
                    MistCode = MistCodes.Ok;
                }
                catch (Exception)
                {
                    MistCode = MistCodes.FailedAccessOnDataBase;
                    // The error code is set before rethrowing, so construction still fails and the
                    // caller sees the original exception.
                    throw;
                }
            }
            else
            {
                try
                {
                    IsamFilePathFactory filePathFactory = SimpleLogger.BlockLog(GetType().Module, "IsamFilePathFactory", "ISAM", () => new IsamFilePathFactory(dataDirectory));
                    // IsamContext throws on a null table definition, so on this path the table
                    // name must resolve to a definition.
                    Context = new IsamContext(TableDefinition, filePathFactory);

                    MistCode = MistCodes.Ok;
                }
                catch (Exception)
                {
                    MistCode = MistCodes.FailedAccessOnIsam;
                    throw;
                }
            }

            _mapper = new IsamFieldMapper<T>();
        }
        /// <summary>
        /// Takes the table definition from the caller and skips the TableAttribute lookup and the
        /// runtime check in InitIsamTableDefinition.
        /// </summary>
        protected IsamRepository(string dataDirectory, IsamTableDefinition tableDef)
        {
            MistCode = MistCodes.Undefined;
            if (string.IsNullOrWhiteSpace(dataDirectory))
            {
                throw new ArgumentException(nameof(dataDirectory));
            }

            TableDefinition = tableDef;
            if (Kernel32Extension.IsDllLoaded("DALTETEC761w.dll") || SqlContext.CheckIfSqlContextInitialized(dataDirectory))
            {
                try
                {
                    Context = TableDefinition == null
                        ? new SqlContext(SqlContext.GetConnectionString(dataDirectory), GetDaltetecEntity, () => TableDefinition)
                        : new SqlContext(SqlContext.GetConnectionString(dataDirectory), TableDefinition, GetDaltetecEntity);
                    MistCode = MistCodes.Ok;
                }
                catch (Exception)
                {
                    MistCode = MistCodes.FailedAccessOnDataBase;
                    throw;
                }
            }
            else
            {
                try
                {
                    IsamFilePathFactory filePathFactory = SimpleLogger.BlockLog(GetType().Module, "IsamFilePathFactory", "ISAM", () => new IsamFilePathFactory(dataDirectory));
                    Context = new IsamContext(TableDefinition, filePathFactory);

                    MistCode = MistCodes.Ok;
                }
                catch (Exception)
                {
                    MistCode = MistCodes.FailedAccessOnIsam;
                    throw;
                }
            }
            _mapper = new IsamFieldMapper<T>();
        }

        /// <summary>
        /// Chooses only between SQL and no context: when neither the library is loaded nor the
        /// server is reachable, Context stays null and MistCode keeps its default.
        /// </summary>
        protected IsamRepository(SqlConnectionData connectionData)
        {
            if (connectionData == null)
            {
                throw new ArgumentException("ConnectionData darf nicht null sein!");
            }

            this.InitIsamTableDefinition();
            if (Kernel32Extension.IsDllLoaded("DALTETEC761w.dll") || SqlContext.CheckIfConnectionToSqlServer(connectionData))
            {
                Context = TableDefinition == null
                    ? new SqlContext(SqlContext.GetConnectionString(connectionData), GetDaltetecEntity, () => TableDefinition)
                    : new SqlContext(SqlContext.GetConnectionString(connectionData), TableDefinition, GetDaltetecEntity);
            }
            _mapper = new IsamFieldMapper<T>();
        }

        /// <summary>
        /// Ok after a successful context creation; on failure the constructor rethrows after
        /// setting a failure code.
        /// </summary>
        public MistCodes MistCode { get; }

        public IsamTableDefinition TableDefinition { get; set; }

        /// <summary>
        /// Owned by this repository and disposed with it; may be null after the connection-data
        /// constructor.
        /// </summary>
        internal IDataContainerContext Context { get; }

        /// <summary>
        /// Releases managed resources.
        /// </summary>
        public void Dispose()
        {
            // Repeated Dispose calls are ignored, so the context is released at most once.
            if (_disposed)
            {
                return;
            }

            if (Context != null)
            {
                Context.Dispose();
            }

            _disposed = true;
        }

        private void InitIsamTableDefinition()
        {
            // Runs before the table lookup; its result is not used here, so a stopped runtime
            // service does not stop construction.
            CheckMFCobolRuntime();
            string tableName = GetTableName();

            if (string.Equals(tableName, CommonTableRecord, StringComparison.CurrentCulture))
            {
                return;
            }

            // The definition comes from the shared Sbt instance; an unknown table name is handled
            // there.
            Sbt sbt = Sbt.GetSbtInstance;
            TableDefinition = sbt.GetTableDefinition(tableName);
        }
        private bool CheckMFCobolRuntime()
        {
            // The process kind is read on the first call only and reused afterwards.
            if (!schonGeprueft)
            {
                IstLmgProcess = DaltetecLohnHelper.IsLmgProcess;
                schonGeprueft = true;
            }
            // Outside that process kind no service check is made and the method reports success.
            if (!IstLmgProcess)
            {
                return true;
            }

            ServiceResult serviceResult = ServiceResult.Ok;

            // If the runtime service is not running on the local machine, a fatal entry is logged
            // and a start is attempted with a nine-second timeout.
            if (!ServiceHelper.CheckIfServiceRunning(Constants.MFRuntimeService, "localhost"))
            {
                Log4NetLogger.GetLog4NetLogger().Fatal("Micro Focus CES daemon inaktiv");
                serviceResult = ServiceHelper.StartService(Constants.MFRuntimeService, null, TimeSpan.FromSeconds(9), "localhost");
            }
            // Only the AlredyStopped result counts as failure; every other start result, and an
            // already running service, returns true.
            return serviceResult != ServiceResult.AlredyStopped;

        }

        /// <summary>
        /// Throws when T has no TableAttribute or its name is empty or whitespace, so every entity
        /// type must carry a non-empty table name.
        /// </summary>
        private static string GetTableName()
        {
            TableAttribute tableAttr = typeof(T).GetCustomAttribute<TableAttribute>();
            if (tableAttr == null)
            {
                throw new ArgumentException("Fehlendes TableAttribute für Typ '" + typeof(T).Name + "'");
            }

            string tableName = tableAttr.Name;
            if (string.IsNullOrWhiteSpace(tableName))
            {
                throw new ArgumentException("Leerer Name in TableAttribute für Typ '" + typeof(T).Name + "'");
            }

            return tableName;
        }

        /// <summary>
        /// A null dictionary gives null; missing columns raise InvalidOperationException from the
        /// mapper.
        /// </summary>
        public T MapToObject(IDictionary<string, object> values)
        {
            return this._mapper.MapDictionaryToObject(values);
        }

        /// <summary>
        /// Map an entity-object to a database-dictionary
        /// </summary>
        /// <param name="obj">entity-object to map</param>
        /// <returns>database-dictionary</returns>
        public IDictionary<string, object> MapFromObject(T obj)
        {
            // A null entity raises ArgumentNullException from the mapper.
            return this._mapper.MapObjectToDictionary(obj);
        }
    }
}
