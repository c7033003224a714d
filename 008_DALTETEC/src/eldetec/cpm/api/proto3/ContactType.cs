using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    /// <summary>
    /// The type of a contact.
    /// </summary>
    public enum ContactType
    {
        /// <summary>
        /// Kanzlei
        /// </summary>
        [pbr::OriginalName("legal_entity")] LegalEntity = 0,
        /// <summary>
        /// Person
        /// </summary>
        [pbr::OriginalName("person")] Person = 1,
        /// <summary>
        /// Are both, a legal entity and a person.
        /// </summary>
        [pbr::OriginalName("person_legal_entity")] PersonLegalEntity = 2,
    }
    #endregion
}
