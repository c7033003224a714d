/*
 * Declares two protobuf enums whose OriginalName attributes record each member's lowercase proto
 * name.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace eldetec.cpm.api.proto3 {
  #region Enums
  public enum Usage {
    /// <summary>
    /// An unset proto3 enum field holds zero, so it reads as Contact.
    /// </summary>
    [pbr::OriginalName("contact")] Contact = 0,
    [pbr::OriginalName("employee")] Employee = 1,
  }

  #endregion

  #region Messages
  #endregion

}
namespace eldetec.cpm.api.proto3.response {

  #region Enums
  public enum ErrorType {
    /// <summary>
    /// Validation is the only member and is zero, so an unset ErrorType reads as Validation.
    /// </summary>
    [pbr::OriginalName("validation")] Validation = 0,
  }

  #endregion

}
