using System;
using System.Collections.Generic;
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
    // Names taken so far, compared as ZipItem compares them.
    var names = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { "content.xml" };

    foreach (var attach in message.Attachments)
    {
      // Missing attachments are skipped silently.
      if (attach.File.Exists)
      {
        // A name already taken, e.g. by an attachment from another folder, gets a counter such as
        // "brief (2).pdf", because message content is unpacked flat into one folder (DisposableZipFile.Unzip).
        var name = attach.File.Name;
        for (var i = 2; !names.Add(name); i++)
          name = $"{Path.GetFileNameWithoutExtension(attach.File.Name)} ({i}){attach.File.Extension}";

        builder.Add(new FileZipItem(name, attach.File.FullName));
      }
    }

    // The added name is "content.xml"; an attachment with that name got a counter above.
    builder.Add(new ZipStreamElement("content.xml", message.ToLMGResourceObject().ToXmlStream()));
    builder.Zip(zipFilePath);

    return new MailExchangeMessageZipFile(zipFilePath);
  }
}
