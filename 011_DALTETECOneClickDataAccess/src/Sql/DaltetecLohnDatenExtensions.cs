/*
 * Extension methods that run raw SQL Server statements through a context. They create a helper
 * stored procedure, derive a table name from generated SQL, and read whole tables or only their
 * BIN_FELD column into lists. They also list and probe tables in sys.Tables, read column
 * definitions through the procedure, and run arbitrary commands. Most methods reach the
 * ObjectContext through IObjectContextAdapter and call ExecuteStoreQuery, which maps result
 * columns to properties by name. Table names are concatenated into the SQL text, while the params
 * arrays are handed on as query parameters. GetColumnDefinitionsByTableName needs the procedure
 * that CreateStoredProcedures creates.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace DALTETEC.OneClick.DataAccess.Sql
{

    public static class ContextExtensions
    {
        /// <summary>
        /// Unwraps the underlying ObjectContext and delegates to the ObjectContext overload below.
        /// </summary>
        public static string GetTableName<T>(this DbContext context) where T : class
        {
            ObjectContext objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context)
                .ObjectContext;

            return objectContext.GetTableName<T>();
        }

        public static bool CreateStoredProcedures(this DbContext context)
        {
            // The CREATE PROCEDURE runs inside exec because SQL Server requires it to be the first
            // statement of its batch, and it could not otherwise sit behind the IF NOT EXISTS
            // test.
            var storedProcedureDDLString =
                "IF NOT EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND OBJECT_ID = OBJECT_ID('dbo.GetColumnDefinitions')) ";
            storedProcedureDDLString += " exec('CREATE PROCEDURE dbo.GetColumnDefinitions @TableName nvarchar(30) AS BEGIN select COLUMN_NAME, DATA_TYPE from Information_schema.columns  where TABLE_NAME = @TableName; END')";

            var saved = context.Database.ExecuteSqlCommand(storedProcedureDDLString);

            // Returns true only for a positive row count reported by the batch; the context
            // constructors ignore the result.
            return saved > 0;

        }

        public static string GetTableName<T>(this ObjectContext context) where T : class
        {
            // ToTraceString yields the SELECT that Entity Framework would run, such as "... FROM
            // [dbo].[Items] AS [Extent1]". The regex captures the text between FROM and the
            // following AS, here "[dbo].[Items]", with the schema and brackets. Without such a
            // match the group is empty and an empty string is returned.
            string sql = context.CreateObjectSet<T>().ToTraceString();
            Regex regex = new Regex(@"FROM (?<table>.*) AS");
            Match match = regex.Match(sql);

            string table = match.Groups["table"].Value;
            return table;
        }

        /// <summary>
        /// Gets the alle betriebsstätten.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public static List<Lobes> GetAlleBetriebsStaete(this DbContext context,string tableName, params object[] parameters)
        {
            // The columns of "select * from" are mapped onto Lobes by name. The list is filled
            // with ToList so the rows are read before the method returns.
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;
            
            return objectContext.ExecuteStoreQuery<Lobes>("select * from " + tableName, parameters).ToList();
           
        }


        public static List<LOLAs> GetAlleLohnArten(this DbContext context, string tableName, params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            return objectContext.ExecuteStoreQuery<LOLAs>("select * from " + tableName, parameters).ToList();
        }

        public static List<Loofs> GetAlleLoofRecords(this DbContext context, string tableName, params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            return objectContext.ExecuteStoreQuery<Loofs>("select * from " + tableName, parameters).ToList();
        }

        public static List<Lovls> GetAlleVertrags(this DbContext context, string tableName, params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            return objectContext.ExecuteStoreQuery<Lovls>("select * from " + tableName, parameters).ToList();
        }

        public static List<Lopes> GetAllePersonals(this DbContext context, string tableName, params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            return objectContext.ExecuteStoreQuery<Lopes>("select * from " + tableName, parameters).ToList();
        }


        /// <summary>
        /// Only BIN_FELD is selected, and each row's single column becomes one byte[] element of
        /// the list.
        /// </summary>
        public static List<byte[]> GetAllRecordsByCompanyNr(this DbContext context, string tableName,  params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

          return objectContext.ExecuteStoreQuery<byte[]>("select BIN_FELD from " + tableName , parameters).ToList();
        }


        public static List<byte[]> GetRecordsByCompanyNr(this DbContext context, string tableName, string whereClausel, params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            // whereClausel is appended right after the table name with no separator, so it must
            // start with whitespace and include the WHERE keyword.
            return objectContext.ExecuteStoreQuery<byte[]>("select BIN_FELD from " + tableName +  whereClausel , parameters).ToList();  //Z.b. ab Monatsjahr LORF_00001.RF_AMON > 125011

        }

        //Prüfen ob eine LORF_0000x oder LOFI_xxxxxx etc existiert
        public static bool CheckIfTableExists(this DbContext context, string tableName, params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            // LIKE with a trailing % matches every table whose name starts with tableName, and any
            // "_" in the name matches any single character. Single quotes are doubled so the name
            // stays inside the literal. A null name becomes empty, which matches every table, so
            // the result is then true whenever any table exists.
            return objectContext.ExecuteStoreQuery<object>("select name FROM sys.Tables where name like '"+ (tableName ?? string.Empty).Replace("'", "''") +"%'", parameters).Any();
        }

        public static IEnumerable<string> GetAllTableNames(this DbContext context, params object[] parameters)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            // Returns every table name from sys.Tables. The query text has no placeholders for the
            // parameters passed along.
            return objectContext.ExecuteStoreQuery<string>("select t.name FROM sys.Tables t", parameters).ToList(); 
        }
       
               
        public static IEnumerable<ColumnDefinition> GetColumnDefinitionsByTableName(this DbContext context, string tableName,
            params object[] parameters)
        {

            // Calls the procedure that CreateStoredProcedures created, and maps COLUMN_NAME and
            // DATA_TYPE by name. Its @TableName parameter is nvarchar(30), so longer names are cut
            // to 30 characters before the lookup.
            var colList = context.Database.SqlQuery<ColumnDefinition>("GetColumnDefinitions @TableName", new SqlParameter("TableName", tableName)).ToList();

            return colList;
        }

        public static int UpdateRecord(this DbContext context, string command, params object[] parameters)
        {
            // The values in parameters fill placeholders in command, and the number of affected
            // rows is returned.
            var affectedRows = context.Database.ExecuteSqlCommand(command, parameters);
            return affectedRows;
        }

        public static List<byte[]> GetPositioningRecords(this DbContext context, string clausel)
        {
            var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;

            // clausel is the complete SQL text, run without parameters; the first column of each
            // row becomes one byte[] element.
            return objectContext.ExecuteStoreQuery<byte[]>(clausel).ToList();
        }

    }

    /// <summary>
    /// Result shape for GetColumnDefinitions. The property names equal the columns the procedure
    /// selects, so raw-SQL mapping finds them.
    /// </summary>
    public class ColumnDefinition
    {
        public string COLUMN_NAME { get; set; }
        public string DATA_TYPE { get; set; }
    }


}
