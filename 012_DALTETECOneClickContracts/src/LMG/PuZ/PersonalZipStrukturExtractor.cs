/*
 * Reads a StrukturDto from a zip by picking the single entry whose name ends in .struktur.xml,
 * compared case-insensitively under the current culture. That entry's stream is then deserialized
 * as XML.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace DALTETEC.OneClick.Contracts.LMG.PuZ
{
    public sealed class PersonalZipStrukturExtractor : ZipDataExtractorBase<StrukturDto>
    {
        public PersonalZipStrukturExtractor()
            : base(e => e.Name.EndsWith(".struktur.xml", StringComparison.CurrentCultureIgnoreCase))
        {
        }

        protected override StrukturDto ExtractFromZipEntryStream(Stream entryStream)
        {
            if (entryStream == null)
            {
                throw new ArgumentNullException("entryStream");
            }

            return GenericXmlSerializer.Deserialize<StrukturDto>(entryStream);
        }
    }
}
