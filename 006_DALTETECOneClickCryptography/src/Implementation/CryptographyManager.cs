/*
 * Encrypts and decrypts streams with a symmetric cipher of type T, deriving the key and IV from a
 * password and salt. Both methods derive the same key material and cipher settings, so a stream
 * decrypts only with the password and salt it was encrypted with.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DALTETEC.OneClick.Cryptography.Implementation;

/// <summary>
/// Kapselt Klasse CryptographyManager.
/// </summary>
/// <typeparam name="T">Typ der schlüsselerzeugend</typeparam>
public sealed class CryptographyManager<T> where T : SymmetricAlgorithm, new()
{
	private const int ITERARIONS = 2;

	private const int KEY_SIZE = 256;

	private const int BLOCK_SIZE = 128;

	private const string HASHNAME = "SHA1";

	public bool EncryptStream(Stream data, string password, string salt, Stream encryptedStream)
	{
		byte[] bytes = GetBytes<ASCIIEncoding>(salt);
		PasswordDeriveBytes passwordDeriveBytes = new(password, bytes, HASHNAME, ITERARIONS);
		byte[] rgbKey = passwordDeriveBytes.GetBytes(32);
		// Requested after the key, so these are the next 16 derived bytes; decryption must request
		// them in the same order.
		byte[] rgbIV = passwordDeriveBytes.GetBytes(16);
		using T val = CreateCipher();
		using ICryptoTransform transform = val.CreateEncryptor(rgbKey, rgbIV);
		CryptoStream stream = new(encryptedStream, transform, CryptoStreamMode.Write);
		data.CopyTo(stream);
		// Writes the last padded block; without it the final block never reaches the target
		// stream.
		stream.FlushFinalBlock();
		return true;
	}

	public bool DecryptStream(Stream data, string password, string salt, Stream decryptedStream)
	{
		byte[] bytes = GetBytes<ASCIIEncoding>(salt);
		PasswordDeriveBytes passwordDeriveBytes = new(password, bytes, HASHNAME, ITERARIONS);
		byte[] rgbKey = passwordDeriveBytes.GetBytes(32);
		byte[] rgbIV = passwordDeriveBytes.GetBytes(16);
		using T val = CreateCipher();
		using ICryptoTransform transform = val.CreateDecryptor(rgbKey, rgbIV);
		CryptoStream stream = new(decryptedStream, transform, CryptoStreamMode.Write);
		data.CopyTo(stream);
		stream.FlushFinalBlock();
		return true;
	}

	private T CreateCipher()
	{
		// These sizes must match the 32-byte key and 16-byte IV derived above.
		return new T
		{
			Mode = CipherMode.CBC,
			KeySize = KEY_SIZE,
			BlockSize = BLOCK_SIZE,
			Padding = PaddingMode.PKCS7
		};
	}

	private byte[] GetBytes<TEncoding>(string input) where TEncoding : Encoding, new()
	{
		TEncoding val = new();
		return val.GetBytes(input);
	}

	public void DecryptAesPadding(ref byte[] btCipher, int aesBlock)
	{
		long num = (long)btCipher.Length / aesBlock;
		if (num == 0)
		{
			return;
		}
		// Example: a 20-byte array with block 16 gives 1, then 32, so it grows to 32 bytes with
		// zero fill; 32 bytes grows to 48, and anything shorter than one block stays unchanged.
		num++;
		num *= aesBlock;
		byte[] array = btCipher;
		btCipher = new byte[num - 1 + 1];
		Array.Copy(array, btCipher, Math.Min(num - 1 + 1, array.Length));
	}
}
