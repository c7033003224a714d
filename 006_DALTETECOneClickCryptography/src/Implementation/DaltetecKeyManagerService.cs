/*
 * Keeps a list of entries, each with a key, an encrypted value, a note and two timestamps, and
 * persists it as the encrypted file Versicherungsliste.ctxt in the configuration directory. The
 * constructor loads that file. Every changing method edits the in-memory list and then calls Save,
 * which writes a semicolon-separated plaintext file with a header, encrypts it through the lazily
 * created Decryptor and deletes the plaintext. Keys are normally the MD5 key that
 * DaltetecKeyGenerator derives from the plaintext value. Values are encrypted by
 * SimpleDaltetecKeyManagerService with its default password, and key lookups ignore case and take
 * the first match in list order.
 */
using DALTETEC.OneClick.Cryptography.Contracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DALTETEC.OneClick.Cryptography.Implementation;

/// <summary>
/// Kapselt Klasse DaltetecKeyManagerService.
/// </summary>
public class DaltetecKeyManagerService : IDaltetecKeyManagerService
{
	private readonly Lazy<Decryptor> _decryptionService;

	private readonly DirectoryInfo _konfigDir;

	private readonly List<int> _svCustomerNumbers;

	/// <summary>
	/// Entries in insertion order; Save writes them in this order and Load appends them back in the
	/// same order.
	/// </summary>
	private readonly List<DaltetecAchquchContext> keyValues;

	/// <summary>
	/// Path of the encrypted list; Save() derives its plaintext path from it.
	/// </summary>
	private string _filePath;

	/// <summary>
	/// The column order must match GetString and GetKontext.
	/// </summary>
	private readonly string header = "IDToUse;Value;Hinweis;CreationTime;ModificationDateTime";

	public DaltetecKeyManagerService(string konfigDirPath)
	{
		if (string.IsNullOrEmpty(konfigDirPath))
		{
			throw new ArgumentNullException("konfigDirPath");
		}
		keyValues = new List<DaltetecAchquchContext>();
		_svCustomerNumbers = new List<int>();
		_konfigDir = new DirectoryInfo(konfigDirPath);
		_decryptionService = new Lazy<Decryptor>(CreateDecryptor);
		_filePath = Path.Combine(_konfigDir.FullName, "Versicherungsliste.ctxt");
		// A missing file leaves the list empty, and the first save creates it.
		Load();
	}

	private Decryptor DecryptionService => _decryptionService.Value;

	public string Add(string value, string? hinweis)
	{
		SimpleDaltetecKeyManagerService simpleService = new();
		DaltetecKeyGenerator daltetecKeyGen = new();
		string md5Key = daltetecKeyGen.GetMd5Key(value);

		// The key depends only on the plaintext, so adding the same value twice returns the same
		// key and keeps a single entry with its first note.
		if (!keyValues.Any(x => x.Key.Equals(md5Key, StringComparison.CurrentCultureIgnoreCase)))
		{
			string text = simpleService.EncryptString(value);
			keyValues.Add(new DaltetecAchquchContext
			{
				Key = md5Key,
				Value = text,
				Hinweis = hinweis,
				CreationTime = DateTime.Now,
				ModificationDateTime = DateTime.Now
			});
		}
		// Saves even when nothing was added.
		Save();
		return md5Key;
	}

	public bool UpdateHinweis(string key, string hinweise)
	{
		SimpleDaltetecKeyManagerService simpleService = new();

		DaltetecAchquchContext? element = keyValues.Where(x => x.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
		if (element != null)
		{
			// A null or empty note keeps the old one, but the modification time still changes.
			element.Hinweis = (string.IsNullOrEmpty(hinweise) ? element.Hinweis : hinweise);
			element.ModificationDateTime = DateTime.Now;
		}
		Save();
		return true;
	}

	public bool UpdateKey(string key, string value)
	{
		SimpleDaltetecKeyManagerService simpleService = new();

		// Only the value is replaced and the Key stays as it was, so the Key is no longer the MD5
		// key of the new value, and Delete or Add with the new value will not find this entry.
		DaltetecAchquchContext? daltetecAchquchContext = keyValues.Where(x => x.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
		if (daltetecAchquchContext != null)
		{
			string text = simpleService.EncryptString(value);
			daltetecAchquchContext.Value = text;
			daltetecAchquchContext.ModificationDateTime = DateTime.Now;
		}
		Save();
		return true;
	}

	/// <summary>
	/// Hinzufügen neue Zeichenkette mit dem angegebenen Schlüssel.
	/// </summary>
	/// <param name="key">Der Schlüssel.</param>
	/// <param name="value">Der Wert.</param>
	/// <param name="hinweis">Der Hinweis.</param>
	/// <returns>
	/// Ergebnis der Hinzufügen.
	/// </returns>
	public string? AddValueByKey(string key, string value, string? hinweis)
	{
		// The caller's key is stored as given, not derived from the value.
		if (!keyValues.Any(x => x.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase)))
		{
			string text = new SimpleDaltetecKeyManagerService().EncryptString(value);
			// No timestamps are set, so both stay DateTime.MinValue.
			keyValues.Add(new DaltetecAchquchContext
			{
				Key = key,
				Value = text,
				Hinweis = hinweis
			});
		}
		Save();
		return key;
	}

	/// <summary>
	/// Entfernt die Element in Bezug auf den angegebenen Schlüssel.
	/// </summary>
	/// <param name="key">Der Schlüssel.</param>
	/// <returns>
	/// Der Ergebnis der Löschung.
	/// </returns>
	public bool DeleteValueByKey(string key)
	{
		// Removes only the first match; duplicates, which a merge through
		// RepairAndUpdate(fileName) can create, remain.
		DaltetecAchquchContext? daltetecAchquchContext = keyValues.Where(x => x.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
		if (daltetecAchquchContext != null)
		{
			keyValues.Remove(daltetecAchquchContext);
		}
		Save();
		return true;
	}

	/// <summary>
	/// Entfernt die Element in Bezug auf den angegebenen Wert.
	/// </summary>
	/// <param name="value">Der Wert.</param>
	/// <returns>
	/// Der Ergebnis der Löschung.
	/// </returns>
	public bool Delete(string value)
	{
		DaltetecKeyGenerator daltetecKeyGen = new();
		// The caller passes the plaintext, and its MD5 key finds the entry.
		string md5Key = daltetecKeyGen.GetMd5Key(value);

		DaltetecAchquchContext? daltetecAchquchContext = keyValues.Where(x => x.Key.Equals(md5Key, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
		if (daltetecAchquchContext != null)
		{
			keyValues.Remove(daltetecAchquchContext);
		}
		Save();
		return true;
	}

	/// <summary>
	/// Gibt den gespeicherten Wert in Bezug auf den angegebenen
	/// Schlüssel mit dem angegebenen Passwort verschlüsselt zurück.
	/// </summary>
	/// <param name="key">Der Schlüssel.</param>
	/// <param name="passwort">Die Passwort.</param>
	/// <returns>
	/// Der Wert.
	/// </returns>
	public string GetValueByKey(string? key, string? passwort)
	{
		DaltetecKeyGenerator daltetecKeyGen = new();
		// key is a plaintext value, not a stored key; it is hashed the same way Add hashes values.
		string md5Key = daltetecKeyGen.GetMd5Key(key);
		DaltetecAchquchContext? obj = keyValues.FirstOrDefault(x => x.Key.Equals(md5Key, StringComparison.CurrentCultureIgnoreCase));
		if (obj == null)
		{
			return string.Empty;
		}
		// Encrypts the stored, still-encrypted value a second time with passwort instead of
		// returning the plaintext; when nothing matches, an empty string is returned.
		return new SimpleDaltetecKeyManagerService().EncryptString(obj.Value, passwort);
	}

	/// <summary>
	/// Ergänzt die fehlenden Schlüssel der Einträge und speichert die Liste.
	/// </summary>
	/// <returns>The status of the operation.</returns>
	public bool RepairAndUpdate()
	{
		foreach (var x in keyValues)
		{
			// An entry without a key is rebuilt from its Value, which is taken as plaintext:
			// AddNew derives the MD5 key from it and stores its encrypted form.
			if (string.IsNullOrEmpty(x.Key))
			{
				DaltetecAchquchContext daltetecAchquchContext = AddNew(x.Value);
				x.Key = daltetecAchquchContext.Key;
				x.Value = daltetecAchquchContext.Value;
				x.Hinweis = x.Hinweis;
				x.CreationTime = x.CreationTime;
				x.ModificationDateTime = x.ModificationDateTime;
			}
		}
		Save(_filePath);
		return true;
	}

	/// <summary>
	/// Lädt die Einträge der angegebenen Datei hinzu, ergänzt die fehlenden Schlüssel und speichert die Liste.
	/// </summary>
	/// <param name="fileName">The file name of the list to load.</param>
	/// <returns>The status of the operation.</returns>
	public bool RepairAndUpdate(string? fileName)
	{
		// Appends the other file's entries without checking for keys already present, so duplicate
		// keys can follow; a missing file or a null name adds nothing.
		keyValues.AddRange(Load(fileName));
		foreach (var x in keyValues)
		{
			if (string.IsNullOrEmpty(x.Key))
			{
				DaltetecAchquchContext daltetecAchquchContext = AddNew(x.Value);
				x.Key = daltetecAchquchContext.Key;
				x.Value = daltetecAchquchContext.Value;
				x.Hinweis = x.Hinweis;
				// Entries repaired during this merge get the current time for both timestamps.
				x.CreationTime = DateTime.Now;
				x.ModificationDateTime = DateTime.Now;
			}
		}
		Save();
		return true;
	}

	/// <summary>
	/// Gibt die Klartext Information in Bezug auf den angegebenen
	/// Schlüssel zurück.
	/// </summary>
	/// <param name="key">Der Schlüssel.</param>
	/// <returns>
	/// Der Wert.
	/// </returns>
	public string GetValueByKey(string key)
	{
		DaltetecKeyGenerator daltetecKeyGen = new();
		SimpleDaltetecKeyManagerService simpleService = new();
		// Decrypts and hashes every stored value until one value's MD5 key equals key, which also
		// finds entries whose stored Key came from AddValueByKey or was kept by UpdateKey; each
		// comparison costs one decryption.
		DaltetecAchquchContext? obj = keyValues.FirstOrDefault(x => daltetecKeyGen.GetMd5Key(simpleService.DecryptString(x.Value)).Equals(key, StringComparison.CurrentCultureIgnoreCase));
		if (obj == null)
		{
			// Falls back to matching the stored Key directly.
			return GetValueByKeyDirect(key);
		}
		return simpleService.DecryptString(obj.Value);
	}

	private static Decryptor CreateDecryptor()
	{
		return new Decryptor();
	}

	/// <summary>
	/// Writes and encrypts the list as Save() does; on success _filePath becomes the path that
	/// Encrypt returns, while a null result returns false and keeps _filePath.
	/// </summary>
	private bool Save(string filename)
	{
		string text = Path.Combine(Path.GetDirectoryName(_filePath) ?? string.Empty, Path.GetFileNameWithoutExtension(_filePath)) + ".txt";
		using (StreamWriter streamWriter = new(text, append: false))
		{
			streamWriter.WriteLine(header);
			foreach (DaltetecAchquchContext keyValue in keyValues)
			{
				string line = GetString(keyValue);
				streamWriter.WriteLine(line);
			}
		}
		string text2 = DecryptionService.Encrypt(text, DecryptionService.GetPasswort(), ".ctxt", Path.GetDirectoryName(_filePath));
		if (text2 == null)
		{
			return false;
		}
		_filePath = text2;
		FileInfo fileInfo = new(text);
		new List<DaltetecAchquchContext>().AddRange(ParseCustomerNoFile(fileInfo));
		return true;
	}

	private bool Save()
	{
		// Uses the directory and name of _filePath with a .txt extension, so
		// Versicherungsliste.ctxt becomes Versicherungsliste.txt; this file is overwritten each
		// time.
		string text = Path.Combine(Path.GetDirectoryName(_filePath) ?? string.Empty, Path.GetFileNameWithoutExtension(_filePath)) + ".txt";
		using (StreamWriter streamWriter = new(text, append: false))
		{
			streamWriter.WriteLine(header);
			foreach (DaltetecAchquchContext keyValue in keyValues)
			{
				string line = GetString(keyValue);
				streamWriter.WriteLine(line);
			}
		}
		// A null result from Encrypt returns false before the plaintext is deleted.
		if (DecryptionService.Encrypt(text, DecryptionService.GetPasswort(), ".ctxt", Path.GetDirectoryName(_filePath)) == null)
		{
			return false;
		}
		File.Delete(text);
		return true;
	}

	public static string GetString(DaltetecAchquchContext daltetecAchquchContext)
	{
		// Joins the fields with ';' and formats dates as yyyy-MM-dd HH:mm:ss. A null note becomes
		// an empty field and reloads as an empty string, and a ';' inside the value or note splits
		// into extra fields on reload, shifting the later columns.
		return daltetecAchquchContext.Key + ";" + daltetecAchquchContext.Value + ";" + daltetecAchquchContext.Hinweis + ";" + $"{daltetecAchquchContext.CreationTime:yyyy-MM-dd HH:mm:ss};" + $"{daltetecAchquchContext.ModificationDateTime:yyyy-MM-dd HH:mm:ss}";
	}

	private IEnumerable<DaltetecAchquchContext> Load(string filename)
	{
		if (!File.Exists(filename))
		{
			return new List<DaltetecAchquchContext>();
		}
		// Decrypts into a plaintext file and returns its path; null means failure and gives an
		// empty list.
		string filename2 = DecryptionService.Decrypt(filename, DecryptionService.GetPasswort(), ".txt", null);
		if (filename2 == null)
		{
			return new List<DaltetecAchquchContext>();
		}
		FileInfo fi = new(filename2);
		var handle = new List<DaltetecAchquchContext>();
		handle.AddRange(ParseCustomerNoFile(fi));
		// The plaintext copy is deleted right after parsing.
		fi.Delete();
		return handle;
	}

	private void Load()
	{
		keyValues.AddRange(Load(_filePath));
	}

	public DaltetecAchquchContext AddOrUpdate(DaltetecAchquchContext kontext)
	{
		SimpleDaltetecKeyManagerService simpleService = new();
		DaltetecKeyGenerator daltetecKeyGen = new();
		// The key comes from kontext.Value, so kontext.Key plays no part in choosing between
		// adding and updating here.
		string md5Key = daltetecKeyGen.GetMd5Key(kontext.Value);
		DaltetecAchquchContext tempContext = new();
		if (!keyValues.Any(x => x.Key.Equals(md5Key, StringComparison.CurrentCultureIgnoreCase)))
		{
			string text = simpleService.EncryptString(kontext.Value);
			tempContext = new DaltetecAchquchContext
			{
				Key = md5Key,
				Value = text,
				Hinweis = kontext.Hinweis,
				CreationTime = DateTime.Now,
				ModificationDateTime = DateTime.Now
			};
			keyValues.Add(tempContext);
		}
		else
		{
			// Update saves as well, so this branch writes the file twice.
			tempContext = Update(kontext);
		}
		Save();
		return tempContext;
	}

	public DaltetecAchquchContext Update(DaltetecAchquchContext kontext)
	{
		SimpleDaltetecKeyManagerService simpleService = new();
		DaltetecKeyGenerator daltetecKeyGen = new();

		string md5Key = daltetecKeyGen.GetMd5Key(kontext.Value);

		// Matches either the MD5 key of the new value or kontext.Key, taking the first in list
		// order, so an entry can be found by its old key while receiving a new value.
		DaltetecAchquchContext? daltetecAchquchContext = keyValues.Where(x => x.Key.Equals(md5Key, StringComparison.CurrentCultureIgnoreCase)
															|| x.Key.Equals(kontext.Key, StringComparison.CurrentCultureIgnoreCase))
														.FirstOrDefault();
		if (daltetecAchquchContext != null)
		{
			daltetecAchquchContext.Value = simpleService.EncryptString(kontext.Value);
			// The note is overwritten even with null, and the Key is kept.
			daltetecAchquchContext.Hinweis = kontext.Hinweis;
			daltetecAchquchContext.ModificationDateTime = DateTime.Now;
		}
		Save();
		// Null when nothing matched.
		return daltetecAchquchContext;
	}

	/// <summary>
	/// Builds an entry without a note and without adding it to the list.
	/// </summary>
	private DaltetecAchquchContext AddNew(string value)
	{
		string text = new SimpleDaltetecKeyManagerService().EncryptString(value);
		return new DaltetecAchquchContext
		{
			Key = new DaltetecKeyGenerator().GetMd5Key(value),
			Value = text,
			CreationTime = DateTime.Now,
			ModificationDateTime = DateTime.Now
		};
	}

	public List<DaltetecAchquchContext> Get()
	{
		DaltetecKeyGenerator daltetecKeyGen = new();
		SimpleDaltetecKeyManagerService simpleService = new();
		// Returns a new list holding the same entry objects, so changing an entry changes this
		// service's state without saving; the values stay encrypted.
		List<DaltetecAchquchContext> list = keyValues.ToList();
		return list;
	}

	private string GetValueByKeyDirect(string key)
	{
		DaltetecKeyGenerator daltetecKeyGen = new();
		SimpleDaltetecKeyManagerService simpleService = new();
		// Compares the stored Key itself, unlike GetValueByKey(string), which compares hashes of
		// decrypted values.
		DaltetecAchquchContext? obj = keyValues.FirstOrDefault(x => x.Key.Equals(key, StringComparison.CurrentCultureIgnoreCase));
		if (obj == null)
		{
			return string.Empty;
		}
		return simpleService.DecryptString(obj.Value);
	}

	private IEnumerable<DaltetecAchquchContext> ParseCustomerNoFile(FileInfo fi)
	{
		if (!fi.Exists)
		{
			return null;
		}
		StreamReader? streamReader = null;
		List<DaltetecAchquchContext> list = new();
		string line;
		try
		{
			streamReader = new StreamReader(fi.OpenRead());
			while ((line = streamReader.ReadLine()) != null)
			{
				// Header lines are recognized case-insensitively wherever they occur and are
				// skipped; every other line, blank ones included, becomes an entry.
				if (!line.ToLower().StartsWith("IDToUse;Value".ToLower()))
				{
					list.Add(GetKontext(line));
				}
			}
		}
		finally
		{
			// Closes the reader even when reading or parsing throws.
			streamReader?.Close();
		}
		return list;
	}

	private DaltetecAchquchContext GetKontext(string line)
	{
		string[] array = line.Split(';');
		// A line with fewer than two fields, such as a blank line, becomes an empty entry with a
		// null key and value and MinValue dates.
		if (array.Length < 2)
		{
			return new DaltetecAchquchContext();
		}
		// Missing trailing columns become null or MinValue, and fields after the fifth are
		// ignored.
		return new DaltetecAchquchContext
		{
			Key = array[0],
			Value = array[1],
			Hinweis = array.Length > 2 ? array[2] : null,
			CreationTime = array.Length > 3 ? GetDate(array[3]) : DateTime.MinValue,
			ModificationDateTime = array.Length > 4 ? GetDate(array[4]) : DateTime.MinValue
		};
	}

	private DateTime GetDate(string x)
	{
		if (string.IsNullOrEmpty(x))
		{
			return DateTime.MinValue;
		}
		// TryParse uses the current culture; empty or unparsable text gives DateTime.MinValue
		// instead of an exception.
		if (DateTime.TryParse(x, out var result))
		{
			return result;
		}
		return DateTime.MinValue;
	}
}
