/*
 * Wraps a key dictionary for ISAM lookups and stores it with every key rewritten to upper case and
 * with underscores instead of hyphens.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class KeyRecord
    {
        public Dictionary<string, Object> keyDict;

        public KeyRecord(Dictionary<string, Object> keyDict)
        {
            ReplaceHyphenByUnderlineAndUpperCase(ref keyDict);
            this.keyDict = keyDict;
        }

        private static void ReplaceHyphenByUnderlineAndUpperCase (ref Dictionary<string, Object> dict)
        {
            // Builds a new dictionary, so the caller's map is untouched. Keys that collide after
            // rewriting, such as "kx-pnr" and "KX_PNR", make ToDictionary throw.
            dict = dict.Select(x => new KeyValuePair<string, Object>(x.Key.Replace("-", "_").ToUpper(), x.Value))
                .ToDictionary(x => x.Key, x => x.Value);
        }
    }
}
