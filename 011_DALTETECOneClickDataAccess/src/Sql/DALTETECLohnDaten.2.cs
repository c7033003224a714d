using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    /// <summary>
    /// EF context over the payroll tables; every instance runs the stored-procedure setup against
    /// the database when it is created.
    /// </summary>
    public class DALTETECLohnDaten : DbContext
    {
        // Ihr Kontext wurde für die Verwendung einer Anwendungskonfigurationsdatei (App.config oder Web.config) mit dem Verbindungsnamen 'DALTETECLohnDaten' konfiguriert.
        // 
        // Wenn Sie stattdessen eine andere Datenbank und/oder einen anderen Anbieter wollen, ändern Sie die Verbindungszeichenfolge 'DALTETECLohnDaten' in Ihrer Anwendungskonfigurationsdatei.
        public DALTETECLohnDaten()
            : base("name=DALTETECLohnDaten")
        {
            // This runs on every construction, so the database must be reachable and writable when
            // the context is created.
            this.CreateStoredProcedures();
        }

        /// <summary>
        /// Each entity type maps to the table its DbSet is configured for; these are the sets the
        /// context can query.
        /// </summary>
        public virtual DbSet<LOBA_00000> Banken { get; set; }
        public virtual DbSet<LOFI_00000> Firmen { get; set; }

        public virtual DbSet<LORF_00000> LorfRecords { get; set; }

        public virtual DbSet<LOCF_00000> LocfRecords { get; set; }
        
        public virtual DbSet<LOXY_00000> LoxyRecords { get; set; }

        public virtual DbSet<LOOB_00000> LoobRecords { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DALTETECLohnDaten"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public DALTETECLohnDaten(string connectionString)
            : base(connectionString)
        {
            // The same setup as the default constructor, so both ways of creating the context give
            // the same database state.
            this.CreateStoredProcedures();
        }
    }
}
