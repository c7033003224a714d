/*
 * Maps one named field between a Lohn definition and a Protobuf definition and holds its
 * validation state. The constructor strips an optional "NC;" prefix from the name, which turns
 * conversion off, and gives both definitions the resulting name. Assigning ValidationRules derives
 * IsRequiredField, and an empty ValidationErrors list makes IsValid true. KvValidationTargetContxt
 * pairs two mappers as a key and a value, and Enterprise Library validators require both to be
 * non-null.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    [XorDataValidator]
    public class KvValidationTargetContxt
    {
        [NotNullValidator(MessageTemplate = "Key darf nicht null sein.")]
        public ProtoBufDataFieldMapper Key { get; set; }

        [NotNullValidator(MessageTemplate = "Value darf nicht null sein.")]
        public ProtoBufDataFieldMapper Value { get; set; }
    }

    [ProtobufDataValidator]
    public class ProtoBufDataFieldMapper
    {
        private List<ValidationTargetContext> _validationRules;

        public ProtoBufDataFieldMapper(string fieldName)
        {
            // Order matters here: this assignment runs while ShouldBeConverted is still false, so
            // the setter keeps an empty list. ShouldBeConverted becomes true next, and
            // InitDataFields may then reset it.
            ValidationRules = new List<ValidationTargetContext>();
            ValidationErrors = new List<string>();
            ShouldBeConverted = true;

            // fieldName must be non-null, because InitDataFields calls Split on it.
            fieldName = InitDataFields(fieldName);

            LohnFieldDefinition = new MapFieldDefinition();
            ProtobufFieldDefinition = new MapFieldDefinition();

            LohnFieldDefinition.Name = fieldName;
            ProtobufFieldDefinition.Name = fieldName;
            FieldName = fieldName;
        }

        /// <summary>
        /// Examples: "Street" gives Street with conversion on, "NC;Street" gives Street with
        /// ShouldBeConverted false, and "XY;Street" gives Street with it true. Three or more parts
        /// match no case, so the whole string comes back with its semicolons and conversion stays
        /// on. The NC comparison is ordinal and case-sensitive.
        /// </summary>
        private string InitDataFields(string fieldName)
        {
            var fields = fieldName.Split(';');
            switch (fields.Length)
            {
                case 1:
                    fieldName = fields[0];
                    break;
                case 2:
                    ShouldBeConverted = !fields[0].Equals("NC");
                    fieldName = fields[1];
                    break;
            }

            return fieldName;
        }

        #region Properties

        [JsonIgnore]
        public bool IsConverted { get; set; }

        /// <summary>
        /// Lohnbasierendes Feld
        /// </summary>
        public MapFieldDefinition LohnFieldDefinition { get; set; }

        /// <summary>
        /// Das Protobuf Feld
        /// </summary>
        public MapFieldDefinition ProtobufFieldDefinition { get; set; }

        public bool IsRequiredField { get; set; }

        public bool ShouldBeConverted { get; set; }

        public bool IsDestinationFieldAList { get; set; }

        public string FieldName { get; set; }

        public List<ValidationTargetContext> ValidationRules
        {
            get => _validationRules;
            // Each assignment replaces the list. When ShouldBeConverted is false, the value is
            // dropped and an empty list is kept. Otherwise the given list is stored as is, even
            // when null, and only a non-empty list recomputes IsRequiredField.
            set
            {
                _validationRules = new List<ValidationTargetContext>();
                if (!ShouldBeConverted)
                {
                    _validationRules.Clear();
                    return;
                }

                _validationRules = value;
                if (_validationRules == null || _validationRules.Count == 0)
                {
                    return;
                }

                IsRequiredField = _validationRules.Any(x => x.Rule == ProtobufDatafieldValidationRule.ExistenzCheck);
            }
        }

        /// <summary>
        /// Enumerable.Any throws on a null list, so ValidationErrors must stay non-null.
        /// </summary>
        public bool IsValid => !ValidationErrors.Any();

        public List<string> ValidationErrors { get; set; }

        #endregion
    }
}
