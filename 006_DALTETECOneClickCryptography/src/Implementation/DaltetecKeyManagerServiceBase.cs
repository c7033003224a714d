/*
 * Encrypts and decrypts strings through RijndaelManagedEncryption, using a default password taken
 * from a lazily created Decryptor. The overloads without a password use GetPasswort, and those
 * with one use the caller's password. A value decrypts only with the password it was encrypted
 * with. EncryptStringToBytes turns the encrypted text into UTF-8 bytes, and EncryptString turns
 * those bytes back into a string.
 */
using DALTETEC.OneClick.Cryptography.Contracts;
using System;
using System.Text;

namespace DALTETEC.OneClick.Cryptography.Implementation;

/// <summary>
/// Kapselt Klasse DaltetecKeyManagerServiceBase.
/// </summary>
public class DaltetecKeyManagerServiceBase
{
	/// <summary>
	/// Created on first access to DecryptionService, which is the first call that needs the default
	/// password.
	/// </summary>
	protected readonly Lazy<Decryptor> _decryptionService;

	/// <summary>
	/// Erzeugt eine neue Instanz von <see cref="T:DaltetecKeyManagerServiceBase" />.
	/// </summary>
	public DaltetecKeyManagerServiceBase()
	{
		_decryptionService = new Lazy<Decryptor>(CreateDecryptor);
	}

	private Decryptor DecryptionService => _decryptionService.Value;

	public bool UpdateKey(string key, string value)
	{
		return true;
	}

	/// <summary>
	/// Gibt die verschlüsselten Zeichenketteninformation in Bezug auf den angegebenen
	/// Schlüssel zurück.
	/// </summary>
	/// <param name="originalValue">Der Wert.</param>
	/// <returns>
	/// Der verschlüsselte Zeichenkette.
	/// </returns>
	public string EncryptString(string? originalValue)
	{
		// Pairs with DecryptString(string), which uses the same default password.
		return GetString(EncryptStringToBytes(originalValue, DecryptionService.GetPasswort()));
	}

	public byte[] GetBytes(string? originalValue)
	{
		// A null value makes Encoding.GetBytes throw ArgumentNullException.
		return Encoding.UTF8.GetBytes(originalValue);
	}

	/// <summary>
	/// Gibt die unverschlüsselte Zeichenkette für die angegebenen Bytes zurück.
	/// </summary>
	/// <param name="originalValue">Der unverschlüsselte Wert als Bytes-Array.</param>
	public string GetString(byte[] originalValue)
	{
		return Encoding.UTF8.GetString(originalValue);
	}

	/// <summary>
	/// Gibt die verschlüsselten Zeichenketteninformation in Bezug auf den angegebenen
	/// Schlüssel zurück.
	/// </summary>
	/// <param name="originalValue">Der Wert.</param>
	/// <param name="passwort">Die Passwort.</param>
	/// <returns>
	/// Der verschlüsselte Zeichenkette.
	/// </returns>
	public string EncryptString(string? originalValue, string? passwort)
	{
		// Pairs with DecryptString(cipherText, key) when given the same passwort.
		return GetString(EncryptStringToBytes(originalValue, passwort));
	}

	public byte[] EncryptStringAsBytes(string? originalValue, string? passwort)
	{
		// Returns the UTF-8 bytes of the encrypted text instead of a string.
		return EncryptStringToBytes(originalValue, passwort);
	}

	private byte[] EncryptStringToBytes(string? str, string? passwort)
	{
		// EncryptString converts these bytes back with GetString, so it returns the text that
		// EncryptRijndael produced.
		return GetBytes(RijndaelManagedEncryption.EncryptRijndael(str, passwort));
	}

	/// <summary>
	/// Entschlüsselnd den verschlüsselte Zeichenkette.
	/// </summary>
	/// <param name="cipherText">Der verschlüsselte Wert.</param>
	/// <returns>
	/// Der entschlüsselte Wert.
	/// </returns>
	public string DecryptString(string cipherText)
	{
		// Decrypts only what EncryptString(string) produced, because both use GetPasswort.
		return RijndaelManagedEncryption.DecryptRijndael(cipherText, DecryptionService.GetPasswort());
	}

	/// <summary>
	/// Entschlüsselnd den verschlüsselte Zeichenkette.
	/// </summary>
	/// <param name="cipherText">Der verschlüsselte Wert.</param>
	/// <param name="key">Der Schlüssel der Entschlüsselung.</param>
	/// <returns>
	/// Der entschlüsselte Wert.
	/// </returns>
	public string DecryptString(string cipherText, string key)
	{
		// key must be the passwort that was used with EncryptString(originalValue, passwort).
		return RijndaelManagedEncryption.DecryptRijndael(cipherText, key);
	}

	private static Decryptor CreateDecryptor()
	{
		return new Decryptor();
	}

	public string Add(string value)
	{
		return string.Empty;
	}

	public bool AddKey(string key, string value)
	{
		return true;
	}
}
