using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DALTETEC.OneClick.Contracts.Extensions
{
    public static class JObjectExtension
    {
        /// <summary>
        /// One pair per leaf value, keyed by its JSON path ("data.CommunicationItems[2].Id.Value"), with
        /// a leading prefix cut off ("CommunicationItems[2].Id.Value"); null leaves only when includeNulls.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, object>> Flatten(this JObject obj, string prefix, bool includeNulls)
        {
            foreach (var leaf in obj.Descendants().OfType<JValue>())
            {
                if (leaf.Value == null && !includeNulls)
                    continue;
                var key = leaf.Path;
                if (!string.IsNullOrEmpty(prefix) && key.StartsWith(prefix, StringComparison.Ordinal))
                    key = key.Substring(prefix.Length);
                yield return new KeyValuePair<string, object>(key, leaf.Value);
            }
        }
    }
}
