/*
 * Binds the XML root element "UserDataXml" to the shared resource fields and converts both ways to
 * UserdataXml. Toward this type, the operation enum becomes a string through GetStringValue and
 * the subtype through ToString. Toward UserdataXml, the string goes back through GetEnumValue, and
 * the other fields are copied.
 */
using System;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Enums;
using Daltetec.OneClick.Contracts.Extensions;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot("UserDataXml")]
    public class UserdataXmlSDNResource : UserdataXmlResource
    {
        /// <summary>
        /// Builds a new resource from a UserdataXml so it can be serialized under the "UserDataXml"
        /// root.
        /// </summary>
        public static implicit operator UserdataXmlSDNResource(UserdataXml input)
        {
            return new UserdataXmlSDNResource
            {
                Id = input.Id,
                Operation = input.Operation.GetStringValue<LmgOperation>(),
                OrganizationId = input.OrganizationId,
                MessageSubType = input.MessageSubType.ToString(),
                Description = input.Description,
                CreationDate = input.CreationDate,
                SofortmeldungID=input.SofortmeldungID
            };
        }
        public static implicit operator UserdataXml(UserdataXmlSDNResource input)
        {
            // Enum.Parse throws ArgumentException or ArgumentNullException when MessageSubType is
            // not a GenericMessageSubType name or is null.
            var messageSubType = (GenericMessageSubType)Enum.Parse(typeof(GenericMessageSubType), input.MessageSubType);
            return new UserdataXml
            {
                Id = input.Id,
                Operation = input.Operation.GetEnumValue<LmgOperation>(),
                OrganizationId = input.OrganizationId,
                MessageSubType = input.MessageSubType,
                Description = input.Description,
                CreationDate = input.CreationDate,
                SofortmeldungID = input.SofortmeldungID
            };
        }

    }
}
