using System;
using System.IO;

namespace DALTETEC.OneClick.Zip.Zip;

/// <summary>
/// Stellt einen Bestandteil einer zip-Datei bereit, der seinen Inhalt direkt aus einem Stream bezieht.
/// </summary>
public sealed class ZipStreamElement : ZipItem
{
  /// <summary>
  /// Not owned: never disposed here, so the caller must keep it open until Zip finishes.
  /// </summary>
  private readonly Stream _elementStream;

  /// <summary>
  /// Initialisiert eine neue Instanz der <see cref="ZipStreamElement" />-Klasse mit dem angegebenen Namen im zip-Archiv und Stream.
  /// </summary>
  /// <param name="name">Der Name eines Eintrags in einer zip-Datei.</param>
  /// <param name="stream">Der Datenstrom, aus welchem die Daten gelesen werden sollen.</param>
  public ZipStreamElement(string name, Stream stream) : base(name)
  {
    if (stream == null)
      throw new ArgumentNullException(nameof(stream));

    _elementStream = stream;
  }

  /// <summary>
  /// Überschreibt die Funktion <see cref="ZipItem.WriteToStream"/> und schreibt dem angegebenen Stream in den Ziel-Stream.
  /// </summary>
  /// <param name="stream">Der Ausgabe-Stream.</param>
  public override void WriteToStream(Stream stream)
  {
    if (stream == null)
      throw new ArgumentNullException(nameof(stream));

    // Requires a seekable stream; rewinding lets the same element be written more than once.
    _elementStream.Seek(0, SeekOrigin.Begin);
    _elementStream.CopyTo(stream);
  }
}
