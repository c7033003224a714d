using System.Collections.Generic;

namespace DALTETEC.OneClick.Zip;

public interface IZipper
{
  /// <summary>
  /// Wenn True werden die Dateinamen während der Extraktion von der obersten Dateihierarchie ('Path' im Archive) abgeschnitten. Damit wird ethalten sich unnötiger Ordner
  ///"c:/temp" auf dem Zielsystem angelegt, wenn im Archiv nicht existieren.
  /// </summary>
  bool CutOriginalRootDirectoryDuringUnzip { get; set; }

  event ProgressChangedEventHandler ProgressChanged;
  event CountStateChangedEventHandler CountStateChanged;

  void Zip(string sourcePath, string destPath);
  void Zip(string[] filesToZip, string destPath);
  void Zip(Dictionary<string, string> filesToZip, string destPath);

  /// <summary>
  /// Extrahiert ein Zip-File mit SharpZipLib in einen Zielpfad
  /// </summary>
  /// <param name="sourceFile">Quell-archiv-Datei</param>
  /// <param name="destinationPath">Extraktions-Zielpfad</param>
  void Unzip(string sourceFile, string destinationPath);
}

public delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);

/// <summary>
/// isFinished false marks the start of counting; true delivers the total file count in result.
/// </summary>
public delegate void CountStateChangedEventHandler(object sender, bool isFinished, int result);
