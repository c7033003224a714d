/*
 * Loads the version XML once and answers, per data name, whether a version number is valid today,
 * is too old or expired, or is not supported.
 */
using System;
using System.Linq;
using DALTETEC.OneClick.Contracts.LMG.PuZ;

namespace DALTETEC.OneClick.Contracts.SVVersionValidator
{
    public class SVVersionValidate
    {
        private SVDataList SvData { get;}

        public const string VERSION_FILE = "DSVNR.XML";

        /// <summary>
        /// A null or empty path throws ArgumentNullException. Otherwise the file is read once here,
        /// and every later call uses that result.
        /// </summary>
        public SVVersionValidate(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentNullException(nameof(filePath));
            SvData = GenericXmlSerializer.Deserialize<SVDataList>(filePath);
        }


        /// <summary>
        /// Example with versions 2 to 4 registered: 1 gives VersionFailure and 5 gives
        /// VersionNotSupported. An unknown name makes min and max null, so the lifted comparisons
        /// are false and the null record ends in VersionFailure. SingleOrDefault throws when two
        /// records share a name.
        /// </summary>
        public SvVersionValidationResult IsVersionAllowed(int versionNr, string dataName)
        {
            var registeredRecord = SvData.Items.SingleOrDefault(d=>d.Name==dataName);
            var min = registeredRecord?.Versions.OrderBy(v => v.VersionNr).FirstOrDefault();
            var max = registeredRecord?.Versions.OrderByDescending(v => v.VersionNr).FirstOrDefault();

            if (versionNr < min?.VersionNr) return SvVersionValidationResult.VersionFailure;
            if (versionNr > max?.VersionNr) return SvVersionValidationResult.VersionNotSupported;

            var dtNow = DateTime.Now.Date;
            // Inside the range, the version is valid if today lies between ab and bis, where an
            // unset bis means no end. A passed bis gives failure. Anything else, such as a future
            // start or a number missing from the range, is not supported.
            if (registeredRecord != null && registeredRecord.Versions.Any(d => d.VersionNr == versionNr &&
                                                (dtNow >= d.StartDate.Date) &&
                                                (d.EndDate==DateTime.MinValue || dtNow <= d.EndDate.Date))) return SvVersionValidationResult.VersionValid;
            if (registeredRecord == null || registeredRecord.Versions.Any(d => d.VersionNr == versionNr && 
                                                (d.EndDate!=DateTime.MinValue) && (dtNow > d.EndDate.Date))) return SvVersionValidationResult.VersionFailure;
            return SvVersionValidationResult.VersionNotSupported;
        }
    }
}
