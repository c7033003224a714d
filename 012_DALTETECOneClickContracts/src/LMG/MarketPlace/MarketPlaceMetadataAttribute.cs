/*
 * Names an app when placed on a MarketplaceAppDefinition subclass, or a configuration key plus the
 * DbType for converting its string value when placed on a property; the one-argument form uses
 * DbType.Object, and a null name throws.
 */
using System;
using System.Data;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    public class MarketPlaceMetadataAttribute : Attribute
    {
        public MarketPlaceMetadataAttribute(string propertyName)
            : this(propertyName, DbType.Object)
        {
        }

        public MarketPlaceMetadataAttribute(string propertyName, DbType dbType)
        {
            if (propertyName == null) throw new ArgumentNullException("propertyName");

            this.PropertyName = propertyName;
            this.DbType = dbType;
        }

        public string PropertyName { get; private set; }

        public DbType DbType { get; private set; }
    }
}
