/*
 * Configures Entity Framework 6 migrations for FootballDbContext, with automatic migrations on,
 * SqLite\Migrations as the folder and the SQLite migration SQL generator; Seed adds no data.
 */
namespace DALTETEC.OneClick.DataAccess.SqLite.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.SQLite.EF6.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<FootballDbContext>
    {
        public Configuration()
        {
            MigrationsDirectory = @"SqLite\Migrations";
            AutomaticMigrationsEnabled = true;

            SetSqlGenerator("System.Data.SQLite", new SQLiteMigrationSqlGenerator());
            // Registering the generator under both provider names gives SQLite SQL whichever of
            // the two names the connection uses.
            SetSqlGenerator("System.Data.SQLite.EF6", new SQLiteMigrationSqlGenerator()); // ! Essential
        }

        protected override void Seed(FootballDbContext context)
        {
        }
    }
}
