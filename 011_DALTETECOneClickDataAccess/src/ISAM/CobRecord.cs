/*
 * Holds one record as a field-name-to-value dictionary, together with a company number and the
 * status code from the read that produced it. Every getter and UpdateValue first normalizes the
 * field name, so 'pers-nr' and 'PERS_NR' reach the same entry. Getters cast the stored value
 * directly, so the stored type must match the getter exactly. Ds stays null for a record built
 * with the parameterless constructor, and it cannot be assigned later because the property is
 * get-only.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    public class CobRecord {
        public CobRecord()
            : this(0, null, MistCodes.Undefined) {
        }

        public CobRecord(IDictionary<string, object> ds)
            : this(0, ds, MistCodes.Undefined) {
        }

        public CobRecord(long finr, IDictionary<string, object> ds)
            : this(finr, ds, MistCodes.Undefined) {
        }

        /// <summary>
        /// Every other constructor chains here, with finr 0 and MistCodes.Undefined where those are
        /// not given. The dictionary is stored as passed, so UpdateValue writes into the caller's
        /// dictionary.
        /// </summary>
        public CobRecord(long finr, IDictionary<string, object> ds, MistCodes mistCode) {
            FirmenNr = finr;
            Ds = ds;
            MistCode = mistCode;
        }

        public long FirmenNr { get; }

        public IDictionary<string, object> Ds { get; }

        public MistCodes MistCode { get; }

        #region Lese Rückgabe-Parameter

        /// <summary>
        /// A boxed int fails this cast, which is why UpdateValue widens ints to long. A missing key
        /// throws from the dictionary indexer.
        /// </summary>
        public long GetLong(string fieldName) {
            return (long)GetObj(fieldName);
        }

        public decimal GetDec(string fieldName) {
            return (decimal)GetObj(fieldName);
        }

        public IsamDate GetDate(string fieldName) {
            // ISAM reads and UpdateValue hold IsamDate values; a yyyyMMdd string handed in is parsed.
            return GetObj(fieldName) as IsamDate ?? IsamDate.Parse(GetStr(fieldName), IsamDateFmt.JJJJMMTT, DateDel.None);
        }

        public string GetStr(string fieldName) {
            return (string)GetObj(fieldName);
        }

        public Guid GetGuid(string fieldName) {
            return (Guid)GetObj(fieldName);
        }

        /// <summary>
        /// Shared by all getters, so they all get the same name normalization and missing-key
        /// behavior.
        /// </summary>
        public object GetObj(string fieldName) {
            ReplaceHyphenAndDoUpper(ref fieldName);
            return Ds[fieldName];
        }

        #endregion

        #region Werte setzen

        public void UpdateValue(string fieldName, object value) {
            ReplaceHyphenAndDoUpper(ref fieldName);
            // Ints are widened to long, so GetLong can read them back; dates stay IsamDate, the
            // type that reads give and that the write converts.
            if (value is int) {
                value = Convert.ToInt64(value);
            }

            Ds[fieldName] = value;
        }

        /// <summary>
        /// Hyphens become underscores and the result is upper-cased with the current culture, so
        /// 'lfd-nr' becomes 'LFD_NR'.
        /// </summary>
        private static void ReplaceHyphenAndDoUpper(ref string fieldName) {
            fieldName = fieldName.Replace('-', '_').ToUpper();
        }

        #endregion
    }
}
