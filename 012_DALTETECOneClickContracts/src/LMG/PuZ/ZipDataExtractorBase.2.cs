/*
 * Extracts one typed value from a zip archive. The constructor fixes a filter that must match
 * exactly one entry, and a subclass turns that entry's stream into T. Every Extract overload
 * funnels into Extract(Stream), and every TryExtract overload into TryExtract(Stream), which turns
 * any failure during extraction into false.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace DALTETEC.OneClick.Contracts.LMG.PuZ
{
    public abstract class ZipDataExtractorBase<T>
    {
        private readonly Func<ZipArchiveEntry, bool> _entryFilter;

        protected ZipDataExtractorBase(Func<ZipArchiveEntry, bool> entryFilter)
        {
            if (entryFilter == null)
            {
                throw new ArgumentNullException("entryFilter");
            }

            _entryFilter = entryFilter;
        }

        public T Extract(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // ZipArchive opens in read mode and is not left open, so disposing it also closes the
            // stream passed in by the caller.
            using (var archive = new ZipArchive(stream))
            {
                // Single throws when no entry or more than one entry matches, for example when two
                // files both end in the filter's suffix.
                var entry = archive.Entries.Single(_entryFilter);
                // This runs inside the using, so the subclass must finish reading the entry before
                // the archive is disposed.
                return ExtractFromZipEntryStream(entry.Open());
            }
        }

        public T Extract(string path)
        {
            if (String.IsNullOrWhiteSpace(path))
            {
                throw new FormatException("path");
            }

            using (var stream = File.OpenRead(path))
            {
                return Extract(stream);
            }
        }

        public T Extract(byte[] content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            using (var memorystream = new MemoryStream(content))
            {
                return Extract(memorystream);
            }
        }

        public bool TryExtract(Stream stream, out T obj)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            try
            {
                obj = Extract(stream);
                return true;
            }
            catch
            {
                // Any exception from Extract ends here with default(T), including an invalid
                // archive, a filter mismatch or a parse error.
                obj = default(T);
                return false;
            }
        }

        public bool TryExtract(string path, out T obj)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException("path");
            }

            // File.OpenRead runs outside the catch, so a missing or unreadable file throws instead
            // of returning false.
            using (var stream = File.OpenRead(path))
            {
                return TryExtract(stream, out obj);
            }
        }

        public bool TryExtract(byte[] content, out T obj)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            using (var memorystream = new MemoryStream(content))
            {
                return TryExtract(memorystream, out obj);
            }
        }

        protected abstract T ExtractFromZipEntryStream(Stream entryStream);
    }
}
