/*
 * Writes given bytes to a file through the DisposableZipFile base, acts on that file, and lets
 * each using block delete it afterwards. The file is extracted, re-packed or gunzipped depending
 * on the method. GetZipEntries instead reads the entry list of an archive held in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Zip.Zip;

namespace DALTETEC.OneClick.Zip;

public class ZipHelper : DisposableZipFile
{
  #region private contructor

  private ZipHelper(string path) : base(path)
  {
  }

  private ZipHelper(string path, byte[] content) : base(path, content)
  {
  }

  #endregion

  /// <summary>
  /// Example: C:\tmp\a.zip is extracted to C:\tmp\a, that folder is zipped again with Zipper under
  /// the global password, and then the folder is deleted. The method returns true on success;
  /// failures throw.
  /// </summary>
  public static bool ConvertZipArchiveToSharpZipLibArchiv(string zipFilename, byte[] content, string destinationFile)
  {
    if (string.IsNullOrEmpty(zipFilename))
      throw new ArgumentNullException(nameof(zipFilename));

    using (ZipHelper zip = new ZipHelper(zipFilename, content))
    {
      var directory = Path.Combine(Path.GetDirectoryName(zipFilename), Path.GetFileNameWithoutExtension(zipFilename));
      Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Sftp).Info("temp Unzip Dir: " + directory);

      if (!Directory.Exists(directory))
        Directory.CreateDirectory(directory);

      zip.Unzip(directory);

      // Zipper.Zip strips the folder path from each file, so entry names are relative to the
      // folder. The cut flag only affects Unzip.
      var sharpZip = new Zipper(Constants.GlobalZipPasswort)
                     {
                       CutOriginalRootDirectoryDuringUnzip = true
                     };

      sharpZip.Zip(directory, destinationFile);

      var dir = new DirectoryInfo(directory);
      // Deletes the temporary folder recursively; the zip file itself is removed when the using
      // block ends.
      dir.Delete(true);
    }

    return true;
  }

  /// <summary>
  /// The extracted folder is returned and is not deleted here.
  /// </summary>
  public static string UnzipLmgMessageContent(string zipFilename, byte[] content)
  {
    using (ZipHelper zip = new ZipHelper(zipFilename, content))
    {
      var directory = Path.Combine(Path.GetDirectoryName(zipFilename), Path.GetFileNameWithoutExtension(zipFilename));
      if (!Directory.Exists(directory))
        Directory.CreateDirectory(directory);

      zip.Unzip(directory);

      return directory;
    }
  }

  /// <summary>
  /// Reads FilePath as gzip data and writes the decompressed bytes to the given file.
  /// </summary>
  public void Decompress(string destinationfileName)
  {
    var fileInfo = new FileInfo(FilePath);

    using (FileStream originalFileStream = fileInfo.OpenRead())
    {
      using (FileStream decompressedFileStream = File.Create(destinationfileName))
      {
        using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress, true))
        {
          decompressionStream.CopyTo(decompressedFileStream);
        }
      }
    }
  }
  

  public static string UnzipLmgMessageContent(string zipFilename, string destination, byte[] content)
  {
    using (ZipHelper zip = new ZipHelper(zipFilename, content))
    {
      zip.Unzip(destination);

      return destination;
    }
  }

  /// <summary>
  /// Here destination is a file path, not a folder.
  /// </summary>
  public static string UnGzipLmgMessageContent(string zipFilename, string destination, byte[] content)
  {
    using (ZipHelper zip = new ZipHelper(zipFilename, content))
    {
      zip.Decompress(destination);

      return destination;
    }
  }


  /// <summary>
  /// Copies the entry list while the archive is open; the archive is disposed before the method
  /// returns.
  /// </summary>
  public static List<ZipArchiveEntry> GetZipEntries(MemoryStream ms)
  {
    var entries = new List<ZipArchiveEntry>();

    using (var zip = new ZipArchive(ms, ZipArchiveMode.Read))
    {
      entries.AddRange(zip.Entries);
    }

    return entries;
  }
}
