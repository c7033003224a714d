using System;
using System.IO;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;

namespace DALTETEC.OneClick.Zip.Zip;

public sealed class ZipXmlToProtobufElement<T> : ZipItem where T:  class, new()
{
  private readonly string _xmlPath;

  /// <summary>
  /// Initialisiert eine neue, von <see cref="ZipItem" /> abgeleitete, Instanz der
  /// <see cref="ZipXmlToProtobufElement{T}" />-Klasse.
  /// </summary>
  /// <param name="name">Name des Eintraggs im Zip-File</param>
  /// <param name="xmlPath">Pfad auf die Xml Datei aus der die Protobuf-Datei erzeugt wird</param>
  public ZipXmlToProtobufElement(string name, string xmlPath) : base(name)
  {
    if (string.IsNullOrWhiteSpace(xmlPath)) throw new FormatException(nameof(xmlPath));
    _xmlPath = xmlPath;
  }

  /// <summary>
  /// Überschreibt die Funktion <see cref="ZipItem.WriteToStream" /> und schreibt in den angegebenen Stream
  /// Inhalte der zu diesem Zip-Element gehörenden Serialisierung.
  /// </summary>
  /// <param name="stream">Der Ausgabe-Stream</param>
  public override void WriteToStream(Stream stream)
  {
    if (stream == null)
      throw new ArgumentNullException(nameof(stream));

    // Reads the XML file at write time and writes the protobuf form of T.
    GenericProtobufSerializer.FromXml<T>(_xmlPath, stream);
  }
}
