/*
 * Binds the XML root element "userdataxml" to the shared resource fields and converts both ways to
 * UserdataXml. Going to UserdataXml, the operation string becomes an LmgOperation through
 * GetEnumValue. Going back, the enum becomes a string through GetStringValue and the message
 * subtype through ToString, while ids, description and dates are copied unchanged.
 */
using System;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Enums;
using Daltetec.OneClick.Contracts.Extensions;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot("userdataxml")]
    public class UserdataXmlDefaultResource : UserdataXmlResource
    {
        public static implicit operator UserdataXml(UserdataXmlDefaultResource input)
        {
            // Enum.Parse throws ArgumentException when MessageSubType names no
            // GenericMessageSubType member, and ArgumentNullException when it is null, so such
            // input makes the conversion fail.
            var messageSubType = (GenericMessageSubType)Enum.Parse(typeof(GenericMessageSubType), input.MessageSubType);
            return new UserdataXml
            {
                Id = input.Id,
                Operation = input.Operation.GetEnumValue<LmgOperation>(),
                OrganizationId = input.OrganizationId,
                MessageSubType = input.MessageSubType,
                Description = input.Description,
                CreationDate = input.CreationDate,
                SofortmeldungID = input.SofortmeldungID,

            };
        }
        /// <summary>
        /// Runs when a UserdataXml is assigned where this type is expected, such as before
        /// serializing with the "userdataxml" root.
        /// </summary>
        public static implicit operator UserdataXmlDefaultResource(UserdataXml input)
        {

            return new UserdataXmlDefaultResource
            {
                Id = input.Id,
                Operation = input.Operation.GetStringValue<LmgOperation>(),
                OrganizationId = input.OrganizationId,
                MessageSubType = input.MessageSubType.ToString(),
                Description = input.Description,
                CreationDate = input.CreationDate,
                SofortmeldungID = input.SofortmeldungID
            };
        }
    }
}
