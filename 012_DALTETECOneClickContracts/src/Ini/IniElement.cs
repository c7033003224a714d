using System;

namespace DALTETEC.OneClick.Contracts.Ini
{
    /// <summary>
    /// Stellt den Basisdatentyp für Elemente einer Ini-Datei dar.
    /// </summary>
    public abstract class IniElement : IEquatable<IniElement>
    {
        /// <summary>
        /// A blank key throws FormatException rather than ArgumentException, with the parameter
        /// name as its message.
        /// </summary>
        protected IniElement(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new FormatException("key");
            }

            Key = key;
        }

        /// <summary>
        /// Liefert den Schlüssel des Ini-Elements.
        /// </summary>
        public string Key { get; }

        /// <inheritdoc />
        public bool Equals(IniElement other)
        {
            // Equality is by Key alone, ordinal and case-sensitive. Sets of sections or entries
            // therefore treat two elements with the same key as one, whatever their values.
            return other != null && string.Equals(Key, other.Key);
        }

        /// <inheritdoc />
        public sealed override bool Equals(object obj)
        {
            return Equals(obj as IniElement);
        }

        /// <inheritdoc />
        public sealed override int GetHashCode()
        {
            return Key.GetHashCode();
        }
    }
}
