/*
 * Writes entries into one SharpZipLib ZipOutputStream, which sits either on a newly created file
 * or on a stream the caller supplies. Each Zip overload goes through a CreateZipBySharpZipLib
 * variant that sets the level and password on the shared output stream. That variant then calls a
 * CompressFolder variant, which opens an entry, copies the content in 4096-byte chunks and closes
 * the entry. Several Zip calls therefore add several entries to the same archive. The archive is
 * complete only after Dispose, or after disposing the stream returned by GetZipStream.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace DALTETEC.OneClick.Zip;

public sealed class StreamZipper : IDisposable
{
  /// <summary>
  /// Used when no level is given or the given level falls outside 1 to 9.
  /// </summary>
  private const int      DefaultCompressionLevel = 3;
  private readonly string _password;

  /// <summary>
  /// Stays null for the constructors that take a caller's stream, so Dispose uses null-conditional
  /// calls.
  /// </summary>
  private readonly FileStream _destFileStream;

  private readonly ZipOutputStream _zipStream;

  private string _destPath;

  private Encoding _uniCode;

  public StreamZipper(string destPath)
  {
    // An empty password leaves entries unencrypted, because CompressFolder adds AES only for a
    // non-empty password.
    _password       = string.Empty;
    _uniCode        = Encoding.Unicode;
    // File.Create overwrites any existing file at destPath.
    _destFileStream = File.Create(destPath);
    _zipStream      = new ZipOutputStream(_destFileStream);
  }


  public StreamZipper(string password, string destPath)
  {
    _uniCode        = Encoding.Unicode;
    _password       = password;
    _destPath       = destPath;
    _destFileStream = File.Create(destPath);
    _zipStream      = new ZipOutputStream(_destFileStream);
  }


  /// <summary>
  /// No file stream is created here, so Dispose only disposes the zip stream.
  /// </summary>
  public StreamZipper(Stream baseStream)
  {
    _password  = string.Empty;
    _uniCode   = Encoding.Unicode;
    _zipStream = new ZipOutputStream(baseStream);
  }

  public StreamZipper(string password, Stream baseStream)
  {
    _uniCode   = Encoding.Unicode;
    _password  = password;
    _zipStream = new ZipOutputStream(baseStream);
  }

  public void Dispose()
  {
    // The zip stream is disposed before the file it writes into, so its closing data still reaches
    // the file.
    _zipStream?.Dispose();
    _destFileStream?.Dispose();
  }


  /// <summary>
  /// The byte array is wrapped in a MemoryStream that is disposed once the entry has been written.
  /// The entry size equals the array length.
  /// </summary>
  public void Zip(string fileName, byte[] contentArr)
  {
    using (MemoryStream content = new MemoryStream(contentArr))
    {
      CreateZipBySharpZipLib(fileName, content);
    }
  }

  /// <summary>
  /// This path does not rewind the content, so it is read from its current position. Its Length
  /// must still be available for the entry size.
  /// </summary>
  public void Zip(string fileName, Stream content)
  {
    CreateZipBySharpZipLib(fileName, content);
  }

  /// <summary>
  /// Erstellt ein ZipFile mit der Datei Stream und dem entryNme als Eintrag/>.
  /// </summary>
  /// <param name="content">Stream der zu packenden Datei</param>
  /// <param name="entryName">Dateiname innerhalb des zip-Files</param>
  /// <param name="compressionLevel">Kompressionslevel zum Packen der Datei (1-9) - Default 3 </param>
  public void Zip(Stream content, string entryName, int compressionLevel = DefaultCompressionLevel)
  {
    // Example: a level of 0 or 10 falls back to 3, and 5 is kept.
    if (compressionLevel is < 1 or > 9)
      compressionLevel = DefaultCompressionLevel;

    CreateZipBySharpZipLib(content, entryName, compressionLevel);
  }

  /// <summary>
  /// Returnt den Stream des Zip-Files
  /// </summary>
  public Stream GetZipStream()
  {
    // Each Zip call has closed its entry; disposing the stream (or this zipper) finishes the zip.
    return _zipStream;
  }

  private void CreateZipBySharpZipLib(string filename, Stream content)
  {
    if (_zipStream == null)
      return;

    // This path always uses level 3, whatever level an earlier call set on the shared stream.
    _zipStream.SetLevel(DefaultCompressionLevel);
    _zipStream.Password = _password;
    _uniCode            = Encoding.Unicode;
    // The entry name is the file name, sent through Encoding.Unicode bytes and back.
    CompressFolder(filename, content, _uniCode.GetString(_uniCode.GetBytes(filename)));
  }

  /// <summary>
  /// Erstellt ein Zip-File mit Datei aus einem content-Stream
  /// </summary>
  private void CreateZipBySharpZipLib(Stream content, string entryName, int compressionLevel)
  {
    if (_zipStream == null)
      return;

    _zipStream.SetLevel(compressionLevel);
    _zipStream.Password = _password;

    CompressFolder(content, entryName);
  }

  private void CompressFolder(string filename, Stream zipStream, string entryname)
  {
    // CleanName turns backslashes into slashes and drops a leading root. Size comes from the
    // stream's Length, and IsUnicodeText marks the name as UTF-8.
    var entry = new ZipEntry(ZipEntry.CleanName(entryname))
                {
                  Size          = zipStream.Length,
                  IsUnicodeText = true
                };

    // A password set on the stream makes each entry AES-128 encrypted.
    if (!string.IsNullOrEmpty(_zipStream.Password))
      entry.AESKeySize = 128;

    _zipStream.PutNextEntry(entry);
    byte[] transferBuffer = new byte[4096];
    StreamUtils.Copy(zipStream, _zipStream, transferBuffer);

    // The entry must be closed before the next PutNextEntry on the shared stream.
    _zipStream.CloseEntry();
  }

  private void CompressFolder(Stream zipStream, string entryname)
  {
    var entry = new ZipEntry(ZipEntry.CleanName(entryname))
                {
                  Size          = zipStream.Length,
                  IsUnicodeText = true
                };

    if (!string.IsNullOrEmpty(_zipStream.Password))
      entry.AESKeySize = 128;

    _zipStream.PutNextEntry(entry);

    byte[] transferBuffer = new byte[4096];

    // Rewinding lets a stream the caller has just written be read from its start; the stream must
    // be seekable.
    zipStream.Seek(0, SeekOrigin.Begin);
    StreamUtils.Copy(zipStream, _zipStream, transferBuffer);

    _zipStream.CloseEntry();
  }
}
