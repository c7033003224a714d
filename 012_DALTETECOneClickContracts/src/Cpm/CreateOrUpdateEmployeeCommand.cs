/*
 * Defines the XML shape of a create-or-update-employee command for XmlSerializer. A header carries
 * tenant and operation ids, followed by one Employee element per employee. Each employee holds a
 * member with a user name, organization allow and deny lists, and per-application access flags.
 * The classes hold no logic. XmlElement names on properties decide the element names, and XmlRoot
 * only applies when a class is itself the document root.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.Cpm
{
    using System.Xml.Serialization;
    

    /// <summary>
    /// Identifiers are wrapped rather than written as text: a TenantId element contains a single
    /// Value element, and OperationId, Id and Uuid follow the same pattern.
    /// </summary>
    [XmlRoot(ElementName = "TenantId")]
	public class TenantId
    {

        [XmlElement(ElementName = "Value")]
        public string Value { get; set; }
    }

    [XmlRoot(ElementName = "OperationId")]
    public class OperationId
    {

        [XmlElement(ElementName = "Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Serializes as Header despite the class name. A null TenantId or OperationId is left out of
    /// the output rather than written as an empty element.
    /// </summary>
    [XmlRoot(ElementName = "Header")]
    public class ContractsHeader
    {

        [XmlElement(ElementName = "TenantId")]
        public TenantId TenantId { get; set; }

        [XmlElement(ElementName = "TenantType")]
        public string TenantType { get; set; }

        [XmlElement(ElementName = "OperationId")]
        public OperationId OperationId { get; set; }
    }

    [XmlRoot(ElementName = "Id")]
    public class Id
    {

        [XmlElement(ElementName = "Value")]
        public string Value { get; set; }
    }

    [XmlRoot(ElementName = "AllowedList")]
    public class ContractsAllowedList
    {

        [XmlElement(ElementName = "Organizations")]
        public ContractsOrganizations Organizations { get; set; }

        /// <summary>
        /// Active is a non-nullable bool, so it is always written as true or false, even when
        /// Organizations is null and omitted.
        /// </summary>
        [XmlElement(ElementName = "Active")]
        public bool Active { get; set; }
    }

    [XmlRoot(ElementName = "DeniedList")]
    public class ContractsDeniedList
    {

        [XmlElement(ElementName = "Active")]
        public bool Active { get; set; }

        [XmlElement(ElementName = "Organizations")]
        public ContractsOrganizations Organizations { get; set; }
    }

    [XmlRoot(ElementName = "OrganizationAccess")]
    public class ContractsOrganizationAccess
    {

        [XmlElement(ElementName = "AllowedList")]
        public ContractsAllowedList AllowedList { get; set; }

        [XmlElement(ElementName = "DeniedList")]
        public ContractsDeniedList DeniedList { get; set; }
    }

    [XmlRoot(ElementName = "AppAccessEntry")]
    public class AppAccessEntry
    {

        [XmlElement(ElementName = "AppAccessId")]
        public string AppAccessId { get; set; }

        [XmlElement(ElementName = "IsAccessGranted")]
        public bool IsAccessGranted { get; set; }
    }

    [XmlRoot(ElementName = "Member")]
    public class ContractsMember
    {

        /// <summary>
        /// The member and its enclosing employee each have their own Id element, held in separate
        /// Id instances.
        /// </summary>
        [XmlElement(ElementName = "Id")]
        public Id Id { get; set; }

        [XmlElement(ElementName = "UserName")]
        public string UserName { get; set; }

        [XmlElement(ElementName = "OrganizationAccess")]
        public ContractsOrganizationAccess OrganizationAccess { get; set; }

        [XmlElement(ElementName = "AppAccessList")]
        public AppAccessList AppAccessList { get; set; }
    }

    [XmlRoot(ElementName = "Employee")]
    public class ContractsEmployee
    {
        [XmlElement(ElementName = "Id")]
        public Id Id { get; set; }

        [XmlElement(ElementName = "Member")]
        public ContractsMember Member { get; set; }
    }

    [XmlRoot(ElementName = "Uuid")]
    public class Uuid
    {

        [XmlElement(ElementName = "Value")]
        public string Value { get; set; }
    }
    
    [XmlRoot(ElementName = "AppAccessList")]
    public class AppAccessList
    {

        /// <summary>
        /// Because XmlElement sits on a List, entries are written as repeated AppAccessEntry
        /// siblings directly inside AppAccessList, with no extra wrapper. An empty list writes
        /// none.
        /// </summary>
        [XmlElement(ElementName = "AppAccessEntry")]
        public List<AppAccessEntry> AppAccessEntry { get; set; }
    }

    [XmlRoot(ElementName = "Organizations")]
    public class ContractsOrganizations
    {

        /// <summary>
        /// Same flattening: two organizations produce two Uuid siblings under Organizations, each
        /// with its own Value child.
        /// </summary>
        [XmlElement(ElementName = "Uuid")]
        public List<Uuid> Uuid { get; set; }
    }



    [XmlRoot(ElementName = "CreateOrUpdateEmployeeCommand")]
    public class ContractsCreateOrUpdateEmployeeCommand
    {
        [XmlElement(ElementName = "Header")]
        public ContractsHeader Header { get; set; }

        [XmlElement(ElementName = "Employee")]
        public List<ContractsEmployee> Employee { get; set; }


        /// <summary>
        /// Starting with an empty list lets callers add employees without a null check. If none are
        /// added, no Employee element is written.
        /// </summary>
        public ContractsCreateOrUpdateEmployeeCommand()
        {
            Employee = new List<ContractsEmployee>();
        }
    }
}
