using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.HybridLohn.HybridDataExchange;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using Xunit;
using static DALTETEC.OneClick.HybridLohn.HybridDataExchange.ProtobufDatafieldValidationRule;

namespace Daltetec.Lohn.Tests.HybridLohn
{
    public class ValidationTests
    {
        private static ProtoBufDataFieldMapper Field(string name, object value, string type, ProtobufDatafieldValidationRule rule, string block = null)
        {
            var field = new ProtoBufDataFieldMapper(name) { ValidationRules = new List<ValidationTargetContext> { new ValidationTargetContext { Rule = rule, RelatedProtobufDataFieldName = block } } };
            field.ProtobufFieldDefinition.Value = value;
            field.ProtobufFieldDefinition.TypeNameOfValue = type;
            return field;
        }

        [Fact]
        public void AcceptsFilledFieldsAndRejectsEmptyOnes()
        {
            Assert.True(ProtobufFieldDataValidationFactory.IsValid(Field("PersonalNumber", "1001", "String", ExistenzCheck), out var errors));
            Assert.Empty(errors);
            Assert.False(ProtobufFieldDataValidationFactory.IsValid(Field("PersonalNumber", "", "String", ExistenzCheck), out errors));
            Assert.Equal("PersonalNumber darf nicht leer sein!", Assert.Single(errors));
            Assert.False(ProtobufFieldDataValidationFactory.IsValid(Field("NetworkMemberId", new UUID { Value = Guid.Empty.ToString() }, "UUID", ExistenzCheck), out _));
            foreach (var (filled, empty, type) in new (object, object, string)[] { (new Date { Day = 1, Month = 4, Year = 2019 }, new Date(), "Date"), (new Money { Units = 15 }, new Money(), "Money"), (4711L, 0L, "Int64") })
            {
                Assert.True(ProtobufFieldDataValidationFactory.IsValid(Field("EntryDate", filled, type, ExistenzCheck), out _), type);
                Assert.False(ProtobufFieldDataValidationFactory.IsValid(Field("EntryDate", empty, type, ExistenzCheck), out _), type);
            }

            Assert.True(new List<ProtoBufDataFieldMapper> { Field("GermanPostalCode", null, "String", XorExistenzCheck), Field("ForeignPostalCode", "A-1010", "String", XorExistenzCheck) }.IsValid(XorExistenzCheck));
            Assert.False(new List<ProtoBufDataFieldMapper> { Field("GermanPostalCode", null, "String", XorExistenzCheck), Field("ForeignPostalCode", "", "String", XorExistenzCheck) }.IsValid(XorExistenzCheck));
            Assert.False(new List<ProtoBufDataFieldMapper> { Field("Iban", "DE02", "String", AllExistenzInBlockCheck), Field("Bic", "", "String", AllExistenzInBlockCheck) }.IsDataBlockValid());
            Assert.True(new List<ProtoBufDataFieldMapper> { Field("Iban", "", "String", AllExistenzInBlockCheck), Field("Bic", "", "String", AllExistenzInBlockCheck) }.IsDataBlockValid());
            Assert.False(new List<ProtoBufDataFieldMapper> { Field("Phone", "0301", "String", DoubletCheck), Field("Mobile", "0301", "String", DoubletCheck) }.IsValid(DoubletCheck));
            Assert.True(new List<ProtoBufDataFieldMapper> { Field("Phone", "0301", "String", DoubletCheck), Field("Mobile", "0172", "String", DoubletCheck) }.IsValid(DoubletCheck));
            const string plz = "XorCheckInOderAuslandsPLZ";
            Assert.True(new List<ProtoBufDataFieldMapper> { Field("City", "Berlin", "String", ConditionalExistenceCheck, plz), Field("GermanPostalCode", "10115", "String", XorExistenzCheck, plz), Field("ForeignPostalCode", "", "String", XorExistenzCheck, plz) }.IsValid(ConditionalExistenceCheck));
        }

        [Fact]
        public void ConfiguredRuleChecksConvertedField()
        {
            var config = Path.GetTempFileName();
            File.WriteAllText(config, "[{\"ProtobufDataFieldName\":\"MasterData.PersonalNumber\",\"ValidationTargetContexts\":[{\"Rule\":\"ExistenzCheck\"}]}]");
            var exchanger = new DataExchanger(config);
            var fields = exchanger.ConvertToHybridLohnDirection(new List<DaltetecKeyValueContext> { new DaltetecKeyValueContext { Key = "MasterData.PersonalNumber", Value = "" } });
            exchanger.ConvertTo<MasterData>(fields);
            Assert.Equal("MasterData.PersonalNumber darf nicht leer sein!", Assert.Single(fields.Single().ValidationErrors));
            File.Delete(config);
        }
    }
}
