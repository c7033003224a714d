using System;
using System.IO;
using System.Linq;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class StreamByteHelper
    {
        /// <summary>
        /// Erstellt ein Array aus einem Stream
        /// Der Stream wird in Pakete/Blöcke aufgeteilt
        /// </summary>
        /// <param name="input">Input Stream, der aufgeteilt wird</param>
        public static byte[] StreamPackagesToByteArray(Stream input)
        {
            int packageCount = 0;
            //Pakete etwa 16kb
            int bufferSize = 16384;
            byte[] buffer = new byte[bufferSize];

            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                // Reads until Read returns 0, so non-seekable streams work and reading starts at
                // the current position. For example, 40000 bytes take three reads: 16384, 16384
                // and 7232.
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    packageCount++;
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Erstellt ein Array aus einem Stream
        /// </summary>
        /// <param name="input">Input der konvertiert werden soll</param>
        public static byte[] StreamToByteArray(Stream input)
        {
            // input must support Length. Disposing the reader also closes input.
            using (var reader = new BinaryReader(input))
            {
                return reader.ReadBytes((int) input.Length);
            }
        }

        /// <summary>
        /// Konvertiert ein Byte Array in einen Stream
        /// </summary>
        /// <param name="s">Stream in den das Byte Array geschrieben wird</param>
        /// <param name="bytes">Bytes, die in den Stream geschrieben werden</param>
        public static void ByteArrayToStream(Stream s, byte[] bytes)
        {
            // Disposing the writer closes s, so the caller cannot write to it afterwards.
            using (BinaryWriter writer = new BinaryWriter(s))
            {
                writer.Write(bytes);
            }
        }
    }
}
