namespace DALTETEC.OneClick.Contracts
{
    public enum IsamDateCenturyTypes
    {
        /// <summary>
        /// Default is zero; the last two members name a fixed century.
        /// </summary>
        Default,
        BirthDate,
        EntryDate,
        Century19Xx,
        Century20Xx
    }
}
