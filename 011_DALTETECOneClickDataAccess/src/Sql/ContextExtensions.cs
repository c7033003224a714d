/*
 * Extension methods run raw SQL against a SQL Server database through either the wrapped
 * ObjectContext or Database, mapping each result row onto the row classes of this namespace by
 * column name. Table names come in as strings, and GetTableName can produce one from the SQL that
 * EF would generate for an entity set. CreateStoredProcedures installs dbo.GetColumnDefinitions,
 * and GetColumnDefinitionsByTableName depends on it, so it must run first. The DALTETECLohnDaten
 * constructors call it for that reason.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    public static class ContextExtensions
    {
        /// <summary>
        /// Unwraps the DbContext to its ObjectContext and hands off to the ObjectContext overload,
        /// which reads the name out of generated SQL.
        /// </summary>
        public static string GetTableName<T>(this DbContext context) where T : class
        {
            var adapter = (IObjectContextAdapter)context;
            var objectContext = adapter.ObjectContext;
            return objectContext.GetTableName<T>();
        }

        /// <summary>
        /// The IF NOT EXISTS guard on sys.objects means a second call does not try to create the
        /// procedure again. Each context construction can therefore call this.
        /// </summary>
        public static bool CreateStoredProcedures(this DbContext context) {
            string createStoredProcedure =
                "IF NOT EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND OBJECT_ID = OBJECT_ID('dbo.GetColumnDefinitions')) ";
            // CREATE PROCEDURE has to be the only statement in its batch, so it is wrapped in exec
            // to sit behind the IF. A @TableName longer than 30 characters is cut to 30 before it
            // is compared.
            createStoredProcedure += " exec('CREATE PROCEDURE dbo.GetColumnDefinitions @TableName nvarchar(30) AS BEGIN select COLUMN_NAME, DATA_TYPE from Information_schema.columns  where TABLE_NAME = @TableName; END')";
            // The result is true only when the server reports a positive affected-row count. The
            // context constructors ignore it.
            var affectedRows = context.Database.ExecuteSqlCommand(createStoredProcedure);
            return affectedRows > 0;
        }

        /// <summary>
        /// ToTraceString returns the SELECT that EF would issue for the set. From "... FROM
        /// [dbo].[LOBA_00000] AS [Extent1]" the group captures "[dbo].[LOBA_00000]", with schema
        /// and brackets. When nothing matches, the group value is an empty string.
        /// </summary>
        public static string GetTableName<T>(this ObjectContext context) where T : class
        {
            var sql = context.CreateObjectSet<T>().ToTraceString();
            var regex = new Regex("FROM (?<table>.*) AS");
            var match = regex.Match(sql);

            return match.Groups["table"].Value;
        }

    /// <summary>
    /// tableName goes into the statement text as given, not bound, and each row maps to Lobes by
    /// column name. The parameters only fill {0}-style placeholders that appear in that text.
    /// </summary>
    public static List<Lobes> GetAlleBetriebsStaete(this DbContext context, string tableName, params object[] parameters) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<Lobes>(@"select * from " + tableName, parameters).ToList();
    }

    public static List<LOLAs> GetAlleLohnArten(this DbContext context, string tableName, params object[] parameters) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<LOLAs>(@"select * from " + tableName, parameters).ToList();
    }

    public static List<Loofs> GetAlleLoofRecords(this DbContext context, string tableName, params object[] parameters) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<Loofs>(@"select * from " + tableName, parameters).ToList();
    }

    public static List<Lovls> GetAlleVertrags(this DbContext context, string tableName, params object[] parameters) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<Lovls>(@"select * from " + tableName, parameters).ToList();
    }

    public static List<Lopes> GetAllePersonals(this DbContext context, string tableName, params object[] parameters) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<Lopes>(@"select * from " + tableName, parameters).ToList();
    }

    /// <summary>
    /// Reads only the BIN_FELD column of every row in the table, with no filter, returning one byte
    /// array per row.
    /// </summary>
    public static List<byte[]> GetAllRecordsByCompanyNr(this DbContext context, string tableName, params object[] parameters) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<byte[]>(@"select BIN_FELD from " + tableName, parameters).ToList();
    }

    /// <summary>
    /// whereClausel is appended directly after tableName, so it needs a leading space. For example,
    /// " WHERE X = {0}" with the value passed in parameters.
    /// </summary>
    public static List<byte[]> GetRecordsByCompanyNr(this DbContext context, string tableName, string whereClausel, params object[] parameters) {

            return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<byte[]>(@"select BIN_FELD from " + tableName + whereClausel, parameters).ToList();
        }

    /// <summary>
    /// Doubling single quotes keeps a name like O'X inside the literal. The trailing % makes this a
    /// prefix match, so "LOBA" finds "LOBA_00000". A null name becomes empty and matches whenever
    /// any table exists.
    /// </summary>
    public static bool CheckIfTableExists(this DbContext context, string tableName, params object[] parameters) {
        
        var tableNamePattern = (tableName ?? string.Empty).Replace("'", "''");
        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<object>(@"select name FROM sys.Tables where name like '" + tableNamePattern + "%'", parameters).Any();
    }

    /// <summary>
    /// Lists every table name in sys.tables and materializes the list before returning.
    /// </summary>
    public static IEnumerable<string> GetAllTableNames(this DbContext context, params object[] parameters) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<string>(@"select t.name FROM sys.Tables t", parameters).ToList();

    }

    public static IEnumerable<ColumnDefinition> GetColumnDefinitionsByTableName(this DbContext context, string tableName, params object[] parameters) {

            return context.Database.SqlQuery<ColumnDefinition>("GetColumnDefinitions @TableName", new SqlParameter("TableName", tableName)).ToList();
    }

    /// <summary>
    /// Runs any command text as given and returns the affected-row count reported by the server.
    /// </summary>
    public static int UpdateRecord(this DbContext context, string command, params object[] parameters) {
            
            return context.Database.ExecuteSqlCommand(command, parameters);
    }

    /// <summary>
    /// clausel is the whole SQL statement, and the first column of each result row is read as a
    /// byte array.
    /// </summary>
    public static List<byte[]> GetPositioningRecords(this DbContext context, string clausel) {

        return ((IObjectContextAdapter)context).ObjectContext.ExecuteStoreQuery<byte[]>(clausel).ToList();
    }
}

    /// <summary>
    /// The property names equal the column names the procedure selects, which lets SqlQuery map
    /// them.
    /// </summary>
    public class ColumnDefinition
    {
        public string COLUMN_NAME { get; set; }

        public string DATA_TYPE { get; set; }
    }
}
