// Stand-in for the System.Data.SQLite.EF6.Migrations package (not served by any registry here):
// turns the migration operations that this project's migrations use into SQLite statements.
using System.Collections.Generic;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Linq;

namespace System.Data.SQLite.EF6.Migrations
{
    public class SQLiteMigrationSqlGenerator : MigrationSqlGenerator
    {
        /// <summary>
        /// SQLite takes foreign keys only with CREATE TABLE, so adding or dropping one later
        /// gives no statement; other operations are not supported.
        /// </summary>
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            foreach (var operation in migrationOperations)
            {
                string sql;
                switch (operation)
                {
                    case CreateTableOperation create:
                        var columns = create.Columns.Select(Column).ToList();
                        if (create.PrimaryKey != null)
                            columns.Add("PRIMARY KEY (" + string.Join(", ", create.PrimaryKey.Columns.Select(Quote)) + ")");
                        sql = $"CREATE TABLE {Quote(Name(create.Name))} ({string.Join(", ", columns)})";
                        break;
                    case AddColumnOperation add:
                        sql = $"ALTER TABLE {Quote(Name(add.Table))} ADD COLUMN {Column(add.Column)}";
                        break;
                    case DropColumnOperation drop:
                        sql = $"ALTER TABLE {Quote(Name(drop.Table))} DROP COLUMN {Quote(drop.Name)}";
                        break;
                    case DropTableOperation drop:
                        sql = $"DROP TABLE {Quote(Name(drop.Name))}";
                        break;
                    case CreateIndexOperation index:
                        sql = $"CREATE {(index.IsUnique ? "UNIQUE " : "")}INDEX {Quote(index.Name)} ON {Quote(Name(index.Table))} ({string.Join(", ", index.Columns.Select(Quote))})";
                        break;
                    case DropIndexOperation index:
                        sql = $"DROP INDEX {Quote(index.Name)}";
                        break;
                    case AddForeignKeyOperation _:
                    case DropForeignKeyOperation _:
                        continue;
                    default:
                        throw new NotSupportedException(operation.GetType().Name);
                }
                yield return new MigrationStatement { Sql = sql };
            }
        }

        private static string Name(string name) => name.StartsWith("dbo.") ? name.Substring(4) : name;

        private static string Quote(string name) => "\"" + name + "\"";

        private static string Column(ColumnModel column)
        {
            string type;
            switch (column.Type)
            {
                case PrimitiveTypeKind.Boolean:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Int32:
                case PrimitiveTypeKind.Int64:
                    type = "integer";
                    break;
                case PrimitiveTypeKind.Single:
                case PrimitiveTypeKind.Double:
                    type = "real";
                    break;
                case PrimitiveTypeKind.Decimal:
                    type = "numeric";
                    break;
                case PrimitiveTypeKind.Binary:
                    type = "blob";
                    break;
                case PrimitiveTypeKind.DateTime:
                case PrimitiveTypeKind.DateTimeOffset:
                    type = "datetime";
                    break;
                default:
                    type = column.MaxLength.HasValue && column.MaxLength.Value < int.MaxValue ? $"nvarchar({column.MaxLength})" : "nvarchar";
                    break;
            }
            return $"{Quote(column.Name)} {type}{(column.IsNullable == false ? " NOT NULL" : "")}";
        }
    }
}
