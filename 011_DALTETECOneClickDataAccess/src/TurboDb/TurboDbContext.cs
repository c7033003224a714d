/*
 * Gives typed and dictionary-based create, read, update and delete over one TurboDb table for
 * entity type T. The constructor reads the table name from T's TableAttribute and the key column
 * from the ColumnAttribute of the property marked with KeyAttribute, then opens the table.
 * IsamFieldMapper converts between objects and field dictionaries. Writes place a cursor with
 * Append, Edit or Locate, set fields through FieldByName and commit with Post. Reads load every
 * record with All(true) and filter in memory. Public methods catch exceptions, log them to the
 * console-app logger and return false, null or an empty result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using DALTETEC.OneClick.Contracts.TurboDb;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.DataAccess.TurboDb
{
    public class TurboDbContext<T> : IDisposable where T : class, new()
    {
        /// <summary>
        /// Makes Dispose run its cleanup only once.
        /// </summary>
        private bool _disposed;
        private readonly TurboDbQueryContext _turboDbContext;
        /// <summary>
        /// Stays null when T has no TableAttribute, and Open then receives null.
        /// </summary>
        private string _dbTable;
        private readonly IsamFieldMapper<T> _mapper;
        /// <summary>
        /// Column name, not property name, of the key; empty when there is no key property or it
        /// lacks a ColumnAttribute.
        /// </summary>
        private readonly string _key;

        /// <summary>
        /// Takes the first TableAttribute on T; without one, _dbTable is left unchanged.
        /// </summary>
        private void GetTableName()
        {
            Attribute[] attrs = Attribute.GetCustomAttributes(typeof(T));
            Attribute res = attrs.FirstOrDefault(x => x is TableAttribute);
            if (res != null)
            {
                _dbTable = ((TableAttribute)res).Name;
            }
        }

        /// <summary>
        /// For example, [Key, Column("ID")] public int Id gives "ID", while [Key] public int Id
        /// with no Column gives "".
        /// </summary>
        private string GetKeyname()
        {
            Attribute[] attrs = Attribute.GetCustomAttributes(typeof(T));

            // Only the first public property carrying KeyAttribute counts.
            var prop = typeof(T).GetProperties()
                .FirstOrDefault(y => y.GetCustomAttributes(false).Any(x => x is KeyAttribute));
            if (prop == null)
            {
                return "";
            }

            var fieldname = prop.GetCustomAttributes(false).FirstOrDefault(x => x is ColumnAttribute);
            if (fieldname == null)
            {
                return "";
            }

            return ((ColumnAttribute)fieldname).Name;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TurboDbContext()
        {
           // The mapper and query context must exist before Open runs, and Open needs _dbTable
           // from GetTableName.
           _mapper= new IsamFieldMapper<T>();
            _turboDbContext = new TurboDbQueryContext();
            GetTableName();
            _key = GetKeyname();
            // The result is discarded: a failed open is only logged, and the constructor still
            // completes.
            Open();
        }

        public void Dispose()
        {
            // A second call returns here without touching the already disposed query context.
            if (_disposed) return;
            _turboDbContext.Dispose();
            _disposed = true;
        }

        private bool Open()
        {
            try
            {
                _turboDbContext.Open(_dbTable);
                return true;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }
              

 
        /// <summary>
        /// Add a Table Record to the Isam Db
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Create(T obj)
        {
            try
            {
                   // The object is flattened to field name/value pairs and written through the
                   // dictionary overload.
                   var dict = _mapper.MapObjectToDictionary(obj);
                   return Create(dict);
                   
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }
       

        public bool Create(IDictionary<string, object> values)
        {
            try
            {
                 // Append starts a new record that Post commits.
                 _turboDbContext.Append();
                foreach (var v in values)
                {
                    // The key field is skipped, compared ignoring case, so the key value is never
                    // written on insert; for example, {ID=5, Name="A"} with key "ID" writes only
                    // Name.
                    if (!v.Key.Equals(_key, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _turboDbContext.FieldByName(v.Key).AsVariant = v.Value;
                    }
                }
                _turboDbContext.Post();

                return true;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }


        /// <summary>
        /// Read a single Dataset With Primary Key
        /// </summary>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        public IDictionary<string, object> GetAsDictionary(int primaryKey)
        {
            try
            {
                // The cast throws if All does not return a List, and that is caught and gives
                // null; a missing key also gives null.
                var datensatz = ((List<IDictionary<string, object>>)_turboDbContext.All(true)).FirstOrDefault(x => IsThisRecord(x, primaryKey));

                return datensatz;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Matches a record's key field against primaryKey; fetch methods use it as the filter
        /// predicate.
        /// </summary>
        public bool IsThisRecord(IDictionary<string, object> datenSatz, int primaryKey)
        {
            try
            {

                if (datenSatz.ContainsKey(_key))
                {
                    if (datenSatz.TryGetValue(_key, out object result))
                    {
                        // Unboxing to int throws when the stored value is null or a boxed type
                        // other than int, such as long; the catch then logs and returns false.
                        return (int)result == primaryKey;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }

        public T Get(int primaryKey)
        {
            try
            {
                // Scans every record in memory, so the cost grows with table size.
                var datensatz = ((List<IDictionary<string, object>>)_turboDbContext.All(true)).FirstOrDefault(x =>  IsThisRecord(x,  primaryKey));
                return _mapper.MapDictionaryToObject(datensatz);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Try to read the values with a primary key.
        /// </summary>
        /// <param name="primaryKey"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool TryRead(int primaryKey, out T values)
        {
            try
            {
                // Get logs its own failures and returns null, so a null value counts as not found.
                values = Get(primaryKey);
                return values != null;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                values = null;
                return false;
            }
        }
       

        public bool TryRead(int primaryKey, out IDictionary<string, object> values)
        {
            try
            {
                var found = TryRead(primaryKey, out T _values);
                // When nothing is found the caller gets an empty dictionary, not null.
                values = (!found) ? values = new Dictionary<string, object>() : _mapper.MapObjectToDictionary(_values);
                return found;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                values = new Dictionary<string, object>();
                return false;
            }
        }

        /// <summary>
        /// Read All Datasets as IDictionary
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IDictionary<string, object>> GetAllAsDictionaryList()
        {
            try
            {
                // The loaded list is returned as is; a failure gives an empty list.
                var files = (List<IDictionary<string, object>>)_turboDbContext.All(true);
                return files;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return new List<IDictionary<string, object>>();
            }
        }

        /// <summary>
        /// Read All Datasets from Isam Index File
        /// </summary>
        /// <returns></returns>
        public IEnumerable<T> GetAll()
        {
            try
            {
                var dataSetList = (List<IDictionary<string, object>>)_turboDbContext.All(true);
                // ToList maps every record inside the try, so mapping errors are caught here
                // rather than during the caller's enumeration.
                IEnumerable<T> locationEnumerable = dataSetList.Select(x => _mapper.MapDictionaryToObject(x)).ToList();
                return locationEnumerable;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return new List<T>();
            }
        }

        /// <summary>
        /// Modify a single Dataset
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Update(T obj)
        {
            try
            {
                var values = _mapper.MapObjectToDictionary(obj);
                // The result of the dictionary overload is passed on.
                return Update(values);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Looks up the stored record by the key value in values and overwrites its fields; false
        /// when the key entry is missing or no record matches.
        /// </summary>
        public bool Update(IDictionary<string, object> values)
        {
            try
            {
                // Finding the key needs the exact _key spelling in the dictionary, unlike Create,
                // which compares names ignoring case.
                if (!values.TryGetValue(_key, out object primaryKey))
                {
                    return false;
                }


                // Locate moves the cursor onto the matching record, and Edit and Post then act on
                // it.
                if (_turboDbContext.Locate(_key, primaryKey))
                {
                    _turboDbContext.Edit();
                    // Unlike Create, every field, the key included, is written back.
                    foreach (var v in values)
                    {
                        _turboDbContext.FieldByName(v.Key).AsVariant = v.Value;
                    }
                    _turboDbContext.Post();
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Delete a single Dataset
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Delete(T obj)
        {
            try
            {
                var values = _mapper.MapObjectToDictionary(obj);
                // The result of the dictionary overload is passed on.
                return Delete(values);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }



        /// <summary>
        /// Removes the record whose key matches the key entry in values; other entries are ignored.
        /// </summary>
        public bool Delete(IDictionary<string, object> values)
        {
            try
            {
                if (!values.TryGetValue(_key, out object primaryKey))
                {
                    return false;
                }
                // Only a located record is deleted; a key with no match returns false without
                // changes.
                if (_turboDbContext.Locate(_key, primaryKey))
                {
                    _turboDbContext.Delete();
                    return true;
                }

                return false;

            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ConsoleApp).Error(ex);
                return false;
            }
        }

    }
}
