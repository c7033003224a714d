/*
 * Wraps one variable-data entry in a context with its own id and version. It describes the entry
 * as JSON: wage type, date, amounts in several units, cost centre and cost unit, source, comment,
 * deletion flag and periods.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    using Newtonsoft.Json;

    public class VariableDataContext
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// Version is a non-nullable int and reads 0 when the key is missing.
        /// </summary>
        [JsonProperty("version")]
        public int Version { get; set; }
        [JsonProperty("variableData")]
        public VariableData VariableData { get; set; }
    }

    public class VariableData
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("wageType")]
        public int? WageType { get; set; }
        [JsonProperty("date")]
        public string Date { get; set; }
        /// <summary>
        /// The numeric measures are nullable, so an absent value stays null instead of 0 and can be
        /// told apart from an explicit zero.
        /// </summary>
        [JsonProperty("industrialMinute")]
        public long? IndustrialMinute { get; set; }
        /// <summary>
        /// Days, Amount, Hours and HourlyWage are single-precision floats with about seven
        /// significant digits. For example, 123456.78 is stored as 123456.78125.
        /// </summary>
        [JsonProperty("days")]
        public float? Days { get; set; }
        [JsonProperty("amount")]
        public float? Amount { get; set; }
        [JsonProperty("sourceType")]
        public string SourceType { get; set; }
        [JsonProperty("costCenterNumber")]
        public int? CostCenterNumber { get; set; }
        [JsonProperty("costCenterName")]
        public string CostCenterName { get; set; }
        [JsonProperty("costUnitNumber")]
        public int? CostUnitNumber { get; set; }
        [JsonProperty("costUnitName")]
        public string CostUnitName { get; set; }
        [JsonProperty("hours")]
        public float? Hours { get; set; }
        /// <summary>
        /// Deleted is a plain bool, so a missing key reads as not deleted.
        /// </summary>
        [JsonProperty("deleted")]
        public bool Deleted { get; set; }
        [JsonProperty("comment")]
        public string Comment { get; set; }
        [JsonProperty("hourlyWage")]
        public float? HourlyWage { get; set; }
        /// <summary>
        /// ReferencePeriod and BillingPeriod, like Date, stay raw strings, and no format is checked
        /// here.
        /// </summary>
        [JsonProperty("referencePeriod")]
        public string ReferencePeriod { get; set; }
        [JsonProperty("billingPeriod")]
        public string BillingPeriod { get; set; }
    }
}
