/*
 * Runs two console demos that each open an Entity Framework context over SQLite, seed one
 * daily-repeated schedule when no schedule rows exist yet, and print every schedule. They differ
 * only in how the context gets its connection. The first opens a SQLiteConnection itself and hands
 * it to the context. The second passes only the string "DaltetecSqLiteContext" to the context
 * constructor. Both demos share CreateAndSeedDatabase and DisplaySeededData, which run in that
 * order so the listing sees the seeded row. Main then waits for Enter before the process ends.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using DALTETEC.OneClick.DataAccess.SqLite;
using DALTETEC.OneClick.DataAccess.SqLite.Entity;

namespace DALTETEC.OneClick.DataAccess
{
    class Program
    {
        static void Main()
        {
            StartDemoUseInMemory();
            StartDemoUseFile();

            PressEnterToExit();
        }

        private static void StartDemoUseInMemory()
        {
            Console.WriteLine(@"Starting Demo Application (In Memory)");
            Console.WriteLine(string.Empty);
            const string datasource = @"data source=C:\Lohn\W-Lohn\CSHARP\Tools\SqlLiteConsoleApp5\test.db";
            using (var connection = new SQLiteConnection(datasource))
            {
                // The connection is opened here, before the context is built on it.
                connection.Open();
                // The context is disposed before the connection, because its using block sits
                // inside the connection's using block.
                using (var context = new FootballDbContext(connection, false))
                {
                    CreateAndSeedDatabase(context);
                    DisplaySeededData(context);
                }
            }
        }

        private static void StartDemoUseFile()
        {
            Console.WriteLine(@"Starting Demo Application (File)");
            Console.WriteLine(string.Empty);

            using (var context = new FootballDbContext("DaltetecSqLiteContext"))
            {
                CreateAndSeedDatabase(context);
                DisplaySeededData(context);
            }
        }

        private static void CreateAndSeedDatabase(System.Data.Entity.DbContext context)
        {
            Console.WriteLine(@"Create and seed the database.");

            // Seeding is skipped when any ScheduleBaseEntity row exists, so a second run against
            // the same database adds no second row. In that case "Completed." is not printed.
            if (context.Set<ScheduleBaseEntity>().Count() != 0) return;

            // JobId gets a fresh GUID string. TimeOfDay gets the current date in the current
            // culture's long date pattern ("D"), stored as text.
            context.Set<DailyRepeatedScheduleEntity>().Add(
                new DailyRepeatedScheduleEntity
                {
                    IntervalType = IntervalType.Single,
                    MinuteInterval = 2,
                    JobId =  Guid.NewGuid().ToString(),
                    TimeOfDay = DateTime.Now.ToString("D")
                });

            // Nothing reaches the database until SaveChanges runs, so an exception before this
            // line leaves the tables unchanged.
            context.SaveChanges();

            Console.WriteLine(@"Completed.");
            Console.WriteLine();
        }

        private static void DisplaySeededData(System.Data.Entity.DbContext context)
        {
            Console.WriteLine(@"Display seeded data.");

            // Every schedule row is printed. For those whose ScheduleType is RepeatedDaily, the
            // inner loop lists every DailyRepeatedScheduleEntity in the set, not only the one with
            // the outer job's id. With two such jobs, each prints both daily schedules.
            foreach (ScheduleBaseEntity job in context.Set<ScheduleBaseEntity>())
            {
                Console.WriteLine("\t" + @" BaseJobInfos:");
                Console.WriteLine("\t" + @" Id: {0}", job.JobId);
                Console.WriteLine("\t" + @" Name: {0}", job.JobType);
                Console.WriteLine("\t" + @" ScheduleType: {0}", job.ScheduleType);
                Console.WriteLine();

                if (job.ScheduleType == ScheduleTypes.RepeatedDaily)
                {
                    foreach (DailyRepeatedScheduleEntity sched in context.Set<DailyRepeatedScheduleEntity>())
                    {
                        Console.WriteLine("\t\t" + @" JobId:" + sched.JobId);
                        Console.WriteLine("\t\t" + @" IntervalType: {0}", sched.IntervalType);
                        Console.WriteLine("\t\t" + @" MinuteInterval: {0}", sched.MinuteInterval);
                        Console.WriteLine("\t\t" + @" OnlyBetweenStart: {0}", sched.OnlyBetweenStart);
                        Console.WriteLine("\t\t" + @" OnlyBetweenEnd: {0}", sched.OnlyBetweenEnd);
                        Console.WriteLine("\t\t" + @" TimeOfDay: {0}", sched.TimeOfDay);
                    }
                }
            }
        }

        private static void PressEnterToExit()
        {
            Console.WriteLine();
            Console.WriteLine(@"Press 'Enter' to exit.");
            // Blocks until a line is entered, so the console window stays open after both demos.
            Console.ReadLine();
        }
    }
}
