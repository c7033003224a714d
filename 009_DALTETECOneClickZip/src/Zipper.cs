using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.Zip;

/// <summary>
/// Not safe for concurrent use: counters and the file list are instance state shared between calls.
/// </summary>
public sealed class Zipper : IZipper
{
  private const int      DefaultCompressionLevel = 3;
  private readonly string _password;

  /// <summary>
  /// Every constructor clamps the level to 1 to 9, falling back to 3.
  /// </summary>
  private readonly int _compressionLevel = DefaultCompressionLevel;

  private Encoding _uniCode;

  private readonly List<DirPathContext> alleDirPathContexts;

  private          int    _completeCount;
  private          int    _count;
  private          int    _lastPercentage;

  private static           object _lockObject = new object();

  public Zipper()
  {
    alleDirPathContexts = new List<DirPathContext>();
    _compressionLevel   = DefaultCompressionLevel;
    _password           = string.Empty;
    _uniCode            = Encoding.Unicode;
    _count              = 0;
    _completeCount      = 0;
    _lastPercentage     = 0;
  }

  public Zipper(int compressionLevel)
  {
    if (compressionLevel is < 1 or > 9)
      compressionLevel = DefaultCompressionLevel;

    alleDirPathContexts = new List<DirPathContext>();
    _compressionLevel   = compressionLevel;
    _password           = string.Empty;
    _uniCode            = Encoding.Unicode;
    _count              = 0;
    _completeCount      = 0;
    _lastPercentage     = 0;
  }


  public Zipper(string password)
  {
    alleDirPathContexts = new List<DirPathContext>();
    _compressionLevel   = DefaultCompressionLevel;
    _uniCode            = Encoding.Unicode;
    _password           = password;
    _count              = 0;
    _completeCount      = 0;
    _lastPercentage     = 0;
  }

  public Zipper(string password, int compressionLevel)
  {
    if (compressionLevel is < 1 or > 9)
      compressionLevel = DefaultCompressionLevel;

    alleDirPathContexts = new List<DirPathContext>();
    _compressionLevel   = compressionLevel;
    _uniCode            = Encoding.Unicode;
    _password           = password;
    _count              = 0;
    _completeCount      = 0;
    _lastPercentage     = 0;
  }

  public bool CutOriginalRootDirectoryDuringUnzip { get; set; }

  public event ProgressChangedEventHandler ProgressChanged;
  public event CountStateChangedEventHandler CountStateChanged;

  /// <summary>
  /// Scans the source directory first so the total count is known before any progress percentage is
  /// computed.
  /// </summary>
  public void Zip(string sourcePath, string destPath)
  {
    _lastPercentage = 0;
    if (File.Exists(destPath))
      File.Delete(destPath);
    RaiseCountChanged(false);
    // A source path that does not exist produces an archive with no entries.
    GetAllFiles(new[]
                {
                  sourcePath
                });
    RaiseCountChanged(true, _completeCount);
    CreateZipBySharpZipLib(destPath);
  }

  /// <summary>
  /// Each file becomes its own context keyed by its directory, so entries keep only their file name
  /// (plus the leading separator).
  /// </summary>
  public void Zip(string[] filesToZip, string destPath)
  {
    if (filesToZip == null)
      return;

    if (File.Exists(destPath))
      File.Delete(destPath);

    RaiseCountChanged(false);
    // Resets the total and clears the list of contexts, so reusing an instance does not carry over
    // earlier files.
    alleDirPathContexts.Clear();
    _completeCount = filesToZip.Length;

    RaiseCountChanged(true, _completeCount);

    foreach (string file in filesToZip)
    {
      var dirPathContext = new DirPathContext()
                           {
                             Dir = Path.GetDirectoryName(file)
                           };

      dirPathContext.Files.Add(file);
      alleDirPathContexts.Add(dirPathContext);
    }

    CreateZipBySharpZipLib(destPath);
  }

  /// <summary>
  /// Key supplies the directory used for trimming, Value the file actually read; the entry name is
  /// Value minus the length of Key's directory.
  /// </summary>
  public void Zip(Dictionary<string, string> filesToZip, string destPath)
  {
    if (filesToZip == null)
      return;

    if (File.Exists(destPath))
      File.Delete(destPath);

    RaiseCountChanged(false);
    // Like the array overload, this resets the total count and the list of contexts.
    alleDirPathContexts.Clear();
    _completeCount = filesToZip.Count;

    RaiseCountChanged(true, _completeCount);

    foreach (var file in filesToZip)
    {
      var dirPathContext = new DirPathContext()
                           {
                             Dir = Path.GetDirectoryName(file.Key)
                           };

      dirPathContext.Files.Add(file.Value);
      alleDirPathContexts.Add(dirPathContext);
    }

    CreateZipBySharpZipLib(destPath);
  }


  public void Unzip(string sourceFile, string destinationPath)
  {
    if (!File.Exists(sourceFile))
      throw new ArgumentException("File " + sourceFile + " not found");

    ExtractZipFile(sourceFile, destinationPath);
  }

  private void RaiseProgressChanged(string nextFile)
  {
    ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(_completeCount, _count, nextFile));
  }

  private void RaiseCountChanged(bool isFinished, int result = 0)
  {
    CountStateChanged?.Invoke(this, isFinished, result);
  }

  private void GetAllFiles(IEnumerable<string> dirs)
  {
    alleDirPathContexts.Clear();
    _completeCount = 0;

    // Directories that do not exist are skipped silently.
    dirs.Where(Directory.Exists).ToList().ForEach(dir =>
                                                  {
                                                    var dirPathContext = new DirPathContext()
                                                                         {
                                                                           Dir = dir
                                                                         };

                                                    var files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
                                                    _completeCount += files.Length;
                                                    dirPathContext.Files.AddRange(files);
                                                    alleDirPathContexts.Add(dirPathContext);
                                                  });
  }

  /// <summary>
  /// Erstellt aus Quellpfad auf dem Dateisystem ein ZipFile. Es wird die SharpZipLibrary verwendet, Im Gegensatz zu CreateZipWithFileStreams ist es hierdurch möglich
  /// das komplette Verzeichnis mit ZipFile zu sichern.
  /// </summary>
  private void CreateZipBySharpZipLib(string destPath, bool optimaizeTheEntryName = true)
  {
    // Progress starts anew for each archive, also when an instance is reused.
    _count          = 0;
    _lastPercentage = 0;

    try
    {
      using (var destFileStream = File.Create(destPath))
      {
        using (var zipStream = new ZipOutputStream(destFileStream))
        {
          zipStream.SetLevel(_compressionLevel);
          zipStream.Password = _password;

          _uniCode = Encoding.Unicode;

          foreach (var dirPathContext in alleDirPathContexts)
          {
            foreach (var filename in dirPathContext.Files)
            {
              // The entry name is the path relative to its context directory, e.g. Dir "C:\a" and
              // file "C:\a\b\c.txt" give "\b\c.txt"; CleanName then makes it "b/c.txt".
              string n = optimaizeTheEntryName ? filename.Substring(dirPathContext.Dir.Length) : dirPathContext.Dir;
              CompressFolder(filename, zipStream, _uniCode.GetString(_uniCode.GetBytes(n)));
            }
          }

          // Has no further effect: ZipOutputStream owns its base stream by default, and the outer
          // using block disposes it as well.
          zipStream.IsStreamOwner = true;
        }
      }
    }
    catch (Exception e)
    {
      Log4NetLogger.GetLog4NetLogger(LogFileTypes.App).Error(e);
      throw;
    }
  }

  /// <summary>
  /// Erstellt ein ZipFile mit der Datei aus filename und dem entryNme als Eintrag/>.
  /// </summary>
  /// <param name="filename">zu packende Datei</param>
  /// <param name="zipStream">zip-Stream</param>
  /// <param name="entryname">Name als Eintrag</param>
  private void CompressFolder(string filename, ZipOutputStream zipStream, string entryname)
  {
    var fi = new FileInfo(filename);

    var newEntry = ZipEntry.CleanName(entryname);

    var entry = new ZipEntry(newEntry)
                {
                  DateTime      = fi.LastWriteTime,
                  Size          = fi.Length,
                  IsUnicodeText = true
                };

    if (!string.IsNullOrEmpty(zipStream.Password))
      entry.AESKeySize = 128;

    zipStream.PutNextEntry(entry);
    byte[] transferBuffer = new byte[4096];

    using (var stream = File.OpenRead(filename))
    {
      // Empty files still get an entry, but the copy is skipped.
      if (stream.Length > 0)
        StreamUtils.Copy(stream, zipStream, transferBuffer);
    }

    zipStream.CloseEntry();

    // Post-increment passes the index before this file, so the first file reports 0.
    FireProgressEvent(_count++, filename);
  }

  /// <summary>
  /// Fires the progress event
  /// </summary>
  private void FireProgressEvent(int currentIndex, string fileName, bool fireAnyWay = false)
  {
    // Progress in tenths of a percent: file 5 of 20 gives 250. The event fires only when that
    // value rises, so small archives fire for every file. A total of zero throws
    // DivideByZeroException.
    int percentage = currentIndex * 1000 / _completeCount;

    if (_lastPercentage >= percentage && !fireAnyWay)
      return;

    ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(_completeCount, currentIndex, fileName));
    _lastPercentage = percentage;
  }

  private void ExtractZipFile(string archiveFilenameIn, string outFolder)
  {
    ZipFile zf = null;

    try
    {
      zf = new ZipFile(File.OpenRead(archiveFilenameIn));

      if (!string.IsNullOrEmpty(_password))
      {
        zf.Password = _password;
      }

      // Count includes directory entries, which are skipped, so the reported total can exceed the
      // number of files written.
      _completeCount = (int)zf.Count;

      foreach (ZipEntry zipEntry in zf)
      {
        // Nur Files extraieren. Ordner haben nämlich keine content!!!!
        if (zipEntry.IsFile)
        {
          string entryFileName = _uniCode.GetString(_uniCode.GetBytes(zipEntry.Name));

          // cut original root directory
          if (CutOriginalRootDirectoryDuringUnzip)
            entryFileName = CutOriginalRootDirectory(entryFileName);

          byte[] buffer = new byte[4096]; // 4K is optimum

          Stream zipStream = null;

          string fullZipToPath = "";
          // Manipulate the output filename here as desired.
          fullZipToPath = Path.Combine(outFolder, entryFileName);

          // Entries whose resolved path falls outside outFolder, such as "../x", are dropped
          // without any progress event.
          if (!IsInsideFolder(outFolder, fullZipToPath))
            continue;

          try
          {
            string directoryName = Path.GetDirectoryName(fullZipToPath);

            if (!string.IsNullOrEmpty(directoryName))
              Directory.CreateDirectory(directoryName);

            // This statement raised ZipExceptions when being called
            // on zip entries for directories. Could not figure out why, but I
            // suspect it has something to do with the fact that an entry for a
            // directory is more like a placeholder:
            zipStream = zf.GetInputStream(zipEntry);
          }
          catch (Exception ex)
          {
            string newFileName = "";

            if (zipStream == null && zipEntry.IsFile)
            {
              using (File.Create(fullZipToPath))
              {
              }
            }
            else if (zipStream == null && zipEntry.IsDirectory)
              Directory.CreateDirectory(fullZipToPath);
            else
              newFileName = HandleErrorDuringUnzip(zipStream, outFolder, buffer);

            // Errors are reported through the progress event with fireAnyWay, bypassing the
            // percentage throttle.
            FireProgressEvent(_count++, "Fehler:OrginalFileName=" + entryFileName + ";NeuerFileName=" + newFileName + ";FehlerText=" + ex.Message, fireAnyWay: true);

            continue;
          }

          using (FileStream streamWriter = File.Create(fullZipToPath))
          {
            StreamUtils.Copy(zipStream, streamWriter, buffer);
          }

          FireProgressEvent(_count++, fullZipToPath);
        }
      }
    }
    finally
    {
      if (zf != null)
      {
        zf.IsStreamOwner = true; // Makes close also shut the underlying stream
        zf.Close();              // Ensure we release resources
      }
    }
  }

  /// <summary>
  /// Prüft, ob der angegebene Pfad innerhalb des Zielordners liegt.
  /// </summary>
  private static bool IsInsideFolder(string folder, string path)
  {
    // The trailing separator stops "C:\out2" from matching base "C:\out".
    string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);

    if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
      baseFull += Path.DirectorySeparatorChar;

    return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
  }

  /// <summary>
  /// Schneidet das oberste Verzeichnis aus dem Eintragsnamen heraus.
  /// </summary>
  /// <param name="entryFileName">Name des Eintrags im Archiv</param>
  private string CutOriginalRootDirectory(string entryFileName)
  {
    if (string.IsNullOrEmpty(entryFileName))
      return entryFileName;

    // ZIP entry names use '/', so only that separator is split on.
    string[] nameSplitted = entryFileName.Split('/');

    if (nameSplitted.Length <= 1)
      return entryFileName;

    // "root/a/b.txt" becomes "a/b.txt"; a single-segment name stays as it is.
    nameSplitted[0] = string.Empty;
    entryFileName   = string.Join("/", nameSplitted).TrimStart('/');

    return entryFileName;
  }

  /// <summary>
  /// Schreibt den Inhalt eines Eintrags, der nicht regulär extrahiert werden konnte,
  /// in eine Datei mit neuem Namen im Unterordner "UnzipErrorFiles" und liefert deren Pfad.
  /// </summary>
  /// <param name="zipStream"></param>
  /// <param name="outputFolder"></param>
  private string HandleErrorDuringUnzip(Stream zipStream, string outputFolder, byte[] buffer)
  {
    // Salvaged content gets a GUID file name, so repeated failures never overwrite each other.
    string errorFilesPath = Path.Combine(outputFolder, "UnzipErrorFiles");

    if (!string.IsNullOrEmpty(errorFilesPath))
      Directory.CreateDirectory(errorFilesPath);

    // Den Inhalt in ein temporäres File schreiben. Enthält er die gewünschten Informationen kann
    // man das File. Der Inhalt der betreffenden Datei geht auf keinen Fall verloren.

    var newFileName = Path.Combine(errorFilesPath, Guid.NewGuid().ToString("D"));

    using (FileStream streamWriter = File.Create(newFileName))
    {
      StreamUtils.Copy(zipStream, streamWriter, buffer);
    }

    return newFileName;
  }
}
