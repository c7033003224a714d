using System;
using System.IO;
using DALTETEC.OneClick.Zip.Zip;

namespace DALTETEC.OneClick.Zip;

/// <summary>
/// Stellt einen Bestandteil einer zip-Datei bereit, der seinen Inhalt direkt aus einer Datei im Dateisystem bezieht.
/// </summary>
public sealed class FileZipItem : ZipItem
{
  private readonly string _path;

  /// <summary>
  /// Initialisiert eine neue Instanz der <see cref="FileZipItem" />-Klasse mit dem angegebenen Namen im zip-Archiv und Dateipfad.
  /// </summary>
  /// <param name="name">Der Name eines Eintrags in einer zip-Datei.</param>
  /// <param name="path">Der Pfad zu der Datei, die diesem Eintrag zugeordnet sein soll.</param>
  public FileZipItem(string name, string path) : base(name)
  {
    // Throws FormatException rather than ArgumentException, consistent with the other ZipItem
    // types.
    if (string.IsNullOrWhiteSpace(path))
      throw new FormatException(nameof(path));

    _path = path;
  }

  /// <summary>
  /// Überschreibt die Funktion <see cref="ZipItem.WriteToStream"/> und schreibt in den angegebenen Stream
  /// Inhalte der zu diesem Zip-Element gehörenden Datei.
  /// </summary>
  /// <param name="stream">Der Ausgabe-Stream</param>
  public override void WriteToStream(Stream stream)
  {
    if (stream == null)
      throw new ArgumentNullException(nameof(stream));

    // The file is opened only when the archive is written, so it must still exist when Zip runs.
    using (FileStream fileStream = File.OpenRead(_path))
    {
      // Copies from the file's start without buffering it in memory.
      fileStream.CopyTo(stream);
    }
  }
}
