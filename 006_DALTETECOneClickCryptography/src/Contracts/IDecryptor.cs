/*
 * Declares symmetric encryption for files and streams. Each operation has one overload that uses a
 * built-in default password and one that takes the password from the caller, and data must be
 * decrypted with the same password it was encrypted with. File methods write a new file, named
 * after the source with the given extension, into the given directory and return its path. Stream
 * methods return a new stream. IsFileEncrypted inspects a file for the marker that encryption puts
 * at its start.
 */
using System.IO;

namespace DALTETEC.OneClick.Cryptography.Contracts
{
    /// <summary>
    /// Implemented by Decryptor. There, file methods return null when the source is missing or the
    /// transform yields no data, a null extension throws ArgumentNullException, and an empty
    /// extension keeps the source file name. Stream results can be null, and an encrypted stream
    /// comes back positioned at its end, so it must be rewound before reading.
    /// </summary>
    public interface IDecryptor
    {
        /// <summary>
        /// Encrypt
        /// </summary>
        /// <param name="filePath">Filepath for encryption.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="fileDestination">Destination path for encrypted file.</param>
        /// <returns>The encrypted file.</returns>
        string Encrypt(string filePath, string newFileExtension, string fileDestination);

        /// <summary>
        /// Encrypt.
        /// </summary>
        /// <param name="filePath">Filepath for encryption.</param>
        /// <param name="password">password.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="fileDestination">Destination path for encrypted file.</param>
        /// <returns>The encrypted file.</returns>
        string Encrypt(string filePath, string password, string newFileExtension, string fileDestination);

        /// <summary>
        /// EncryptStream.
        /// </summary>
        /// <param name="stream">The input stream.</param>
        /// <returns>The encrypted stream.</returns>
        Stream EncryptStream(Stream stream);

        /// <summary>
        /// Encrypt a stream.
        /// </summary>
        /// <param name="stream">Input stream.</param>
        /// <param name="password">password.</param>
        /// <returns>Encryted stream.</returns>
        Stream EncryptStream(Stream stream, string password);

        /// <summary>
        /// Decrypt
        /// </summary>
        /// <param name="filePath">Filepath for encryption.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="fileDestination">Destination path for encrypted file.</param>
        /// <returns>The decrypted file.</returns>
        string Decrypt(string filePath, string newFileExtension, string fileDestination);

        /// <summary>
        /// Decrypt.
        /// </summary>
        /// <param name="filePath">Filepath for encryption.</param>
        /// <param name="password">password.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="fileDestination">Destination path for encrypted file.</param>
        /// <returns>The decrypted file.</returns>
        string Decrypt(string filePath, string password, string newFileExtension, string fileDestination);

        /// <summary>
        /// DecryptStream
        /// </summary>
        /// <param name="stream">Encrypted stream.</param>
        /// <returns>Decrypted stream.</returns>
        Stream DecryptStream(Stream stream);

        /// <summary>
        /// DecryptStream.
        /// </summary>
        /// <param name="stream">Encrypted stream.</param>
        /// <param name="password">password to unlock encryption.</param>
        /// <returns>Decrypted stream.</returns>
        Stream DecryptStream(Stream stream, string password);

        /// <summary>
        /// Check if file is encrypted.
        /// </summary>
        /// <param name="filePath">Path of soruce file.</param>
        /// <returns>Result.</returns>
        bool IsFileEncrypted(string filePath);
    }
}
