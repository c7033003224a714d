/*
 * Tags app definition classes with their lookup name, and tags their properties with a
 * configuration key and the DbType used to convert its string value. DbType defaults to Object,
 * and a null name throws ArgumentNullException.
 */
using System;
using System.Data;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    public class MarketPlaceMetadataAttribute : Attribute
    {
        public MarketPlaceMetadataAttribute(string propertyName) : this(propertyName, DbType.Object)
        { }

        public MarketPlaceMetadataAttribute(string propertyName, DbType dbType)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            PropertyName = propertyName;
            DbType = dbType;
        }

        public string PropertyName { get; private set; }
        public DbType DbType { get; private set; }
    }
}
