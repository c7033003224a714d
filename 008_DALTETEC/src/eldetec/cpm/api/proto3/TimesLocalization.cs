using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    /// <summary>
    /// Kind of date in the times check result. 
    /// </summary>
    public enum TimesLocalization
    {
        /// <summary>
        /// PeriodEnd is zero and is therefore the reading when the kind is omitted. Keep the
        /// existing numbers when adding kinds.
        /// </summary>
        [pbr::OriginalName("period_end")] PeriodEnd = 0,
        [pbr::OriginalName("official_deadline")] OfficialDeadline = 1,
        [pbr::OriginalName("firm_delivery_date")] FirmDeliveryDate = 2,
        [pbr::OriginalName("client_delivery_date")] ClientDeliveryDate = 3,
    }
    #endregion
}
