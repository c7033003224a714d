/*
 * Holds fixed string constants: four JSON file names, dotted property paths into tax, social
 * insurance and master data such as TaxData.TypeOfTaxation, and two regular expressions for list
 * indexes. Because every member is a compile-time constant, its value is copied into any code that
 * reads it.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class HybridLohnConstants
    {
        public const string HybridLohnChange = "HybridLohnChange.json";
        public const string HybridLohnChangeFull = "HybridLohnChangeFull.json";
        public const string HybridLohnChangeFullListe = "HybridLohnChangeFullListe.json";
        public const string MockHybridLohnChange = "MockHybridLohnChange.json";
        public const string TaxDataTaxFlatRate = "TaxData.TaxFlatRate";
        public const string TaxDataTypeOfTaxation = "TaxData.TypeOfTaxation";
        public const string UnemploymentInsurance = "SocialInsuranceData.ContributionGroupKey.UnemploymentInsurance";
        public const string PersonalNumber = "MasterData.PersonalNumber";
        public const string ExemptedFromUnemploymentInsurance = "SocialInsuranceData.ExemptedFromUnemploymentInsurance";
        public const string HealthInsurance = "SocialInsuranceData.ContributionGroupKey.HealthInsurance";
        public const string PensionInsurance = "SocialInsuranceData.ContributionGroupKey.PensionInsurance";
        /// <summary>
        /// Matches one bracketed decimal index such as "[3]"; an empty "[]" does not match because
        /// at least one digit is required.
        /// </summary>
        public const string ListenIndexPattern = @"\[[0-9]+\]";
        /// <summary>
        /// Matches only the digit run, so applied to "[12]" it yields "12".
        /// </summary>
        public const string ListenIndexPatternOnlyNumber = @"[0-9]+";
        public const string ContributionToPrivateHealthInsurance = "SocialInsuranceData.ContributionToPrivateHealthInsurance";
        public const string LongTermCareInsurance = "SocialInsuranceData.ContributionGroupKey.LongTermCareInsurance";
        public const string NetworkMemberId = "MasterData.NetworkMemberId.Value";
    }
}
