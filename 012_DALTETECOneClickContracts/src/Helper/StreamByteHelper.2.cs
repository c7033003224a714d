/*
 * Copies data between streams and byte arrays.
 */
using System.IO;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public static class StreamByteHelper
    {
        public static byte[] StreamPackagesToByteArray(Stream input)
        {
            int c = 0;
            byte[] buff = new byte[16384];

            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                // Reads 16 KB chunks until Read returns 0, so the stream's length need not be
                // known in advance.
                while ((read = input.Read(buff, 0, buff.Length)) > 0)
                {
                    c++;
                    ms.Write(buff, 0, read);
                }

                return ms.ToArray();
            }
        }

        public static byte[] StreamToByteArray(Stream input)
        {
            using (BinaryReader br = new BinaryReader(input))
            {
                // Needs a seekable stream whose Length fits in an int; disposing the reader also
                // closes input.
                return br.ReadBytes((int)input.Length);
            }
        }

        public static void ByteArrayToStream(Stream s, byte[] bytes)
        {
            // Disposing the writer closes s, so the caller cannot use it afterwards.
            using (BinaryWriter bw = new BinaryWriter(s))
            {
                bw.Write(bytes);
            }
        }
    }
}
