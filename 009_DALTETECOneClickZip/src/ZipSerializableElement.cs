using System;
using System.IO;
using System.Xml.Serialization;
using DALTETEC.OneClick.Zip.Zip;

namespace DALTETEC.OneClick.Zip;

/// <summary>
/// Stellt einen Bestandteil eines zip-Archtivs, der über die Serialisierung eines Objekts als Xml zurückgewiesen wird.
/// </summary>
/// <typeparam name="T">Der Typ des zu serialisierenden Objekts.</typeparam>
public sealed class ZipSerializableElement<T> : ZipItem where T : class, new()
{
  /// <summary>
  /// Serialized each time WriteToStream runs, so later changes to the object show up in the output.
  /// </summary>
  private readonly T _obj;

  /// <summary>
  /// Initialisiert eine neue, von <see cref="ZipItem" /> abgeleitete, Instanz der
  /// <see cref="ZipSerializableElement{T}" />-Klasse unter angegebenem Namen für das angegebeneObjekt.
  /// </summary>
  /// <param name="name">Der Name der im zip-Archt verwendet werden soll.</param>
  /// <param name="obj">Das Objekt dessen Serialisierung im angegebenen Dateiformat geschrieben werden soll.</param>
  public ZipSerializableElement(string name, T obj) : base(name)
  {
    if (obj == null)
      throw new ArgumentNullException(nameof(obj));

    _obj = obj;
  }

  /// <summary>
  /// Überschreibt die Funktion <see cref="ZipItem.WriteToStream" /> und schreibt in den angegebenen Stream
  /// Inhalte der zu diesem Zip-Element gehörenden Sefialisierung.
  /// </summary>
  /// <param name="stream">Der Ausgabe-Stream</param>
  public override void WriteToStream(Stream stream)
  {
    if (stream == null)
      throw new ArgumentNullException(nameof(stream));

    var serializer = new XmlSerializer(typeof(T));
    // Produces XmlSerializer's default output, including its default namespaces and XML
    // declaration.
    serializer.Serialize(stream, _obj);
  }
}
