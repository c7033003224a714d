// Copies of LopnRepository, CobRecord, CommonTableRepositoryWith(out)FileId and IsamKeys, cut from
// DatatypeRepositories.cs; their files of their own are built.
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class LopnRepository : IsamRepositoryWithFileId<LegacyLopnRecord>
    {
        public LopnRepository(string dataDirectory) : base(dataDirectory)
        {
        }

        public LopnRepository(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }


    /// <summary>
    /// Field names are normalised before use, so 'pers-nr' reads the key 'PERS_NR'. Unknown names
    /// throw KeyNotFoundException.
    /// </summary>
    public class CobRecord
    {
        /// <summary>
        /// With this constructor Ds is null, so any field access throws.
        /// </summary>
        public CobRecord() : this(0, null, MistCodes.Undefined)
        {
        }

        public CobRecord(IDictionary<string, object> ds)
            : this(0, ds, MistCodes.Undefined)
        {
        }

        public CobRecord(long finr, IDictionary<string, object> ds)
            : this(finr, ds, MistCodes.Undefined)
        {
        }

        public CobRecord(long finr, IDictionary<string, object> ds, MistCodes mistCode)
        {
            FirmenNr = finr;
            Ds = ds;
            MistCode = mistCode;
        }

        public long FirmenNr { get; }
        public IDictionary<string, object> Ds { get; }

        public MistCodes MistCode { get; }

        /// <summary>
        /// These getters unbox directly, so the stored type must match exactly. For example, a long
        /// field read with GetDec throws InvalidCastException.
        /// </summary>
        public long GetLong(string fieldName) => (long)GetObj(fieldName);

        public decimal GetDec(string fieldName) => (decimal)GetObj(fieldName);

        /// <summary>
        /// The date is read from a string field in day.month.year form with dot separators.
        /// </summary>
        public IsamDate GetDate(string fieldName) => IsamDate.Parse(GetStr(fieldName), IsamDateFmt.DDMMYYYY, DateDel.Dot);

        public string GetStr(string fieldName) => (string)GetObj(fieldName);

        public Guid GetGuid(string fieldName) => (Guid)GetObj(fieldName);

        public object GetObj(string fieldName)
        {
            ReplaceHivenAndDoUpper(ref fieldName);

            return Ds[fieldName];
        }

        public void UpdateValue(string fieldName, object value)
        {
            ReplaceHivenAndDoUpper(ref fieldName);
            // Writes are converted to the types the getters expect: int becomes long, and IsamDate
            // becomes its dotted day.month.year string. Other values are stored as given.
            if (value is int)
                value = Convert.ToInt64(value);
            else if (value is IsamDate)
                value = ((IsamDate)value).ToString(IsamDateFmt.DDMMYYYY, DateDel.Dot);

            Ds[fieldName] = value;
        }

        private static void ReplaceHivenAndDoUpper(ref string fieldName) => fieldName = fieldName.Replace('-', '_').ToUpper();
    }


    public class CommonTableRepositoryWithoutFileId : Base.IsamRepositoryWithoutFileId<Contracts.LegacyData.CommonTableRecord>
    {
        public CommonTableRepositoryWithoutFileId(string dataDirectory) : base(dataDirectory)
        {
        }

        public CommonTableRepositoryWithoutFileId(string dataDirectory, SBT.IsamTableDefinition ismaDef) : base(dataDirectory, defFromProgram: ismaDef)
        {
        }

        public CommonTableRepositoryWithoutFileId(SqlConnectionData connectionData) : base(connectionData)
        {
        }
    }

    public class CommonTableRepositoryWithFileId : Base.IsamRepositoryWithFileId<Contracts.LegacyData.CommonTableRecord>
    {
        public CommonTableRepositoryWithFileId(string dataDirectory) : base(dataDirectory)
        {
        }
        public CommonTableRepositoryWithFileId(SqlConnectionData connectionData) : base(connectionData)
        {
        }

        public CommonTableRepositoryWithFileId(string dataDirectory, SBT.IsamTableDefinition tableDef) : base(dataDirectory, tableDef)
        {
        }

    }

    /// <summary>
    /// Key values are positional, so their order must follow the table's key fields.
    /// </summary>
    public class IsamKeys
    {
        public IsamKeys(params object[] keyValueList)
        {
            KeyArray = keyValueList;
        }

        public object[] KeyArray { get; }
    }
}
