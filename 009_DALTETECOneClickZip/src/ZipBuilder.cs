using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using DALTETEC.OneClick.Zip.Zip;

namespace DALTETEC.OneClick.Zip;

public sealed class ZipBuilder
{
  /// <summary>
  /// The set uses ZipItem equality (case-insensitive name), which makes duplicate entry names fail
  /// fast.
  /// </summary>
  private readonly ISet<ZipItem> _items = new HashSet<ZipItem>();

  private ZipBuilder() {}

  /// <summary>
  /// Fügt den angegebenen Bestandteil zum zip-Archiv hinzu.
  /// </summary>
  /// <param name="item">Der hinzuzufügende Bestandteil.</param>
  public ZipBuilder Add(ZipItem item)
  {
    if (item == null) throw new ArgumentNullException(nameof(item));
    // Throws on a duplicate name instead of silently replacing the earlier item.
    if (!_items.Add(item)) throw new ArgumentException($"Ein Element mit dem Namen '{item.Name}' wurde bereits hinzugefügt.");

    return this;
  }

  /// <summary>
  /// Fügt mehrere <see cref="ZipItem" />-Instanzen zum zip-Archiv hinzu.
  /// </summary>
  /// <param name="items">Die Elemente.</param>
  public ZipBuilder AddRange(IEnumerable<ZipItem> items)
  {
    if (items == null) throw new ArgumentNullException(nameof(items));
    foreach (var item in items)
      Add(item);

    return this;
  }

  /// <summary>
  /// Erzeugt ein zip-Archiv an angegebenen Pfad.
  /// </summary>
  /// <param name="path">Dateipfad des zu erzeugenden Archivs.</param>
  public void Zip(string path)
  {
    if (string.IsNullOrWhiteSpace(path)) throw new FormatException(nameof(path));

    using (var stream = File.Create(path))
    {
      using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, false))
      {
        // HashSet enumeration order is not guaranteed to match insertion order.
        foreach (var item in _items)
          try
          {
            AddZipEntry(archive, item);
          }
          catch (Exception e)
          {
            // Wraps the error with the entry name; the partly written archive file remains on
            // disk.
            throw new ArgumentException($"Fehler beim Hinzufügen von '{item.Name}'.", e);
          }
      }
    }
  }

  private void AddZipEntry(ZipArchive archive, ZipItem item)
  {
    var zipEntry = archive.CreateEntry(item.Name);

    using (Stream entryStream = zipEntry.Open())
      item.WriteToStream(entryStream);
  }

  public static ZipBuilder Create() => new ZipBuilder();
}
