/*
 * Sets up an Entity Framework context over SQLite that turns on proxy creation and lazy loading in
 * every constructor. When the model is built, it applies ModelConfiguration to the builder and
 * then registers a SQLite.CodeFirst initializer that drops and rebuilds the database when the
 * model changes. The initializer records model history in CustomHistory rows and seeds no data.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SQLite;
using SQLite.CodeFirst;

namespace DALTETEC.OneClick.DataAccess.SqLite
{
    public class FootballDbContext : DbContext
    {
        /// <summary>
        /// Uses the connection string or name "DaltetecSqLiteContext" through the string
        /// constructor.
        /// </summary>
        public FootballDbContext() : this("DaltetecSqLiteContext") {
            Configure();
        }

        public FootballDbContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
            Configuration.ProxyCreationEnabled = true;
            Configuration.LazyLoadingEnabled = true;
        }
        public FootballDbContext(DbConnection connection, bool contextOwnsConnection) : base(connection, contextOwnsConnection)
        {
            Configuration.ProxyCreationEnabled = true;
            Configuration.LazyLoadingEnabled = true;
        }

        private void Configure()
        {
            Configuration.ProxyCreationEnabled = true;
            Configuration.LazyLoadingEnabled = true;
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {

            // Runs before the initializer is created, because the initializer captures this
            // builder and builds its schema from it.
            ModelConfiguration.Configure(modelBuilder);

            var sqliteConnectionInitializer = new FootballDbInitializer(modelBuilder);

            Database.SetInitializer(sqliteConnectionInitializer);
        }
    }



    public class FootballDbInitializer : SqliteDropCreateDatabaseWhenModelChanges<FootballDbContext>
    {
        public FootballDbInitializer(DbModelBuilder modelBuilder)
                    : base(modelBuilder, typeof(CustomHistory))
        {
        }
        /// <summary>
        /// Left empty, so a rebuilt database starts with no rows.
        /// </summary>
        protected override void Seed(FootballDbContext context)
        {
        }

    }

    /// <summary>
    /// Row type for the history table that the SQLite.CodeFirst base initializer uses to detect
    /// model changes.
    /// </summary>
    public class CustomHistory : SQLite.CodeFirst.IHistory
    {
        public int Id { get; set; }
        public string Hash { get; set; }
        public string Context { get; set; }
        public DateTime CreateDate { get; set; }
    }



}
