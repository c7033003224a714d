/*
 * Attribute holding a content-type string that must not be empty. Null or empty input throws
 * ArgumentNullException, which happens only when reflection creates the attribute, not at compile
 * time.
 */
using System;

namespace DALTETEC.OneClick.Contracts.Attributes
{
    internal sealed class FileContentTypeStringAttribute : Attribute
    {
        public FileContentTypeStringAttribute(string contentTypeString)
        {
            if (string.IsNullOrEmpty(contentTypeString))
            {
                throw new ArgumentNullException("contentTypeString");
            }

            ContentTypeString = contentTypeString;
        }

        public string ContentTypeString
        {
            get;
        }
    }
}
