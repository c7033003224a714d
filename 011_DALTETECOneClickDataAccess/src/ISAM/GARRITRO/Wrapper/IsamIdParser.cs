namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses the Ids from a file.
    /// </summary>
    internal static class IsamIdParser
    {
        #region Constants

        private const int IsamStandardFilenameLength = 8;

        private const string BaseFilenamePattern = "^[A-Z]+";

        private const string SingleIdPattern = @"\d{3,5}$";

        private const string FirstIdPattern = @"\d{3,5}$";

        /// <summary>
        /// Takes the two digits right after a leading "L" or "LO". For "LO12A345" the first id is
        /// 345 and the second is 12. Names not starting with L give 0.
        /// </summary>
        private const string SecondIdPattern = @"(?<=^LO{0,1})\d{2}";

        #endregion

        #region Methods

        /// <summary>
        /// Parses the Ids from a file.
        /// </summary>
        /// <param name="filePath">The path of the file to parse.</param>
        /// <param name="firstId">The first Id. Can be null.</param>
        /// <param name="secondId">The second Id. Can be null.</param>
        internal static void Parse(string filePath, out int firstId, out int secondId)
        {
            if (String.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentException("filePath");
            }

            // Upper-casing lets lower-case file names match the [A-Z] and "LO" patterns. The
            // extension is dropped before the length check.
            var filename = Path.GetFileNameWithoutExtension(filePath).ToUpper();

            if (filename.Length != IsamStandardFilenameLength)
            {
                throw new ArgumentException($"Dateiname muss {IsamStandardFilenameLength} Zeichen lang sein: '{filePath}'");
            }

            // The length of the leading run of letters decides between one and two ids. A name
            // that starts with a digit gives length 0 and throws.
            var baseFilename = Regex.Match(filename, BaseFilenamePattern).Value;

            switch (baseFilename.Length)
            {
                case 1: // KObjLeist, SFeh, etc.
                case 2: // LOLauf, LOGrupp, LOPers, etc.
                    ParseTwoIDs(filename, out firstId, out secondId);
                    break;
                case 3: // MAN, PRA, TAR, etc.
                case 4: // BANK, DIV, IESA, PERS, SOLL etc.
                    ParseOneId(filename, out firstId);
                    secondId = 0;
                    break;

                default:
                    throw new ArgumentException($"Ungültiger Dateiname '{filename}'");
            }
        }

        /// <inheritdoc/>
        private static void ParseOneId(string filename, out int firstId)
        {
            var firstIdMatch = Regex.Match(filename, SingleIdPattern);
            // When nothing matches, the empty value fails to parse and the id becomes 0 rather
            // than throwing.
            int.TryParse(firstIdMatch.Value, out firstId);
        }

        /// <inheritdoc/>
        private static void ParseTwoIDs(string filename, out int firstId, out int secondId)
        {
            var firstIdMatch = Regex.Match(filename, FirstIdPattern);
            int.TryParse(firstIdMatch.Value, out firstId);

            var secondIdMatch = Regex.Match(filename, SecondIdPattern);
            int.TryParse(secondIdMatch.Value, out secondId);
        }
        #endregion
    }
}
