/*
 * Writes one license's id and enabled flag to a file as a protobuf LicensesChangeCommand, and
 * reads License, LicensesChangeCommand, LicensesChangeEvent and LicensesStateEvent messages back
 * from files or streams with their generated parsers. Each file-based method first rejects an
 * empty path, then opens the file, parses its whole content and disposes the file before
 * returning. Each stream-based method parses from the caller's current position to the end,
 * leaving the stream open for the caller.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.HybridLohn.Licence
{
		public class LicenceActivationManager
		{
            public static void CreateLicence(string fileName, LicenseContext licenseContext)
            {
                // A null or empty path throws a plain Exception before any file is touched.
                if (string.IsNullOrEmpty(fileName))
                {
                    throw new Exception("FileName darf nicht leer sein!");
                }
                
                // Removing the old file first means the new file holds only the command written
                // below.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                License license = new License
                {
                    LicenseId = licenseContext.Id,
                    Enabled = licenseContext.LicenseActivation
                };
                
                using (var output = File.Create(fileName))
                {
                    GetLicensesChangeCommand(license).WriteTo(output);
                }
            }
			private static LicensesChangeCommand GetLicensesChangeCommand(License license)
			{
				// The collection initializer adds the license to the repeated field, so the
				// command carries exactly one license.
				LicensesChangeCommand licensesChangeCommand = new LicensesChangeCommand
				{
					License = { license }
				};

				return licensesChangeCommand;
			}

			public static LicensesChangeEvent GetLicenceChangeEvent(string fileName)
			{
				if (string.IsNullOrEmpty(fileName))
				{
					throw new Exception("FileName darf nicht leer sein!");
				}

				// The reader is used only to open and later dispose the file; parsing reads its
				// underlying stream directly.
				using (StreamReader tw = new StreamReader(fileName))
				{
					return LicensesChangeEvent.Parser.ParseFrom(tw.BaseStream);
				}
			}

			public static License GetLicence(Stream sr)
			{
				return License.Parser.ParseFrom(sr);
			}

			public static LicensesChangeCommand GetLicenceChangeCommand(Stream sr)
			{
				return LicensesChangeCommand.Parser.ParseFrom(sr);
			}

			public static LicensesChangeEvent GetLicenceChangeEvent(Stream sr)
			{
				return LicensesChangeEvent.Parser.ParseFrom(sr);
			}

			public static License GetLicenceChangeEvent(LicensesChangeEvent licensesChangeEvent, int licenceId)
			{
				// Returns null when no license has that id; with duplicate ids the first one in
				// list order wins.
				return licensesChangeEvent.License.ToList().FirstOrDefault(x => x.LicenseId == licenceId);
			}

			public static LicensesChangeCommand GetLicensesChangeCommand(Stream sr)
			{
				return LicensesChangeCommand.Parser.ParseFrom(sr);
			}

			public static LicensesStateEvent GetLicensesStateEvent(Stream sr)
			{
				return LicensesStateEvent.Parser.ParseFrom(sr);
			}

			public static LicensesStateEvent GetLicenceStateEvent(string fileName)
			{
				if (string.IsNullOrEmpty(fileName))
				{
					throw new Exception("FileName darf nicht leer sein!");
				}

				using (FileStream fileStreamInput = File.OpenRead(fileName))
				{
					return LicensesStateEvent.Parser.ParseFrom(fileStreamInput);
				}
			}

			public static LicensesChangeCommand GetLicensesChangeCommand(string fileName)
			{
				if (string.IsNullOrEmpty(fileName))
				{
					throw new Exception("FileName darf nicht leer sein!");
				}

				using (FileStream fileStreamInput = File.OpenRead(fileName))
				{
					return LicensesChangeCommand.Parser.ParseFrom(fileStreamInput);
				}
			}
		}
}
