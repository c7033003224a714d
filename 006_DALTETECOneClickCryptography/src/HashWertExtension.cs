/*
 * Computes MD5, SHA-1 and SHA-256 digests of files or byte arrays as uppercase hexadecimal
 * strings. Each public method opens a stream, creates the algorithm and hands both to GetHash.
 * GetHash feeds the stream in chunks and finalizes the digest, then ToHexString formats it. The
 * using declarations dispose the stream and the algorithm after the hash has been read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Kapselt Klasse HashWertExtension.
/// </summary>
public static class HashWertExtension
{
	/// <summary>
	/// Writes two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF" and a 16-byte MD5
	/// digest gives 32 characters.
	/// </summary>
	private static string ToHexString(IEnumerable<byte> data)
	{
		StringBuilder stringBuilder = new();
		foreach (byte data2 in data)
		{
			stringBuilder.AppendFormat("{0:X2}", data2);
		}
		return stringBuilder.ToString();
	}

	private static string GetHash(Stream stream, HashAlgorithm algorithm)
	{
		byte[] array = new byte[4096];
		int num;
		// Reads at most 4096 bytes per pass; an empty stream skips the loop and yields the digest
		// of zero bytes.
		while ((num = stream.Read(array, 0, array.Length)) > 0)
		{
			int num2 = 0;
			while (num2 < num)
			{
				num2 += algorithm.TransformBlock(array, num2, num - num2, array, num2);
			}
		}
		// A zero-length final block only closes the computation, since all data already went
		// through TransformBlock; Hash is readable only after this call.
		algorithm.TransformFinalBlock(array, 0, 0);
		return ToHexString(algorithm.Hash);
	}

	public static string GetMD5Hash(this FileInfo file)
	{
		using FileStream stream = file.OpenRead();
		using MD5 algorithm = MD5.Create();
		return GetHash(stream, algorithm);
	}

	public static string GetMD5Hash(this byte[] bytes)
	{
		using MemoryStream stream = new(bytes);
		using MD5 algorithm = MD5.Create();
		return GetHash(stream, algorithm);
	}

	public static bool CompareMD5Hash(this byte[] bytes, byte[] secondBytes)
	{
		// Both digests are already uppercase, so equal arrays compare equal and the ignore-case
		// comparison only matters for differing input.
		return bytes.GetMD5Hash().Equals(secondBytes.GetMD5Hash(), StringComparison.CurrentCultureIgnoreCase);
	}

	public static string GetSHA1Hash(this FileInfo file)
	{
		using FileStream stream = file.OpenRead();
		using SHA1 algorithm = SHA1.Create();
		return GetHash(stream, algorithm);
	}

	public static string GetSHA256Hash(this FileInfo file)
	{
		using FileStream stream = file.OpenRead();
		using SHA256 algorithm = SHA256.Create();
		return GetHash(stream, algorithm);
	}
}
