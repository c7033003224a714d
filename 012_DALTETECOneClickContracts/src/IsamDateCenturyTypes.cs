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
        Century20Xx,
        // The names the data access uses for the same rules.
        FirstTwoDigit19XxYear = Default, BirthdayFirstTwoDigit19XxYearOffset = BirthDate,
        EintrittFirstTwoDigit19XxYearOffset = EntryDate, AlwaysAdd1900 = Century19Xx, AlwaysAdd2000 = Century20Xx
    }
}
