// Stand-in for the SQLite.CodeFirst package (not served by any registry here): the database
// initializer that creates the model's tables in SQLite and keeps the model hash in a history
// table, dropping and recreating the tables when the model changes.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SQLite.CodeFirst
{
    /// <summary>
    /// The row of the history table: the hash of the model the tables were made from.
    /// </summary>
    public interface IHistory
    {
        int Id { get; set; }
        string Hash { get; set; }
        string Context { get; set; }
        DateTime CreateDate { get; set; }
    }

    /// <summary>
    /// Creates the tables of the model when the database has none, and drops and recreates them
    /// when the stored model hash differs from the current one; Seed runs after each creation.
    /// The history type is added to the model; its table keeps the hash.
    /// </summary>
    public class SqliteDropCreateDatabaseWhenModelChanges<TContext> : IDatabaseInitializer<TContext> where TContext : DbContext
    {
        private readonly DbModelBuilder _modelBuilder;
        private readonly Type _historyType;

        public SqliteDropCreateDatabaseWhenModelChanges(DbModelBuilder modelBuilder, Type historyEntityType)
        {
            _modelBuilder = modelBuilder;
            _historyType = historyEntityType;
            modelBuilder.RegisterEntityType(historyEntityType);
        }

        public void InitializeDatabase(TContext context)
        {
            var connection = context.Database.Connection;
            var wasClosed = connection.State != ConnectionState.Open;
            if (wasClosed)
                connection.Open();
            try
            {
                var model = _modelBuilder.Build(connection);
                var createSql = CreateTablesSql(model);
                var hash = Hash(createSql);
                var contextName = typeof(TContext).FullName;
                var historyTable = model.StoreModel.Container.EntitySets.Single(s => s.ElementType.Name == _historyType.Name).Table;
                if (hash == StoredHash(connection, historyTable, contextName))
                    return;

                using (var transaction = connection.BeginTransaction())
                {
                    foreach (var table in TableNames(connection, transaction))
                        Execute(connection, transaction, $"DROP TABLE IF EXISTS \"{table}\"");
                    Execute(connection, transaction, createSql);
                    Execute(connection, transaction, $"INSERT INTO \"{historyTable}\" (\"Hash\", \"Context\", \"CreateDate\") VALUES (@hash, @context, @date)",
                        ("@hash", hash), ("@context", contextName), ("@date", DateTime.Now));
                    transaction.Commit();
                }
            }
            finally
            {
                if (wasClosed)
                    connection.Close();
            }
            Seed(context);
            context.SaveChanges();
        }

        protected virtual void Seed(TContext context)
        {
        }

        /// <summary>
        /// One CREATE TABLE per entity set of the store model, with its columns, primary key and
        /// foreign keys.
        /// </summary>
        private static string CreateTablesSql(DbModel model)
        {
            var sql = new StringBuilder();
            var container = model.StoreModel.Container;
            foreach (var set in container.EntitySets.OrderBy(s => s.Table))
            {
                var type = set.ElementType;
                var keys = type.KeyProperties.Select(k => k.Name).ToList();
                var columns = type.Properties.Select(p =>
                {
                    if (keys.Count == 1 && keys[0] == p.Name && p.IsStoreGeneratedIdentity)
                        return $"\"{p.Name}\" INTEGER PRIMARY KEY AUTOINCREMENT";
                    return $"\"{p.Name}\" {p.TypeName}{(p.Nullable ? "" : " NOT NULL")}";
                }).ToList();
                if (!type.Properties.Any(p => keys.Count == 1 && keys[0] == p.Name && p.IsStoreGeneratedIdentity))
                    columns.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(k => $"\"{k}\"")) + ")");
                foreach (var association in container.AssociationSets.Where(a => a.ElementType.Constraint != null && a.ElementType.Constraint.ToRole.GetEntityType() == type))
                {
                    var constraint = association.ElementType.Constraint;
                    var principal = container.EntitySets.Single(s => s.ElementType == constraint.FromRole.GetEntityType());
                    columns.Add($"FOREIGN KEY ({string.Join(", ", constraint.ToProperties.Select(p => $"\"{p.Name}\""))}) REFERENCES \"{principal.Table}\" ({string.Join(", ", constraint.FromProperties.Select(p => $"\"{p.Name}\""))})");
                }
                sql.AppendLine($"CREATE TABLE \"{set.Table}\" ({string.Join(", ", columns)});");
            }
            return sql.ToString();
        }

        private static string Hash(string text)
        {
            using (var sha = SHA512.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        private static string StoredHash(DbConnection connection, string historyTable, string contextName)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name";
                AddParameter(command, "@name", historyTable);
                if (Convert.ToInt32(command.ExecuteScalar()) == 0)
                    return null;
            }
            using (var command = connection.CreateCommand())
            {
                command.CommandText = $"SELECT \"Hash\" FROM \"{historyTable}\" WHERE \"Context\" = @context ORDER BY \"Id\" DESC LIMIT 1";
                AddParameter(command, "@context", contextName);
                return command.ExecuteScalar() as string;
            }
        }

        private static string[] TableNames(DbConnection connection, DbTransaction transaction)
        {
            using (var command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'";
                using (var reader = command.ExecuteReader())
                {
                    var names = new System.Collections.Generic.List<string>();
                    while (reader.Read())
                        names.Add(reader.GetString(0));
                    return names.ToArray();
                }
            }
        }

        private static void Execute(DbConnection connection, DbTransaction transaction, string sql, params (string Name, object Value)[] parameters)
        {
            using (var command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = sql;
                foreach (var parameter in parameters)
                    AddParameter(command, parameter.Name, parameter.Value);
                command.ExecuteNonQuery();
            }
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
