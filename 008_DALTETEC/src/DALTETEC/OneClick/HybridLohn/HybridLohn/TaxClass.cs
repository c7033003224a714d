/*
 * Maps wage tax classes one to six onto protobuf values. Each number equals its class number, and
 * zero stands for unset.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// B_TAX_CLASS
    /// </summary>
    public enum TaxClass
    {
        /// <summary>
        /// not set.
        /// </summary>
        [pbr::OriginalName("TC_NOT_SET")] TcNotSet = 0,
        /// <summary>
        /// The numbers match the class, so casting TcClass3 to int yields 3. Keep them aligned if
        /// members change.
        /// </summary>
        [pbr::OriginalName("TC_CLASS_1")] TcClass1 = 1,
        [pbr::OriginalName("TC_CLASS_2")] TcClass2 = 2,
        [pbr::OriginalName("TC_CLASS_3")] TcClass3 = 3,
        [pbr::OriginalName("TC_CLASS_4")] TcClass4 = 4,
        [pbr::OriginalName("TC_CLASS_5")] TcClass5 = 5,
        [pbr::OriginalName("TC_CLASS_6")] TcClass6 = 6,
    }

    #endregion
}
