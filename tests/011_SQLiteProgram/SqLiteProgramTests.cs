using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Daltetec.Lohn.Tests.SqLiteProgram
{
    /// <summary>
    /// Runs the 011 console program (mono, stdin from nothing) from a copy of its build folder.
    /// </summary>
    public sealed class SqLiteProgramTests : IDisposable
    {
        private const string ExplicitDb = @"C:\Lohn\W-Lohn\CSHARP\Tools\SqlLiteConsoleApp5\test.db";
        private readonly TestFolder _folder = new TestFolder();
        private readonly string _programDir;
        private readonly string _workDir;

        public SqLiteProgramTests()
        {
            var configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            var build = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..",
                "011_DALTETECOneClickDataAccess", "bin", configuration, "net48"));
            _programDir = Directory.CreateDirectory(Path.Combine(_folder.Path, "program")).FullName;
            _workDir = Directory.CreateDirectory(Path.Combine(_folder.Path, "work")).FullName;
            foreach (var file in Directory.GetFiles(build))
                if (!file.EndsWith(".db"))
                    File.Copy(file, Path.Combine(_programDir, Path.GetFileName(file)));
        }

        public void Dispose() => _folder.Dispose();

        private string Run()
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(_programDir, "DALTETEC.OneClick.DataAccess.exe") + "\"")
            {
                WorkingDirectory = _workDir,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000));
                Assert.True(process.ExitCode == 0, output + error.Result);
                return output;
            }
        }

        /// <summary>
        /// Opens the database by its name in its folder, as the program does (a name with
        /// backslashes is one file name here).
        /// </summary>
        private static object Scalar(string folder, string database, string sql)
        {
            var current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                using (var connection = new SQLiteConnection("data source=" + database))
                {
                    connection.Open();
                    using (var command = new SQLiteCommand(sql, connection))
                        return command.ExecuteScalar();
                }
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        private static int Seeded(string output) => Regex.Matches(output, "Completed\\.").Count;

        [Fact]
        public void ExplicitConnectionDemo_CreatesSchemaAndSeedsOneDailyEntry()
        {
            var output = Run();

            var demo = output.Substring(0, output.IndexOf("Starting Demo Application (File)"));
            Assert.Equal(1, Seeded(demo));
            Assert.Contains("ScheduleType: RepeatedDaily", demo);
            Assert.Contains("MinuteInterval: 2", demo);
            Assert.Equal(1L, Scalar(_workDir, ExplicitDb, "SELECT COUNT(*) FROM DailyRepeatedScheduleEntity"));
            Assert.Equal(2, Convert.ToInt32(Scalar(_workDir, ExplicitDb, "SELECT ScheduleType FROM ScheduleBaseEntity")));
        }

        [Fact]
        public void FileDemo_SeedsTheDatabaseOfItsConnectionString()
        {
            var output = Run();

            var demo = output.Substring(output.IndexOf("Starting Demo Application (File)"));
            Assert.Equal(1, Seeded(demo));
            Assert.Contains("IntervalType: Single", demo);
            Assert.Equal(1L, Scalar(_programDir, "DaltetecSqLite.db", "SELECT COUNT(*) FROM DailyRepeatedScheduleEntity"));
        }

        [Fact]
        public void SecondRun_SeedsNothing_ChangedModelRecreatesTheDatabase()
        {
            Run();
            var firstJob = Scalar(_workDir, ExplicitDb, "SELECT JobId FROM ScheduleBaseEntity");

            Assert.Equal(0, Seeded(Run()));
            Assert.Equal(firstJob, Scalar(_workDir, ExplicitDb, "SELECT JobId FROM ScheduleBaseEntity"));

            // a database made from another model: its stored hash differs
            Scalar(_workDir, ExplicitDb, "UPDATE CustomHistories SET Hash = 'older model'");
            Assert.Equal(1, Seeded(Run()));
            Assert.NotEqual(firstJob, Scalar(_workDir, ExplicitDb, "SELECT JobId FROM ScheduleBaseEntity"));
            Assert.Equal(1L, Scalar(_workDir, ExplicitDb, "SELECT COUNT(*) FROM ScheduleBaseEntity"));
        }
    }
}
