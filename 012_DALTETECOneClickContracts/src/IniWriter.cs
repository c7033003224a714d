using System;
using System.IO;
using System.Text;
using DALTETEC.OneClick.Contracts.Ini;

public static class IniWriter
{
    /// <summary>
    /// Writes each section header, then its entries, then a blank line. An existing file is
    /// overwritten, and the file ends with one trailing empty line.
    /// </summary>
    public static void Write(string path, IniFile iniFile)
    {
        // A whitespace-only path is rejected too, and it raises FormatException rather than
        // ArgumentException.
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new FormatException("The path cannot be null or empty.");
        }

        if (iniFile == null)
        {
            throw new ArgumentNullException("iniFile");
        }

        var builder = new StringBuilder();

        foreach (var section in iniFile)
        {
            builder.AppendLine(section.ToString());

            foreach (var entry in section)
            {
                builder.AppendLine(entry.ToString());
            }

            builder.AppendLine();
        }

        File.WriteAllText(path, builder.ToString());
    }
}
