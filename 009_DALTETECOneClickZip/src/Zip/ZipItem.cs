using System;
using System.IO;

namespace DALTETEC.OneClick.Zip.Zip;

/// <summary>
/// Stellt einen Bestandteil einer zip-Datei dar.
/// </summary>
public abstract class ZipItem : IEquatable<ZipItem>
{
  /// <summary>
  /// Initialisiert eine neue Instanz der <see cref="ZipItem"/>-Klasse unter Angabe des Namens im zip-Archiv.
  /// </summary>
  /// <param name="name">Der Name eines Eintrags in einer zip-Datei.</param>
  protected ZipItem(string name)
  {
    if (string.IsNullOrWhiteSpace(name))
      throw new FormatException(nameof(name));

    // Names are lowercased, so entry names in the archive are always lowercase.
    Name = name.ToLower();
  }

  /// <summary>
  /// Liefert den Namen der im zip-Archiv verwendet wird.
  /// </summary>
  public string Name { get;  }

  /// <summary>
  /// Schreibt die Inhalte des <see cref="ZipItem"/> in den angegebenen Stream.
  /// </summary>
  /// <param name="stream">Der Ausgabe-Stream.</param>
  public abstract void WriteToStream(Stream stream);

  /// <summary>
  /// Ermittelt ob die Instanz gleich der Angegebenen ist.
  /// </summary>
  /// <param name="other">Die zu vergleichende Instanz.</param>
  /// <returns>true wenn Instanzen gleich sind, sonst false.</returns>
  public bool Equals(ZipItem other)
  {
    return other != null && string.Equals(Name, other.Name, StringComparison.InvariantCultureIgnoreCase);
  }

  /// <summary>
  /// Liefert den Hashcode der Instanz.
  /// </summary>
  public sealed override int GetHashCode()
  {
    // Consistent with Equals only because Name is already lowercased; the invariant-culture
    // comparison in Equals could still treat names as equal whose lowercase forms differ.
    return Name.GetHashCode();
  }

  /// <summary>
  /// Ermittelt ob die Instanz gleich der Angegebenen ist.
  /// </summary>
  /// <param name="obj">Die zu vergleichende Instanz.</param>
  /// <returns>true wenn Instanzen gleich sind, sonst false.</returns>
  public sealed override bool Equals(object obj)
  {
    return Equals(obj as ZipItem);
  }
}

/// <summary>
/// Stellt eine öffentliche statische Factory für die Klasse <see cref="ZipSerializableElement{T}"/> bereit.
/// </summary>
public static class ZipSerializableElement
{
  /// <summary>
  /// Erzeugt eine neue <see cref="ZipSerializableElement{T}"/>-Instanz für den angegebenen Dateieintrag und das angegebene Objekt.
  /// </summary>
  /// <typeparam name="T">Der Typ des zu serialisierenden Objekts.</typeparam>
  /// <param name="name">Dateiname des im zip-Archiv entstehendes Eintrags.</param>
  /// <param name="obj">Das Objekt dessen Serialisierung geschrieben werden soll.</param>
  public static ZipSerializableElement<T> Create<T>(string name, T obj) where T : class, new()
  {
    return new ZipSerializableElement<T>(name, obj);
  }
}
