using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums

    /// <summary>
    /// The option for the new firm delivery date if the calculated delivery date is changed.
    /// The effect is described here:
    /// DELIVERY_DATE_MODIFY: The date is locked for recalculation.
    /// </summary>
    public enum Delivery_date_option
    {
        /// <summary>
        /// The date is locked for recalculation.
        /// </summary>
        [pbr::OriginalName("delivery_date_modify")] DeliveryDateModify = 0,
        /// <summary>
        /// The date unlocked for recalculation again.
        /// </summary>
        [pbr::OriginalName("delivery_date_revert_to_original")] DeliveryDateRevertToOriginal = 1,
    }
    #endregion
}
