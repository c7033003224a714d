using DALTETEC.OneClick.Contracts.BuisnessObjects;
using System;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    /// <summary>
    /// Members are matched by name when serialized, so renaming a property changes the expected
    /// payload unless the DataMember sets Name explicitly, as TemplateId does by mapping to
    /// CircleTemplateItemId. Fields the payload omits keep their defaults: Guid.Empty for the ids,
    /// zero for Flags and Usage, null for strings and NetworkMemberId.
    /// </summary>
    [DataContract]
    public sealed class CirclePortalApi
    {
        /// <summary>
        /// Gets or sets the circle identifier.
        /// </summary>
        /// <value>
        /// The circle identifier.
        /// </value>
        [DataMember]
        public Guid CircleId { get; set; }

        /// <summary>
        /// Gets or sets the template identifier.
        /// </summary>
        /// <value>
        /// The template identifier.
        /// </value>
        [DataMember(Name="CircleTemplateItemId")]        
        public Guid TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>
        /// The flags.
        /// </value>
        [DataMember]
        public int Flags { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the network member identifier.
        /// </summary>
        /// <value>
        /// The network member identifier.
        /// </value>
        [DataMember]
        public Guid? NetworkMemberId { get; set; }

        /// <summary>
        /// Gets or sets the organization identifier.
        /// </summary>
        /// <value>
        /// The organization identifier.
        /// </value>
        [DataMember]
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// Gets or sets the usage.
        /// </summary>
        /// <value>
        /// The usage.
        /// </value>
        [DataMember]
        public int Usage { get; set; }

        /// <summary>
        /// Circle portal api object to domain object model.
        /// </summary>
        /// <returns></returns>
        public Circle ToDomainObject()
        {
            // Copies every member one-for-one with no checks or defaults, so null Name or
            // Description, a null NetworkMemberId and empty Guids reach the Circle unchanged. A
            // field added to the contract is not carried over unless it is also set here.
            return new Circle
            {
                CircleId = CircleId,
                TemplateId = TemplateId,
                Description = Description,
                Flags = Flags,
                Name = Name,
                NetworkMemberId = NetworkMemberId,
                OrganizationId = OrganizationId,
                Usage = Usage
            };
        }
    }
}
