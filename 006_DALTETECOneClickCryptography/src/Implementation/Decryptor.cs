/*
 * Encrypts and decrypts files and streams with a lazily created CryptographyManager parameterised
 * with RijndaelManaged, using either a caller's password or the built-in Passwort constant.
 * Encrypted output is marked by prepending the bytes of "DALTETEC". Decryption strips that marker,
 * or the shorter "LW" marker, before handing the rest to the manager, and IsFileEncrypted looks
 * only at this marker. The file methods go through EncryptOrDecrypt, which reads the source, runs
 * the chosen stream method, names the target and passes it to SaveFile; SaveFile can overwrite the
 * source in place behind a backup copy in the temp root.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;
using System.Text;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Cryptography.Contracts;

namespace DALTETEC.OneClick.Cryptography.Implementation
{
    public class Decryptor : IDecryptor
    {
        /// <summary>
        /// Created on first access through the Encryptor property, so constructing a Decryptor
        /// alone never builds the manager.
        /// </summary>
        private readonly Lazy<CryptographyManager<RijndaelManaged>> _encryptor;
        /// <summary>
        /// Matches both EncryptStream(Stream, string) and DecryptStream(Stream, string), letting
        /// EncryptOrDecrypt share all file handling for the two directions.
        /// </summary>
        private delegate Stream EncryptionMethod(Stream data, string password);

        /// <summary>
        /// Shorter marker accepted by IsFileEncrypted and RemoveEncryptionFlag; output is only ever
        /// marked with EncryptionFlag.
        /// </summary>
        private const string EncryptionFlagOld = "LW";
        private const string EncryptionFlag = "DALTETEC";
        private const string Passwort = "Sozialversicherung";
        private readonly string _daltetecTempPath = "";
        /// <summary>
        /// Used for the marker prefix checks, which are case-sensitive (ignoreCase false).
        /// </summary>
        private readonly CultureInfo _cultureInfo = CultureInfo.GetCultureInfo("de-DE");

        public Decryptor()
        {
            // Fallback directory for output when no destination is given, and the place where
            // backups are written.
            _daltetecTempPath = TemporaryFile.DaltetecTempRootDir;
            _encryptor = new Lazy<CryptographyManager<RijndaelManaged>>(CreateEncryptor);
        }

        private CryptographyManager<RijndaelManaged> CreateEncryptor()
        {
            return new CryptographyManager<RijndaelManaged>();
        }

        /// <summary>
        /// Encryptor.
        /// </summary>
        private CryptographyManager<RijndaelManaged> Encryptor
        {
            get { return _encryptor.Value; }
        }

        /// <summary>
        /// Encrypt.
        /// </summary>
        /// <param name="filePath">Filepath for encryption.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="fileDestination">Destination path for encrypted file.</param>
        /// <returns>The encrypted file.</returns>
        public string Encrypt(string filePath, string newFileExtension, string fileDestination)
        {
            return Encrypt(filePath, Passwort, newFileExtension, fileDestination);
        }

        /// <summary>
        /// Encrypt.
        /// </summary>
        /// <param name="sourceFilePath">Filepath for encryption.</param>
        /// <param name="password">password.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="destinationDirectory">Destination path for encrypted file.</param>
        /// <returns>The encrypted file.</returns>
        public string Encrypt(string sourceFilePath, string password, string newFileExtension, string destinationDirectory)
        {
            return EncryptOrDecrypt(sourceFilePath, password, newFileExtension, destinationDirectory, EncryptStream);
        }

        public Stream EncryptStream(Stream stream)
        {
            return EncryptStream(stream, Passwort);
        }

        public Stream EncryptStream(Stream sourceStream, string password)
        {
            Stream outputStream = new MemoryStream();

            // The manager writes the ciphertext into outputStream and reports success as a bool.
            // On failure null is returned and no marker is added.
            var result = Encryptor.EncryptStream(sourceStream, password, string.Empty, outputStream);
            if (!result)
            {
                return null;
            }

            // The returned stream is a new MemoryStream holding the marker plus the ciphertext,
            // left positioned at its end, so a caller must rewind before reading. The stream
            // filled by the manager is closed.
            outputStream = InsertEncryptionFlag(outputStream);

            return outputStream;
        }

        /// <summary>
        /// Decrypt
        /// </summary>
        /// <param name="filePath">Filepath for encryption.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="fileDestination">Destination path for encrypted file.</param>
        /// <returns>The decrypted file.</returns>
        public string Decrypt(string filePath, string newFileExtension, string fileDestination)
        {
            return Decrypt(filePath, Passwort, newFileExtension, fileDestination);
        }

        /// <summary>
        /// Decrypt.
        /// </summary>
        /// <param name="sourceFilePath">Filepath for encryption.</param>
        /// <param name="password">password.</param>
        /// <param name="newFileExtension">New file extension.</param>
        /// <param name="destinationDirectory">Destination path for encrypted file.</param>
        /// <returns>The decrypted file.</returns>
        public string Decrypt(string sourceFilePath, string password, string newFileExtension, string destinationDirectory)
        {
            return EncryptOrDecrypt(sourceFilePath, password, newFileExtension, destinationDirectory, DecryptStream);
        }

        public Stream DecryptStream(Stream stream)
        {
            return DecryptStream(stream, Passwort);
        }

        public Stream DecryptStream(Stream sourceStream, string password)
        {
            // Strips "DALTETEC" or "LW" from the front, and unmarked input comes back unchanged,
            // so it is decrypted as it is. When a marker is removed, sourceStream is closed and a
            // new stream is returned.
            var stream = RemoveEncryptionFlag(sourceStream);
            if (stream == null)
            {
                return null;
            }

            // Needed because a stream rebuilt by RemoveEncryptionFlag is left at its end.
            stream.Position = 0;

            var outputStream = new MemoryStream();
            var result = Encryptor.DecryptStream(stream, password, string.Empty, outputStream);
            if (!result)
            {
                return null;
            }

            return outputStream;
        }

        /// <summary>
        /// Check if file is encrypted.
        /// </summary>
        /// <param name="filePath">Path of soruce file.</param>
        /// <returns>Result.</returns>
        public bool IsFileEncrypted(string filePath)
        {
            // A null or empty path, a missing file and an empty file all count as not encrypted.
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }


            var sourceFileInfo = new FileInfo(filePath);
            if (!sourceFileInfo.Exists)
            {
                return false;
            }

            Stream fileStream = null;
            try
            {
                fileStream = sourceFileInfo.OpenRead();
                fileStream.Position = 0;
                // At most 12 bytes are read, enough for either marker; a shorter file yields all
                // its bytes, e.g. a 5-byte file gives 5.
                var inputBytes = GetBytesFromStream(fileStream, 12);
                if (inputBytes == null)
                {
                    return false;
                }
                var sourceString = Encoding.GetEncoding("ISO-8859-1").GetString(inputBytes);
                // Any file whose first two bytes are the ASCII letters "LW" is reported as
                // encrypted, whatever follows.
                var oldFlag = sourceString.StartsWith(EncryptionFlagOld, false, _cultureInfo);
                return sourceString.StartsWith(EncryptionFlag, false, _cultureInfo) || oldFlag;
            }
            finally
            {
                // The file handle is released even when reading throws.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                fileStream = null;
            }
        }
        #region private static functions

        /// <summary>
        /// Shared path for both file methods. It returns the written file's path, or null when the
        /// source is missing or the stream method yields null or an empty stream. A null extension
        /// throws; an empty one keeps the source name.
        /// </summary>
        private string EncryptOrDecrypt(string sourceFilePath, string password, string newFileExtension, string destinationDirectory, EncryptionMethod method)
        {
            if (newFileExtension == null)
            {
                throw new ArgumentNullException("newFileExtension");
            }

            var sourceFileInfo = new FileInfo(sourceFilePath);
            if (!sourceFileInfo.Exists)
            {
                return null;
            }

            Stream outputStream = null;
            try
            {
                // The using block closes the source before SaveFile runs, which matters when the
                // target is the source itself and must be reopened for writing.
                using (var fileStream = sourceFileInfo.OpenRead())
                {
                    outputStream = method(fileStream, password);
                    if (outputStream == null)
                    {
                        return null;
                    }

                    if (outputStream.Length == 0)
                    {
                        return null;
                    }
                }
                // TrimStart makes ".enc" and "enc" behave alike: source "report.txt" with
                // extension ".enc" becomes "report.enc".
                var newFileName = !string.IsNullOrEmpty(newFileExtension) ? Path.GetFileNameWithoutExtension(sourceFileInfo.Name) + "." + newFileExtension.TrimStart('.') : sourceFileInfo.Name ?? "";
                // Without a destination directory the file goes to the temp root.
                var destinationFileName = !string.IsNullOrEmpty(destinationDirectory) ? Path.Combine(destinationDirectory, newFileName) : Path.Combine(_daltetecTempPath, newFileName);
                return SaveFile(sourceFileInfo, destinationFileName, outputStream);
            }
            finally
            {
                // Closes the result stream on every exit. SaveFile has usually closed it already,
                // and a second Close on a stream has no effect.
                if (outputStream != null)
                {
                    outputStream.Close();
                }
            }
        }

        /// <summary>
        /// Writes data to destination, overwriting any existing file, and returns destination. If
        /// writing fails and a backup was made, the backup is copied over destination before the
        /// exception is rethrown. The backup is deleted afterwards whenever destination exists.
        /// </summary>
        private string SaveFile(FileInfo sourceFile, string destination, Stream data)
        {
            if (data == null)
            {
                return null;
            }

            // Streams coming from EncryptStream are positioned at their end, so copying must start
            // from a rewound stream.
            data.Position = 0;

            // Non-null only when destination is the source file itself; see CreateBackupFile.
            var backupFileName = CreateBackupFile(sourceFile, destination);
            try
            {
                using (var outputStream = new StreamWriter(destination, false))
                {
                    data.CopyTo(outputStream.BaseStream);
                    data.Close();
                }
            }
            catch (Exception x)
            {
                if (!string.IsNullOrEmpty(backupFileName))
                {
                    File.Copy(backupFileName, destination, true);
                }
                throw x;
            }
            finally
            {
                try
                {
                    // Errors while removing the backup are swallowed so they cannot replace the
                    // result or the original exception.
                    if (File.Exists(destination) && !string.IsNullOrEmpty(backupFileName))
                    {
                        File.Delete(backupFileName);
                    }
                }
                catch { }
            }

            return destination;
        }

        /// <summary>
        /// Copies the source into the temp root only when it is about to be overwritten in place
        /// (paths compared case-insensitively) and returns the copy's path, else null.
        /// </summary>
        private string CreateBackupFile(FileInfo sourceFile, string destination)
        {
            if (!string.Equals(sourceFile.FullName, destination, StringComparison.CurrentCultureIgnoreCase))
            {
                return null;
            }

            string backupFileName = null;
            // If the source already lives in the temp root, a plain copy would target the file
            // itself, so a GUID prefix such as "<32 hex digits>_data.bin" gives the backup a
            // distinct name.
            if (string.Equals(sourceFile.FullName, Path.Combine(_daltetecTempPath, sourceFile.Name), StringComparison.CurrentCultureIgnoreCase))
            {
                string guid = Guid.NewGuid().ToString("N");
                backupFileName = Path.Combine(_daltetecTempPath, guid + "_" + sourceFile.Name);
            }
            else
            {
                backupFileName = Path.Combine(_daltetecTempPath, sourceFile.Name);
            }

            sourceFile.CopyTo(backupFileName, true);
            // A missing copy is reported as null, so SaveFile neither restores from it nor deletes
            // it.
            if (!File.Exists(backupFileName))
            {
                backupFileName = null;
            }
            return backupFileName;
        }

        /// <summary>
        /// Insert an encryption flag 'DALTETEC' to the  beginning of encrypted files.
        /// </summary>
        /// <param name="data">Encrypted stream.</param>
        /// <returns>Updated encrypted stream with encryption flag.</returns>
        private Stream InsertEncryptionFlag(Stream data)
        {
            // Works on the whole stream from its start, wherever the caller left it.
            data.Position = 0;
            var input = GetBytesFromStream(data);
            // ISO-8859-1 maps bytes 0-255 one-to-one onto characters, so prepending the
            // eight-character marker adds exactly eight bytes and leaves the ciphertext bytes
            // intact.
            var inputString = new StringBuilder(Encoding.GetEncoding("ISO-8859-1").GetString(input));
            inputString = inputString.Insert(0, EncryptionFlag);
            input = Encoding.GetEncoding("ISO-8859-1").GetBytes(inputString.ToString());
            // GetStreamFromBytes closes data and returns a fresh MemoryStream positioned after the
            // last byte.
            return GetStreamFromBytes(input, data);
        }

        /// <summary>
        /// Remove the encruption flag 'DALTETEC' from the beginning of encrypted files.
        /// </summary>
        /// <param name="data">Input encrypted file stream.</param>
        /// <returns>Output file stream with encryption flag removed.</returns>
        private Stream RemoveEncryptionFlag(Stream data)
        {
            data.Position = 0;
            var input = GetBytesFromStream(data);
            var inputString = new StringBuilder(Encoding.GetEncoding("ISO-8859-1").GetString(input));

            if (inputString.ToString().StartsWith(EncryptionFlag, false, _cultureInfo))
            {
                inputString = inputString.Remove(0, EncryptionFlag.Length);
            }
            else if (inputString.ToString().StartsWith(EncryptionFlagOld, false, _cultureInfo))
            {
                // Removes the two characters of EncryptionFlagOld.
                inputString = inputString.Remove(0, 2);
            }
            else
            {
                // Unmarked data is rewound and returned as is, without being copied or closed.
                data.Position = 0;
                return data;
            }

            input = Encoding.GetEncoding("ISO-8859-1").GetBytes(inputString.ToString());
            return GetStreamFromBytes(input, data);
        }

        /// <summary>
        /// Reads from the current position into an array sized to the whole stream and then rewinds
        /// to 0; null or empty input gives null.
        /// </summary>
        public byte[] GetBytesFromStream(Stream data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            var input = new byte[data.Length];
            data.Read(input, 0, input.Length);
            data.Position = 0;

            return input;
        }

        public byte[] GetBytesFromStream(Stream data, long length)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            // Caps the request at the stream's size, so asking for 12 bytes from a 5-byte stream
            // returns 5.
            if (length > data.Length)
            {
                length = data.Length;
            }
            var input = new byte[length];
            data.Read(input, 0, input.Length);
            data.Position = 0;

            return input;
        }

        /// <summary>
        /// Closes inputData, so the caller's stream is unusable afterwards, and returns a new
        /// MemoryStream with data written to it and Position at the end.
        /// </summary>
        private static Stream GetStreamFromBytes(byte[] data, Stream inputData)
        {
            if (inputData == null)
            {
                return null;
            }
            inputData.Close();
            inputData = new MemoryStream();
            inputData.Write(data, 0, data.Length);
            return inputData;
        }

        /// <summary>
        /// Exposes the default password used by the overloads that take no password argument.
        /// </summary>
        public string GetPasswort()
        {
            return Passwort;
        }

        #endregion
    }
}
