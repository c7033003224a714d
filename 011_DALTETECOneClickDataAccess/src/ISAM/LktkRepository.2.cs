/*
 * Converts raw ISAM record bytes into LegacyKotoko objects and back, going through a field
 * dictionary in both directions. When the repository is built, the table layout is looked up in
 * the Sbt singleton under the name in LegacyKotoko's Table attribute. IsamByteConverter uses that
 * layout to split or assemble the bytes, and IsamFieldMapper moves values between the dictionary
 * and the object. No data source is opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using LegacyKotoko = DALTETEC.OneClick.Contracts.LegacyKotoko;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    public class LktkRepository {
        private readonly IsamFieldMapper<LegacyKotoko> _mapper;

        public LktkRepository() {
            // Runs before the mapper is created. A missing or blank Table attribute throws
            // ArgumentException here, so construction fails.
            InitIsamTableDefinition();
            _mapper = new IsamFieldMapper<LegacyKotoko>();
        }

        /// <summary>
        /// Both mapping methods read this on every call, so replacing it changes the byte layout
        /// they use.
        /// </summary>
        public IsamTableDefinition TableDefinition { get; set; }

        public LegacyKotoko MapBytesToKotokoObject(byte[] bytes) {
            IDictionary<string, object> dictionary = IsamByteConverter.ToDictionary(TableDefinition, bytes);
            return MapToObject(dictionary);
        }

        public byte[] MapKotokoObjectToBytes(LegacyKotoko obj) {
            IDictionary<string, object> dictionary = MapFromObject(obj);
            return IsamByteConverter.FromDictionary(TableDefinition, dictionary);
        }

        private void InitIsamTableDefinition() {
            string tableName = GetTableName();

            Sbt sbt = Sbt.GetSbtInstance;
            TableDefinition = sbt.GetTableDefinition(tableName);
        }

        private static string GetTableName() {
            TableAttribute tableAttribute = typeof(LegacyKotoko).GetCustomAttribute<TableAttribute>();
            if (tableAttribute == null) {
                throw new ArgumentException("Fehlendes TableAttribute für Typ '" + typeof(LegacyKotoko).Name + "'");
            }

            string tableName = tableAttribute.Name;
            if (string.IsNullOrWhiteSpace(tableName)) {
                throw new ArgumentException("Leerer Name in TableAttribute für Typ '" + typeof(LegacyKotoko).Name +
                                            "'");
            }

            return tableName;
        }

        private LegacyKotoko MapToObject(IDictionary<string, object> values) {
            return _mapper.MapDictionaryToObject(values);
        }

        private IDictionary<string, object> MapFromObject(LegacyKotoko obj) {
            return _mapper.MapObjectToDictionary(obj);
        }
    }
}
