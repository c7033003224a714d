/*
 * Drives a dataset object that lives on the Delphi side, reached only through
 * CDelphiCBack.AppMsgCSharp2Delphi. The base constructor asks for a new object of the class named
 * by Klasse and keeps the returned number in ODelphi; every later cursor, edit, field or query
 * operation sends a command string with that number, and the reply comes back in the same by-ref
 * object. Subclasses choose TQuery or TTable and set Connected, and Destruct sends Free only while
 * Connected.
 */
using DALTETEC.OneClick.Contracts.Tor;
using DALTETEC.OneClick.Contracts.Tor.Contracts;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALTETEC.OneClick.Contracts.TurboDb
{
    /// <summary>
    /// Holds no value itself: each read or write of AsVariant sends one message for the field named
    /// at construction, so it always acts on the context's current record.
    /// </summary>
    public class Field
    {
        private readonly CTurboDbQueryContextBase TurboDb;
        private readonly string _name;

        public Field(CTurboDbQueryContextBase turboDb, string name)
        {
            TurboDb = turboDb;
            _name = name;
        }

        public object AsVariant
        {
            get
            {
                object o;
                TurboDb.Call("GetFieldByName." + _name, out o);
                return o;
            }
            set
            {
                // The value is passed by ref, so the reply replaces it; an error reply becomes an
                // Exception, any other reply is dropped. Unlike Call, this sends even when ODelphi
                // is 0.
                CDelphiCBack.AppMsgCSharp2Delphi(TurboDb.ODelphi, "SetFieldByName." + _name, ref value);
                IErrocContainerIntern a = value as IErrocContainerIntern;
                if (a == null) return;
                throw new Exception(a.GetError().Message);
            }
        }
    }
    public class CTurboDbQueryContextBase : IDisposable
    {
        protected bool Connected;

        public uint ODelphi { get; set; }

        public void Call(string cmd, out object o)
        {
            // Starts as a plain object, so when ODelphi is 0 nothing is sent and Bof, Eof or
            // TableExists read the result as false.
            o = new object();
            if (ODelphi == 0)
                return;
            CDelphiCBack.AppMsgCSharp2Delphi(ODelphi, cmd, ref o);
            IErrocContainerIntern a = o as IErrocContainerIntern;
            if (a == null)
                return;
            throw new Exception(a.GetError().Message);
        }


        public virtual string Klasse
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Klasse is virtual and read here, so the override applies: a CTurboDbQuery sends
        /// "TurboDB.TQuery". The reply must be a boxed uint, otherwise the cast throws and no
        /// object is built.
        /// </summary>
        public CTurboDbQueryContextBase()
        {
            object o = null;
            CDelphiCBack.AppMsgCSharp2Delphi(0, "TurboDB." + Klasse, ref o);
            ODelphi = (uint)o;
        }

        private void Call(string cmd)
        {
            object o;
            Call(cmd, out o);
        }

        public void Next() { Call("Next"); }

        public void Last() { Call("Last"); }

        public void First() { Call("First"); }

        public void Prior() { Call("Prior"); }

        public void Refresh() { Call("Refresh"); }

        public bool Bof() { object o; Call("Bof", out o); return o.IsTrue(); }

        public bool Eof() { object o; Call("Eof", out o); return o.IsTrue(); }

        public void Edit() { Call("Edit"); }

        public void Append() { Call("Append"); }

        public void Post() { Call("Post"); }

        public void Cancel() { Call("Cancel"); }

        public void Delete() { Call("Delete"); }

        public bool TableExists() { object o; Call("TableExists", out o); return o.IsTrue(); }


        private object Data() { object o; Call("RawData", out o); return o; }
        private object DataRow() { object o; Call("RawDataRow", out o); return o; }

        /// <summary>
        /// With all true the RawData result is read, otherwise RawDataRow. The reply must be an
        /// object[,] of rows by columns whose column j matches FieldDefs entry j: a 2-by-3 array
        /// gives two dictionaries of three keys. Any failure, such as fewer definitions than
        /// columns or a repeated name, is logged and the rows built so far are returned.
        /// </summary>
        public List<IDictionary<string, object>> All(bool all)
        {
            List<IDictionary<string, object>> rval = new List<IDictionary<string, object>>();

            try
            {
                var columns = TableColumnDefinitions;

                object[,] rawData;
                if (all) rawData = (object[,])Data();
                else rawData = (object[,])DataRow();

                if(rawData == null) return rval;

                var rows = rawData.GetLength(0);
                var colsCount = rawData.GetLength(1);

                for (int i = 0; i < rows; i++)
                {
                    IDictionary<string, object> row = new Dictionary<string, object>();
                    for (int j = 0; j < colsCount; j++)
                        row.Add(columns[j].Name, rawData[i, j]);
                    rval.Add(row);

                }
            }
            catch (Exception e)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Application).Error(e, false, "");
            }
            return rval;
            
        }

        public bool Locate(string keys, object values)
        {
            // Keys are split on comma or semicolon; a single value is wrapped, so "lfdNr" with
            // 1000 becomes one key and one value.
            string[] k = keys.Split(new[] { ',', ';' });
            object[] v;
            if (values is object[]) {
                v = ((object[]) values);
            }
            else
            {
                v = new[] { values };
            }
            return Locate(k, v);
        }

        public bool Locate(string[] keys, object[] values)
        {
            // Sent as a 2-by-1 array with keys at [0,0] and values at [1,0]; the result is true
            // only for a boxed true reply.
            object o = new object[,] { { keys }, { values } };
            CDelphiCBack.AppMsgCSharp2Delphi(ODelphi, "Locate", ref o);
            return o.IsTrue();
        }



        /// <summary>
        /// Rebuilt from a FieldDefs message on each read. Each entry must be an object[] of name,
        /// type, int size and bool required; a failure is logged and the entries read so far are
        /// returned.
        /// </summary>
        private List<TableColumnDefinition> TableColumnDefinitions {
            get {
                List<TableColumnDefinition> rval = new List<TableColumnDefinition>();
                try {
                    object o;
                    Call("FieldDefs", out o);
                    object[] objectsRaw = o as object[];
                    if(objectsRaw == null) return rval;
                    foreach (object[] objects in objectsRaw) {
                        rval.Add(new TableColumnDefinition(objects[0].ToString(), objects[1].ToString(), (int)objects[2], (bool)objects[3]));
                    }
                }catch(Exception e) {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Application).Error(e, false, "");
                }
                return rval;
            }
        }

        public Field FieldByName(string name) { return new Field(this, name); }
        public void Destruct()
        {
            // Resetting Connected makes a second Dispose do nothing, and a context that never
            // connected sends no Free.
            if (Connected)
            {
                Call("Free");
                Connected = false;
            }
        }
        public void Dispose() { Destruct(); }
    }

    public class CTurboDbQuery : CTurboDbQueryContextBase
    {
        public override string Klasse
        {
            get { return "TQuery"; }
        }

        public object Query(string sql)
        {
            // Connected is set before sending, so Destruct sends Free even when the query fails.
            // The reply is returned as it comes, not checked for IErrocContainerIntern.
            Connected = true;
            object o = new object[] { sql };
            CDelphiCBack.AppMsgCSharp2Delphi(ODelphi, "Query", ref o);
            return o;
        }

        public bool Execute(string sql)
        {
            Connected = true;
            object o = new object[] { sql };
            CDelphiCBack.AppMsgCSharp2Delphi(ODelphi, "Execute", ref o);
            return o.IsTrue();
        }
    }

    public class TurboDbQueryContext : CTurboDbQueryContextBase
    {
        public override string Klasse
        {
            get { return "TTable"; }
        }

        public bool Open(TdbTabelle tabelle)
        {
            if (ODelphi == 0)
                return false;
            object o;
            // The enum is appended by its name, so TdbTabelle.dbcDALTETEC_User sends
            // "Open.dbcDALTETEC_User"; Connected follows the boolean reply.
            Call("Open." + tabelle, out o);
            Connected = o.IsTrue();
            return Connected;
        }

        public bool Open(string tabelleName)
        {
            if (ODelphi == 0) 
                return false;
            object o;
            Call("Open." + tabelleName, out o);
            Connected = o.IsTrue();
            return Connected;
        }

    }

    public class TableColumnDefinition
    {
        public TableColumnDefinition(
            string name, 
            string type, 
            int size, 
            bool requiered)
        {
            Name = name;
            Type = type;
            Size = size;
            Required = requiered;
        }

        public string Name { get; set; }
        public string Type { get; set; }
        public int Size { get; set; }
        public bool Required { get; set; }
    }

    /// <summary>
    /// Each instance opens dbcDALTETEC_User into the static dbTable, replacing the one seen by all
    /// instances. Add appends a record with lfdNr 1000 that Update and Delete then find with
    /// Locate; every method returns an empty list.
    /// </summary>
    public class TurboDbAccessTest
    {
        public static TurboDbQueryContext dbTable;
        public TurboDbAccessTest()
        {
            dbTable = new TurboDbQueryContext();
            dbTable.Open(TdbTabelle.dbcDALTETEC_User);
        }
        public List<T> Get<T>()
        {
            dbTable.All(true);
           
            return new List<T>();
        }
        public List<T> Add<T>()
        {
            dbTable.Append();
            dbTable.FieldByName("lfdNr").AsVariant = 1000;
            dbTable.FieldByName("BenutzerWin").AsVariant = "TestUserDemo";
            dbTable.Post();
            return new List<T>();
        }
        public List<T> Update<T>()
        {
            if(dbTable.Locate("lfdNr", 1000))
            {
                dbTable.Edit();
                dbTable.FieldByName("BenutzerWin").AsVariant = "TestUserDemoEdited";
                dbTable.Post();
            }

            return new List<T>(); ;
        }
        public List<T> Delete<T>()
        {
            if (dbTable.Locate("lfdNr", 1000))
            {
                dbTable.Delete();
            }

            return new List<T>(); ;
        }
    }

    public static class TurboDbExtension
    {
        public static bool IsTrue(this object obj)
        {
            // obj must not be null, since GetType would throw; a boxed false or any non-bool value
            // gives false.
            return obj.GetType() == typeof(bool) && (bool)obj;
        }
    }
}
