using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DALTETEC.OneClick.Cryptography.Implementation;

/// <summary>
/// Ver- und Entschlüsselt Zeichenketten mit Rijndael (Schlüssel und IV aus dem Passwort wie im
/// <see cref="CryptographyManager{T}" />); der verschlüsselte Text ist Base64 der Bytes des UTF-8-Texts.
/// </summary>
public static class RijndaelManagedEncryption
{
	public static string EncryptRijndael(string plainText, string password)
	{
		using MemoryStream data = new(Encoding.UTF8.GetBytes(plainText)), cipher = new();
		new CryptographyManager<RijndaelManaged>().EncryptStream(data, password, string.Empty, cipher);
		return Convert.ToBase64String(cipher.ToArray());
	}

	public static string DecryptRijndael(string cipherText, string password)
	{
		using MemoryStream data = new(Convert.FromBase64String(cipherText)), plain = new();
		new CryptographyManager<RijndaelManaged>().DecryptStream(data, password, string.Empty, plain);
		return Encoding.UTF8.GetString(plain.ToArray());
	}
}
