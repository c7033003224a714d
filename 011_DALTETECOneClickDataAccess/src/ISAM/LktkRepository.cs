/*
 * Converts LegacyKotoko objects to and from raw record bytes without touching any storage. The
 * constructor fetches the table definition from Sbt, using the name in the TableAttribute on
 * LegacyKotoko. IsamByteConverter then maps between bytes and a field dictionary by that
 * definition, and IsamFieldMapper maps between that dictionary and the object.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.Contracts;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using SBT = DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class LktkRepository
    {
        private readonly IsamFieldMapper<LegacyKotoko> _mapper;

        public LktkRepository()
        {
            // Throws ArgumentException when LegacyKotoko has no TableAttribute or the attribute's
            // name is blank, so no instance is created without a definition lookup.
            InitIsamTableDefinition();
            _mapper = new();
        }

        /// <summary>
        /// Gets or sets the table definition.
        /// </summary>
        public SBT.IsamTableDefinition TableDefinition { get; set; }

        #region Lktk-Object <-> Bytes
        // ReSharper disable once UnusedMember.Global
        public LegacyKotoko? MapBytesToKotokoObject(byte[] bytes)
        {
            // Works in two stages: bytes become a field dictionary by the table definition, then
            // the mapper turns the dictionary into an object.
            IDictionary<string, object?> values = IsamByteConverter.ToDictionary(TableDefinition, bytes);
            return MapToObject(values);
        }

        // ReSharper disable once UnusedMember.Global
        public byte[] MapKotokoObjectToBytes(LegacyKotoko obj)
        {
            // Reverses MapBytesToKotokoObject: the mapper turns the object into a dictionary,
            // which is then laid out as bytes by TableDefinition.
            IDictionary<string, object?> values = MapFromObject(obj!);
            return IsamByteConverter.FromDictionary(TableDefinition, values);
        }

        #endregion

        #region InitTableDefinition

        /// <summary>
        /// Initializes the Table-Definition.
        /// </summary>
        private void InitIsamTableDefinition()
        {
            var tableName = GetTableName();
            var sbtInstance = SBT.Sbt.GetSbtInstance;

            // Whatever Sbt returns is stored as it is, and both byte conversions rely on it.
            TableDefinition = sbtInstance.GetTableDefinition(tableName);
        }

        private static string GetTableName()
        {
            // The name comes by reflection from the attribute on LegacyKotoko, not from the class
            // name.
            TableAttribute? attr = typeof(LegacyKotoko).GetCustomAttribute<TableAttribute>();
            if (attr == null)
                throw new ArgumentException("Fehlendes TableAttribute für Typ '"
                    + typeof(LegacyKotoko).Name + "'");

            var tableName = attr.Name;
            if (string.IsNullOrWhiteSpace(tableName))
                throw new ArgumentException("Leerer Name in TableAttribute für Typ '"
                    + typeof(LegacyKotoko).Name + "'");

            return tableName;
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Wandelt IDictionary<string, object> in LegacyKotoko-Objekt um.
        /// </summary>
        /// <param name="values">Key-Value-Paare</param>
        /// <returns>LegacyKotoko-Objekt</returns>
        private LegacyKotoko MapToObject(IDictionary<string, object?> values)
        {
            return _mapper.MapDictionaryToObject(values);
        }

        /// <summary>
        /// Mapping von LegacyKotoko-Objekt in IDictionary<string, object>
        /// </summary>
        private IDictionary<string, object?> MapFromObject(LegacyKotoko obj)
        {
            return _mapper.MapObjectToDictionary(obj);
        }
        #endregion
    }

}
