using System;
using System.IO;
using DALTETEC.OneClick.Contracts.BuisnessObjects;

namespace DALTETEC.OneClick.Zip.Zip;

public class MailExchangeMessageZipFile : DisposableZipFile
{
  protected MailExchangeMessageZipFile(string path) : base(path)
  {
  }

  /// <summary>
  /// Erzeugt eine zip-Datei, die alle Anhänge und den Content (XML) enthält
  /// </summary>
  /// <param name="message">Das MailExchange-<see cref="MailExchangeMessage"/></param>
  /// <param name="id">Die Id (Guid), die Grundlage des <see cref="DisposableZipFile.FilePath"/>-Namens ist</param>
  /// <returns>Eine zip-Datei</returns>
  public static MailExchangeMessageZipFile Create(MailExchangeMessage message, Guid id)
  {
    // The path is fixed in the temp folder, so the same id overwrites an earlier file there.
    string zipFilePath = Path.Combine(Path.GetTempPath(), $"{id}.content");

    var builder = ZipBuilder.Create();

    foreach (var attach in message.Attachments)
    {
      // Missing attachments are skipped silently.
      if (attach.File.Exists)
      {
        builder.Add(new FileZipItem(attach.File.Name, attach.File.FullName));
      }
    }

    // The added name is "content.xml", so an attachment with that name, compared
    // case-insensitively, makes Add throw.
    builder.Add(new ZipStreamElement("content.xml", message.ToLMGResourceObject().ToXmlStream()));
    builder.Zip(zipFilePath);

    return new MailExchangeMessageZipFile(zipFilePath);
  }
}
