/*
 * An Entity Framework context that exposes six table sets. Both constructors run
 * CreateStoredProcedures, so the GetColumnDefinitions procedure exists before any query. The
 * parameterless constructor uses the connection string named DALTETECLohnDaten. The other passes
 * its argument on to DbContext.
 */
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace DALTETEC.OneClick.DataAccess.Sql
{
    public class DALTETECLohnDaten : DbContext
    {
        public DALTETECLohnDaten()
            : base("name=DALTETECLohnDaten")
        {
            // Running this on every construction depends on the IF NOT EXISTS guard in
            // CreateStoredProcedures, so building a second context does not fail on an existing
            // procedure.
            this.CreateStoredProcedures();
        }

        public virtual DbSet<LOBA_00000> Banken
        {
            get;
            set;
        }
        public virtual DbSet<LOFI_00000> Firmen
        {
            get;
            set;
        }
        
        public virtual DbSet<LORF_00000> LorfRecords
        {
            get;
            set;
        }
        public virtual DbSet<LOCF_00000> LocfRecords
        {
            get;
            set;
        }
        public virtual DbSet<LOXY_00000> LoxyRecords
        {
            get;
            set;
        }
        public virtual DbSet<LOOB_00000> LoobRecords
        {
            get;
            set;
        }

        public DALTETECLohnDaten(string connectionString)
            :base(connectionString)
        {
          this.CreateStoredProcedures();
        }
    }
}
