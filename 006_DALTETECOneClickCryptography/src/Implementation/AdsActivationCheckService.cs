/*
 * Decides whether a customer number appears in deactivation lists, which are read once at
 * construction from two encrypted files in a configuration directory. The constructor fills three
 * lists through LoadCustomerNumbers. That method decrypts a file to a temporary plaintext file,
 * parses it into two number sequences and deletes the plaintext. The query methods then only test
 * list membership and return 0, 1 or 2. The Decryptor is created lazily, so it is built only when
 * one of the files exists.
 */
using DALTETEC.OneClick.Cryptography.Contracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DALTETEC.OneClick.Cryptography.Implementation;

/// <summary>
/// Kapselt Klasse AdsActivationCheckService.
/// </summary>
public class AdsActivationCheckService : IAdsActivationCheckService
{
	private readonly Lazy<Decryptor> _decryptionService;

	private readonly List<int> _elsterCustomerNumbers;

	private readonly DirectoryInfo _konfigDir;

	private readonly List<int> _svCustomerNumbers;

	private readonly List<int> _reWeCustomerNumbers;

	public AdsActivationCheckService(string konfigDirPath)
	{
		// Null and empty paths both raise ArgumentNullException.
		if (string.IsNullOrEmpty(konfigDirPath))
		{
			throw new ArgumentNullException("konfigDirPath");
		}
		_elsterCustomerNumbers = new List<int>();
		_svCustomerNumbers = new List<int>();
		_reWeCustomerNumbers = new List<int>();
		_konfigDir = new DirectoryInfo(konfigDirPath);
		_decryptionService = new Lazy<Decryptor>(CreateDecryptor);
		// The lists are filled before any query can run; later changes to the files are not seen
		// by this instance.
		LoadSvCustomerNumbers();
		LoadElsterCustomerNumbers();
	}

	private Decryptor DecryptionService => _decryptionService.Value;

	public int IsCustomerNumberForSvAffected(int customerNo)
	{
		if (_svCustomerNumbers == null && _svCustomerNumbers == null)
		{
			return 0;
		}
		var result = _svCustomerNumbers.Contains(customerNo) ? 1 : 0;
		return result;
	}

	public int IsCustomerNumberForElsterAffected(int customerNo)
	{
		if (_elsterCustomerNumbers == null && _reWeCustomerNumbers == null)
		{
			return 0;
		}
		// The Elster list is checked first, so a number present in both the Elster and ReWe lists
		// yields 1, not 2.
		if (_elsterCustomerNumbers != null && _elsterCustomerNumbers.Contains(customerNo))
		{
			return 1;
		}
		if (_reWeCustomerNumbers.Contains(customerNo))
		{
			return 2;
		}
		return 0;
	}

	private static Decryptor CreateDecryptor()
	{
		return new Decryptor();
	}

	private Tuple<IEnumerable<int>, IEnumerable<int>> LoadCustomerNumbers(string filename)
	{
		// A missing file or a failed decryption returns this pair of empty sequences, so the
		// affected lists stay empty and queries return 0.
		Tuple<IEnumerable<int>, IEnumerable<int>> tuple = new(new List<int>(), new List<int>());
		if (!File.Exists(filename))
		{
			return tuple;
		}
		string text = DecryptionService.Decrypt(filename, DecryptionService.GetPasswort(), "txt", null);
		if (text == null)
		{
			return tuple;
		}
		FileInfo fileInfo = new(text);
		CustomerNoTextFileParser customerNoTextFileParser = new();
		tuple = customerNoTextFileParser.ParseCustomerNoFileNew(fileInfo);
		// Deletes the decrypted plaintext copy once it has been parsed.
		fileInfo.Delete();
		return tuple;
	}

	private void LoadSvCustomerNumbers()
	{
		string filename = Path.Combine(_konfigDir.FullName, "ADSCuDeactivations.ctxt");
		// The SV file uses only the first sequence of the parsed pair; the second is dropped.
		_svCustomerNumbers.AddRange(LoadCustomerNumbers(filename).Item1);
	}

	private void LoadElsterCustomerNumbers()
	{
		string filename = Path.Combine(_konfigDir.FullName, "AdsElsterCuDeactivations.ctxt");
		Tuple<IEnumerable<int>, IEnumerable<int>> tuple = LoadCustomerNumbers(filename);
		// The Elster file feeds both lists: the first sequence goes to Elster (result 1), the
		// second to ReWe (result 2).
		_elsterCustomerNumbers.AddRange(tuple.Item1);
		_reWeCustomerNumbers.AddRange(tuple.Item2);
	}
}
