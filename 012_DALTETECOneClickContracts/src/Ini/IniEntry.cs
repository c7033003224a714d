namespace DALTETEC.OneClick.Contracts.Ini
{
    /// <summary>
    /// Stellt ein Key-Value Element einer Ini-Datei dar.
    /// </summary>
    public sealed class IniEntry : IniElement
    {
        public IniEntry(string key, string value) : base(key)
        {
            Value = value;
        }

        /// <summary>
        /// Liefert oder setzt den Wert des Elements.
        /// </summary>
        public string Value { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Renders as "key=value", e.g. "Version=17.00"; a null Value gives "Version=".
            return Key + "=" + Value;
        }
    }
}
