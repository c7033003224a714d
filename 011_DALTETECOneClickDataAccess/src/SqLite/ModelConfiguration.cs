using System.Data.Entity;
using DALTETEC.OneClick.DataAccess.SqLite.Entity;

namespace DALTETEC.OneClick.DataAccess.SqLite
{
    /// <summary>
    /// The scheduler entities with the tables of Migrations/Initial.cs; the weekly days list has no
    /// column.
    /// </summary>
    public static class ModelConfiguration
    {
        public static void Configure(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ScheduleBaseEntity>();
            modelBuilder.Entity<DailyRepeatedScheduleEntity>();
            modelBuilder.Entity<MonthlyRepeatedScheduleEntity>();
            modelBuilder.Entity<OneTimeScheduleEntity>();
            modelBuilder.Entity<SimpleRepeatedScheduleEntity>();
            modelBuilder.Entity<WeeklyRepeatedScheduleEntity>().Ignore(e => e.Days);
            modelBuilder.Entity<ScheduleJobEntityExt>();
            modelBuilder.Entity<ScheduleJobEntityC>();
            modelBuilder.Entity<CustomHistory>();
        }
    }
}
