using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;

namespace DALTETEC.OneClick.Zip.Zip;

/// <summary>
/// Stellt eine zip-Datei dar, die nach Aufruf der <see cref="DisposableZipFile.Dispose" />-Methode entfernt wird.
/// </summary>
public abstract class DisposableZipFile : IDisposable
{
  private bool _disposed;
  /// <summary>
  /// Prepended by hand because XDocument.ToString drops the declaration.
  /// </summary>
  private const string XmlVersionAndEncodingTag = @"<?xml version=""1.0"" encoding=""windows-1252""?>";

  /// <summary>
  /// Initialisiert eine neue Instanz der <see cref="DisposableZipFile" /> Klasse mit dem angegebenen an Pfad.
  /// </summary>
  /// <param name="path">Der Pfad zu der zip-Datei.</param>
  protected DisposableZipFile(string path)
  {
    if (string.IsNullOrWhiteSpace(path))
      throw new FormatException(nameof(path));

    FilePath = path;
  }

  /// <summary>
  /// Initialisiert eine neue Instanz der <see cref="DisposableZipFile" /> Klasse mit dem
  /// angegebenen an Pfad und der anzugebenen Datei als Inhalt.
  /// </summary>
  /// <param name="path">Der Pfad zu der zip-Datei.</param>
  /// <param name="content">Der Inhalt, der in die zip-Datei geschrieben werden soll.</param>
  protected DisposableZipFile(string path, byte[] content) : this(path)
  {
    if (content == null)
      throw new ArgumentNullException(nameof(content));

    using (var stream = new MemoryStream(content))
    {
      using (var destFileStream = new FileStream(path, FileMode.Create))
      {
        stream.CopyTo(destFileStream);
      }
    }
  }

  /// <summary>
  /// Liefert den Dateipfad der zip-Datei.
  /// </summary>
  public string FilePath { get; }

  /// <summary>
  /// Löscht die erzeugte zip-Datei.(Destruktor)
  /// </summary>
  public void Dispose()
  {
    // Deletion runs once; failures are ignored, so the file may stay behind.
    if (!_disposed)
    {
      _disposed = true;

      try
      {
        File.Delete(FilePath);
      }
      // ReSharper disable once EmptyGeneralCatchClause
      catch
      {
        //mach nichts. Eigentlich besser als die Exception weiterzugeben.
      }
    }
  }

  /// <summary>
  /// Extrahiert alle Einträge der zip-Datei in das angegebene Verzeichnis.
  /// </summary>
  /// <param name="destinationDirectory">Ausgabeziel.</param>
  public void Unzip(string destinationDirectory)
  {
    // Entries are written under entry.Name only, so the archive's folder structure is flattened
    // and same-named files overwrite each other.
    Directory.CreateDirectory(destinationDirectory);

    using (var stream = File.OpenRead(FilePath))
    {
      using (var zipArchive = new ZipArchive(stream))
      {
        foreach (var entry in zipArchive.Entries)
        {
          // A folder entry (empty Name) holds no file to write.
          if (entry.Name.Length == 0)
            continue;
          // The extension check is culture-sensitive; matching entries are re-encoded rather than
          // copied byte for byte.
          if (entry.Name.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase))
          {
            UnzipXmlEntryAndConvertToANSI(destinationDirectory, entry);
          }
          else
          {
            UnzipEntry(destinationDirectory, entry);
          }
        }
      }
    }
  }

  /// <summary>
  /// Extrahieren nicht-xml Dateien
  /// </summary>
  /// <param name="destinationDirectory"></param>
  /// <param name="entry"></param>
  private void UnzipEntry(string destinationDirectory, ZipArchiveEntry entry)
  {
    using (FileStream fileStream = File.Create(Path.Combine(destinationDirectory, entry.Name)))
    {
      using (Stream zipEntryStream = entry.Open())
      {
        zipEntryStream.CopyTo(fileStream);
      }
    }
  }

  /// <summary>
  /// Extrahieren der xml-Datei. Ziel-Locale (CodePage) wird auf **ANSI** (CDK) gesetzt. Dadurch jedoch gehen jedoch evtl.
  /// nicht-konvertierbare Bytefolgen verloren. Die Konversion von UTF-8 (wie in CDK vereinbart) nach ANSI ist dennoch notwendig,
  /// da XmlDocument.adapt() einen CDK-Call ausführt für den das Format ANSI (CDK-Standard) ist.
  /// </summary>
  /// <param name="destinationDirectory"></param>
  /// <param name="entry"></param>
  private void UnzipXmlEntryAndConvertToANSI(string destinationDirectory,  ZipArchiveEntry entry)
  {
    string filePath = Path.Combine(destinationDirectory, entry.Name);
    // Input is read as UTF-8; characters not in code page 1252 become '?' when written.
    UTF8Encoding sourceEncoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);
    Encoding destinationEncoding = Encoding.GetEncoding(1252); //ANSI

    using (StreamReader sr = new StreamReader(entry.Open(), sourceEncoding))
    {
      XDocument xDoc = XDocument.Parse(sr.ReadToEnd());
      // Reformats the XML and omits its original declaration, which the tag added on the next line
      // replaces.
      string newXml = xDoc.ToString();
      File.WriteAllText(filePath, string.Join(Environment.NewLine, XmlVersionAndEncodingTag, newXml), destinationEncoding);
    }
  }

  #region Only for Test's
  public void CppFree()
  {
    Dispose();
  }

  #endregion
}
