/*
 * Base for reading one value out of a zip archive: a subclass supplies a filter that must select
 * exactly one entry and a parser for that entry's stream. The path and byte-array overloads open a
 * stream and funnel into Extract(Stream); the TryExtract overloads wrap that call and turn any
 * exception into false with a default value.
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

        /// <summary>
        /// Must finish reading the entry before returning, because the archive and its underlying
        /// stream are disposed right after.
        /// </summary>
        protected abstract T ExtractFromZipEntryStream(Stream entryStream);

        protected ZipDataExtractorBase(Func<ZipArchiveEntry, bool> entryFilter)
        {
            if (entryFilter == null) throw new ArgumentNullException("entryFilter");

            _entryFilter = entryFilter;
        }

        public T Extract(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");

            // ZipArchive takes ownership of the stream, so the caller's stream is closed when
            // Extract returns.
            using (var zip = new ZipArchive(stream))
            {
                // Single throws when no entry or more than one entry matches the filter.
                var entry = zip.Entries.Single(_entryFilter);
                return ExtractFromZipEntryStream(entry.Open());
            }
        }

        public T Extract(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) throw new FormatException("path");

            using (var file = File.OpenRead(path))
            {
                return Extract(file);
            }
        }

        public T Extract(byte[] content)
        {
            if (content == null) throw new ArgumentNullException("content");

            using (var stream = new MemoryStream(content))
            {
                return Extract(stream);
            }
        }

        public bool TryExtract(Stream stream, out T obj)
        {
            if (stream == null) throw new ArgumentNullException("stream");

            try
            {
                obj = Extract(stream);
                return true;
            }
            catch
            {
                obj = default(T);
                return false;
            }
        }

        public bool TryExtract(string path, out T obj)
        {
            // Argument checks and File.OpenRead sit outside the catch, so a blank path or
            // unreadable file still throws.
            if (string.IsNullOrWhiteSpace(path)) throw new ArgumentNullException("path");

            using (var file = File.OpenRead(path))
            {
                return TryExtract(file, out obj);
            }
        }

        public bool TryExtract(byte[] content, out T obj)
        {
            if (content == null) throw new ArgumentNullException("content");

            using (var stream = new MemoryStream(content))
            {
                return TryExtract(stream, out obj);
            }
        }
    }
}
