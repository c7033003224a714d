using System;
using System.Diagnostics;
using System.IO;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Provides helper methods to manage access to temporary files.
    /// </summary>
    public static class TemporaryFile
    {
        /// <summary>
        /// Holds the per-process root once built; empty means not yet created, so the getter
        /// computes and creates it on first use.
        /// </summary>
        private static string _daltetecTempPathWithCurrentProcessId = "";
        private const string DaltetecTemp = "DALTETEC_TEMP";

        /// <summary>
        /// Returns the temporary root directory of the current process.
        /// </summary>
        /// <returns>The temporary root directory of the current process.</returns>
        /// <remarks>Temporary directory located under %temp%\DALTETEC_TEMP\&lt;processid&gt;</remarks>
        public static string DaltetecTempRootDir
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_daltetecTempPathWithCurrentProcessId))
                {
                    return _daltetecTempPathWithCurrentProcessId;
                }

                // get current app pid in hex format
                var currentProcessId = Process.GetCurrentProcess().Id.ToString("X");

                // Path to DALTETEC_TEMP folder
                var daltetecTempPath = Path.Combine(Path.GetTempPath(), DaltetecTemp);
                var di = new DirectoryInfo(daltetecTempPath);

                // Create the directory C:\Users\<benutzer>\AppData\Local\Temp\DALTETEC_TEMP
                if (di.Exists == false)
                {
                    // DirectoryInfo.Create does nothing if the folder already exists, so a race
                    // with another process is harmless.
                    di.Create();
                }

                // Create sub directory with the current application pid
                var daltetecTempPathWithCurrentProcessId = Path.Combine(daltetecTempPath, currentProcessId);
                di = new DirectoryInfo(daltetecTempPathWithCurrentProcessId);

                // Create the directory C:\Users\<benutzer>\AppData\Local\Temp\DALTETEC_TEMP\<currentProcessId>
                if (di.Exists == false)
                {
                    di.Create();
                }

                // Cached only after both folders exist, so a failed Create leaves the cache empty
                // and the next call retries.
                _daltetecTempPathWithCurrentProcessId = daltetecTempPathWithCurrentProcessId;
                return _daltetecTempPathWithCurrentProcessId;
            }
        }

        /// <summary>
        /// Returns a random temporary directory.
        /// </summary>
        /// <returns>A random temporary directory.</returns>
        /// <remarks>Temporary directory located under %temp%\DALTETEC_TEMP\&lt;processid&gt;\&lt;random_folder_guid&gt;</remarks>
        public static string GetNewTempDir
        {
            get
            {
                // random folder guid
                var newTempDirPath = Path.Combine(DaltetecTempRootDir, Guid.NewGuid().ToString());
                // A fresh GUID per call gives each caller its own folder under the process root.
                var di = new DirectoryInfo(newTempDirPath);

                // Create the directory C:\Users\<benutzer>\AppData\Local\Temp\DALTETEC_TEMP\<currentProcessId>\<randomguid>
                if (di.Exists == false)
                {
                    di.Create();
                }

                return newTempDirPath;
            }
        }

        /// <summary>
        /// Creates a DALTETEC temporary filename based on the the original filename.
        /// </summary>
        /// <param name="filename">Original/virtual filename</param>
        /// <returns>Absolute filepath to be used for temp file.</returns>
        public static string CreateDaltetecTempFileName(string filename)
        {
            if (String.IsNullOrWhiteSpace(filename))
            {
                // Null, empty or whitespace names are rejected before any path is built.
                throw new FormatException(nameof(filename));
            }

            // Only the file name part is kept, so any directory in the argument is dropped and
            // every call lands directly in the process root; equal names map to the same path.
            return Path.Combine(DaltetecTempRootDir, Path.GetFileName(filename));
        }
    }
}
