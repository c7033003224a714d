using System;
using System.Diagnostics.CodeAnalysis;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Mapper, der zwischen einem Eigenschaftswert und dem Wert aus der Datenbank umwandelt.
    /// </summary>
    public abstract class TypeMapper
    {
        /// <summary>
        /// Destination Type
        /// </summary>
        public Type PropertyType { get; }

        /// <summary>
        /// Source Type
        /// </summary>
        public Type DatabaseType { get; }

        /// <summary/>
        /// <exception cref="ArgumentNullException"></exception>
        protected TypeMapper(Type propertyType, Type databaseType)
        {
            if (propertyType == null)
            {
                throw new ArgumentNullException(nameof(propertyType));
            }

            if (databaseType == null)
            {
                throw new ArgumentNullException(nameof(databaseType));
            }

            PropertyType = propertyType;
            DatabaseType = databaseType;
        }

        /// <summary/>
        /// <exception cref="ArgumentException"></exception>
        public abstract object MapToPropertyType(object value);

        /// <summary/>
        /// <exception cref="ArgumentException"></exception>
        public abstract object MapToDatabaseType(object value);
    }

    /// <summary>
    /// Hilfstyp, um das Mapping mit von/zu Object zu vereinfachen.
    /// </summary>
    /// <typeparam name="TProperty">Destination Type</typeparam>
    /// <typeparam name="TDatabase">Source Type</typeparam>
    public abstract class TypeMapper<TProperty, TDatabase> : TypeMapper
    {
        /// <summary/>
        /// <exception cref="ArgumentNullException"></exception>
        protected TypeMapper() : base(typeof(TProperty), typeof(TDatabase))
        {
        }

        /// <summary/>
        /// <exception cref="ArgumentException"></exception>
        public sealed override object MapToPropertyType(object value)
        {
            TDatabase t;
            try
            {
                // A null value passes this cast when TDatabase is a reference type; for a value
                // type it throws NullReferenceException, which is not turned into
                // ArgumentException.
                t = (TDatabase)value;
            }
            catch (InvalidCastException e)
            {
                throw new ArgumentException($"Parameter value muss vom Typ { typeof(TDatabase).Name } sein.", e);
            }
            // Calls the typed abstract overload, so subclasses implement only the typed pair and
            // the object overloads stay sealed.
            return MapToPropertyType(t);
        }

        /// <summary/>
        /// <exception cref="ArgumentException"></exception>
        public sealed override object MapToDatabaseType(object value)
        {
            TProperty p;
            try
            {
                // Same cast rule as above, applied to TProperty.
                p = (TProperty)value;
            }
            catch (InvalidCastException e)
            {
                throw new ArgumentException($"Parameter value muss vom Typ { typeof(TProperty).Name } sein.", e);
            }
            return MapToDatabaseType(p);
        }

        /// <summary>
        /// Wandelt den Datenbank-Datenträger-Typ in den Eigenschafts-Datenträgertyp um.
        /// </summary>
        /// <param name="value">Die umzuwandelnde Wert der Datenbank.</param>
        /// <returns>Der Eiegenschaftswert als <typeparamref name="TProperty"/>.</returns>
        /// <exception cref="ArgumentException"></exception>
        public abstract TProperty MapToPropertyType(TDatabase value);

        /// <summary>
        /// Wandelt den Eigenschaftswert in den Datenbank-Datenträger-Typ um.
        /// </summary>
        /// <param name="value">Der umzuwandelnde Wert der Eigenschaft.</param>
        /// <returns>Der umgewandelte Wert als <typeparamref name="TDatabase"/>.</returns>
        /// <exception cref="ArgumentException"></exception>
        public abstract TDatabase MapToDatabaseType(TProperty value);
    }
}
