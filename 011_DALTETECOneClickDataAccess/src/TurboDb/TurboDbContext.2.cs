using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using DALTETEC.OneClick.Contracts.TurboDb;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.DataAccess.TurboDb
{
    /// <summary>
    /// Generischer Datenzugriffscontext für den TurboDbQueryContext
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class TurboDbContext<T> : IDisposable where T : class, new()
    {
        #region fields

        /// <summary>
        /// wird der Context disposed?
        /// </summary>
        private bool _disposed;
        
        /// <summary>
        /// The query context is owned here and disposed together with this object.
        /// </summary>
        private readonly TurboDbQueryContext _turboDbContext;

        /// <summary>
        /// Converts between T and column-name dictionaries.
        /// </summary>
        private readonly IsamFieldMapper<T> _mapper;

        /// <summary>
        /// Stays null when T has no TableAttribute.
        /// </summary>
        private string _dbTable;
        /// <summary>
        /// Empty when T has no property with both KeyAttribute and ColumnAttribute; then no key
        /// match succeeds.
        /// </summary>
        private readonly string _key;
        #endregion

        private void GetTableName()
        {
            // Only the first TableAttribute on T is used.
            var table = typeof(T).GetCustomAttributes().FirstOrDefault(x =>  x is TableAttribute);
            if (table != null)
            {
                _dbTable = ((TableAttribute)  table).Name;
            }
        }

        private string GetKeyname()
        {
            // Only the first property marked with KeyAttribute counts; the column name comes from
            // its ColumnAttribute, not from the property name.
            var properties = typeof(T).GetProperties().FirstOrDefault(y => y.GetCustomAttributes(false).Any(x => x is KeyAttribute));

            if (properties == null)
            {
                return "";
            }

            var column = properties.GetCustomAttributes(false).FirstOrDefault(x => x is ColumnAttribute);
            
            return column == null ? "" : ((ColumnAttribute)column).Name;
        }

        #region constructor

        /// <summary>
        /// Standardkonstruktor - Datenbankobjekt wird geöffnet
        /// </summary>
        public TurboDbContext()
        {
            // The mapper and query context must exist before Open is called.
            _mapper = new IsamFieldMapper<T>();

            _turboDbContext = new TurboDbQueryContext();
            GetTableName();
            // The table name and key must be read before Open, which uses the table name.
            _key = GetKeyname();
            // An open failure is only logged, so the object is still built and later calls fail
            // inside their own catches.
            Open();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Freigeben aller verwendeten Ressourcen.
        /// </summary>
        public void Dispose()
        {
            // Repeated Dispose calls are ignored.
            if (_disposed) { return; }

            _turboDbContext.Dispose();
            _disposed = true;
        }

        /// <summary>
        /// Datenbankobjekt in der Datenbankklasse öffnen.
        /// </summary>
        /// <returns></returns>
        private bool Open()
        {
            try
            {
                _turboDbContext.Open(_dbTable);
                return true;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Fügt das Modell x zur Datenbank hinzu.
        /// </summary>
        /// <param name="obj">Struktur für die Datenbank.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool Create(T obj)
        {
            try
            {
                // A mapping failure is logged and returns false.
                return Create(_mapper.MapObjectToDictionary(obj));
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Fügt einen Datensatz in die (Datenbank) Tabelle hinzu.
        /// </summary>
        /// <param name="values">Die Werte.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool Create(IDictionary<string, object> values)
        {
            try
            {
                // Append starts a new record and Post stores it; the fields are set in between.
                _turboDbContext.Append();

                foreach (var item in values)
                {
                    // The key column is skipped, so the stored key is not taken from the object.
                    if(item.Key.Equals(_key, StringComparison.CurrentCultureIgnoreCase)){continue;}

                    // Every other dictionary key must name an existing field, or FieldByName
                    // throws and nothing is posted.
                    _turboDbContext.FieldByName(item.Key).AsVariant = item.Value;
                }

                _turboDbContext.Post();

                return true;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Holt einen Datensatz anhand des Schlüssels als IDictionary aus der aktuellen Tabelle.
        /// </summary>
        /// <param name="primaryKey">Der Schlüssel der angefordert wird.</param>
        public IDictionary<string, object> GetAsDictionary(int primaryKey)
        {
            
            try
            {
                // Reads the whole table and searches it in memory, so the cost grows with the
                // table size.
                var values = _turboDbContext.All(true);

                // Null when no record matches.
                return values.FirstOrDefault(x => IsThisRecord(x, primaryKey));
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Prüft, ob es sich bei dem angegebenen Set (Wörterbuch) um den enstprechenden Datensatz handelt.
        /// </summary>
        /// <param name="datenSatz">Der zu prüfende Datensatz des eines Wörterbuchs.</param>
        /// <param name="primaryKey">Schlüssel.</param>
        /// <returns>Ergebnis</returns>
        public bool IsThisRecord(IDictionary<string, object> datenSatz, int primaryKey)
        {
            try
            {
                // The key lookup is case-sensitive here, unlike the key skip in Create.
                if(datenSatz.ContainsKey(_key))
                {
                    object item;
                    if (datenSatz.TryGetValue(_key, out item))
                    {
                        // The cast throws when the stored key is not a boxed int; that is caught
                        // and gives false.
                        return ((int)item == primaryKey);
                    }

                    return false;
                }

                return false;

            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Holt einen Datensatz anhand des Schlüssels aus der aktuellen Tabelle.
        /// </summary>
        /// <param name="primaryKey">Der Schlüssel der angefordert wird.</param>
        /// <returns>Das Model - wenn fehlerhaft, dann null</returns>
        public T Get(int primaryKey)
        {
            try
            {
                var values = _turboDbContext.All(true);

                // dic is null when nothing matches, and the mapper gets that null.
                var dic = values.FirstOrDefault(x => IsThisRecord(x, primaryKey));
                return _mapper.MapDictionaryToObject(dic);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return default(T);
            }
        }

        /// <summary>
        /// Lädt die Werte in das angegebenen Objekt in einem try catch Block.
        /// </summary>
        /// <param name="primaryKey">Der zu ladende Primärschlüssel - zeigt auf den korrekten Datensatz.</param>
        /// <param name="values">Die Werte des aufzufüllenden Datensatzes.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool TryRead(int primaryKey, out T values)
        {
            try
            {
                // Get catches its own errors and returns null, so a null result gives false.
                values = Get(primaryKey);

                return values != null;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                values = default(T);
                return false;
            }
        }

        /// <summary>
        /// Lädt die Werte in das angegebenen Objekt in einem try catch Block.
        /// </summary>
        /// <param name="primaryKey">Der zu ladende Primärschlüssel - zeigt auf den korrekten Datensatz.</param>
        /// <param name="values">Die Werte des aufzufüllenden Datensatzes.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool TryRead(int primaryKey, out IDictionary<string, object> values)
        {
            try
            {
                T t;
                var success = TryRead(primaryKey, out t);

                // success is false when no record was read, and an empty dictionary is returned then.
                values = !success ? new Dictionary<string, object>() : _mapper.MapObjectToDictionary(t);
                return success;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                values = new Dictionary<string, object>();
                return false; 
            }
        }

        /// <summary>
        /// Holt dir Datensätze der aktuellen Tabelle als IEnumerable.
        /// </summary>
        public IEnumerable<IDictionary<string, object>> GetAllAsDictionaryList()
        {
            try
            {
                // Errors give an empty list rather than null.
                return _turboDbContext.All(true);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return new List<IDictionary<string, object>>();
            }
        }

        /// <summary>
        /// Holt dir Datensätze der aktuellen Tabelle.
        /// </summary>
        public IEnumerable<T> GetAll()
        {
            try
            {
                var values = _turboDbContext.All(true);

                // ToList maps every row at once, so errors are caught here rather than during
                // later enumeration.
                return values.Select(x=> _mapper.MapDictionaryToObject(x)).ToList();
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return new List<T>();
            }
        }

        /// <summary>
        /// Ändert die Datenbank anhand der Struktur.
        /// </summary>
        /// <param name="obj">Die Struktur - Primärschlüssel muss gesetzt sein.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool Update(T obj)
        {
            try
            {
                var values = _mapper.MapObjectToDictionary(obj);
                // The inner result is passed on, so a missing key or record gives false.
                return Update(values);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Ändert den Datensatz anhand der übergebenen Werte.
        /// </summary>
        /// <param name="values">Die zu ändernden Daten. Der Schlüssel muss gesetzt sein.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool Update(IDictionary<string, object> values)
        {
            try
            {
                object primKey;
                // Without the key column in the dictionary nothing is changed.
                if (!values.TryGetValue(_key, out primKey))
                {
                    return false;
                }
                // Locate moves the cursor to the record whose key equals primKey.
                if (_turboDbContext.Locate(_key, primKey))
                {
                    _turboDbContext.Edit();

                    foreach (var column in values)
                    {
                        // The key field is written too, with its own value.
                        _turboDbContext.FieldByName(column.Key).AsVariant = column.Value;
                    }

                    _turboDbContext.Post();
                    return true;
                }

                // False when Locate found no record and nothing was changed.
                return false;

            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Löscht den Datensatz in der Datenbank.
        /// </summary>
        /// <param name="obj">Der Primärschlüssel muss gesetzt sein.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool Delete(T obj)
        {
            try
            {
                var values = _mapper.MapObjectToDictionary(obj);
                // The inner result is passed on, so a missing key or missing record gives
                // false.
                return Delete(values);
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Löscht den Datensatz in der Datenbank.
        /// </summary>
        /// <param name="values">Der Datensatz der gelöscht werden soll - Primärschlüssel muss gesetzt sein.</param>
        /// <returns><c>false</c>/<c>true</c> wenn nicht erfolgreich/erfolgreich.</returns>
        public bool Delete(IDictionary<string, object> values)
        {
            try
            {
                object primKey;
                if (!values.TryGetValue(_key, out primKey))
                {
                    return false;
                }
                // Only the record that Locate positioned on is deleted, and only when one was
                // found.
                if (_turboDbContext.Locate(_key, primKey))
                {
                    _turboDbContext.Delete();
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
        }

        #endregion
    }
}
