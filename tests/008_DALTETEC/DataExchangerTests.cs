using System;
using System.Collections.Generic;
using System.Linq;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.HybridLohn.HybridDataExchange;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using Xunit;

namespace Daltetec.Lohn.Tests.HybridLohn
{
    public class DataExchangerTests
    {
        private static HybridLohnDataContext Pattern() => new HybridLohnDataContext
        {
            PersonalStamm =
            {
                new[] { "MasterData.NetworkMemberId.Value", "MasterData.PersonalNumber", "MasterData.BasicData.FirstName", "MasterData.BasicData.LastName", "CommunicationItem.Value", "CommunicationItem.Type" }
                    .Select(k => new DaltetecKeyValueContext { Key = k }).ToList()
            },
            KinderInformations = { new[] { "ChildInformation.FirstName", "ChildInformation.TaxIdentificationNumber" }.Select(k => new DaltetecKeyValueContext { Key = k }).ToList() }
        };

        private static string Employee(string number, string firstName, string mail, string child = "") =>
            "{\"id\":\"" + number + "\",\"version\":1,\"data\":{\"networkMemberId\":{\"value\":\"" + Guid.NewGuid() + "\"},\"personalNumber\":\"" + number +
            "\",\"basicData\":{\"firstName\":\"" + firstName + "\"},\"communicationItems\":[{\"id\":{\"value\":\"" + Guid.NewGuid() + "\"},\"type\":\"CT_E_MAIL1\",\"value\":\"" + mail + "\"}]" +
            child + "}}";

        private static string Child(string firstName, string taxId) =>
            ",\"childInformation\":[{\"id\":{\"value\":\"" + Guid.NewGuid() + "\"},\"firstName\":\"" + firstName + "\"" + (taxId == null ? "" : ",\"taxIdentificationNumber\":\"" + taxId + "\"") + "}]";

        private static Dictionary<string, object> Row(List<DaltetecKeyValueContext> row) => row.ToDictionary(x => x.Key, x => x.Value);

        [Fact]
        public void PortalChangesBecomeLegacyRowsAndBack()
        {
            var one = DataExchanger.GetChangesForOneAN(Employee("1001", "Max", "max@muster.de"), Pattern());
            Assert.Equal(2, one.PersonalStamm.Count);
            var master = Row(one.PersonalStamm[0]);
            Assert.Equal("1001", master["MasterData.PersonalNumber"]);
            Assert.Equal("Max", master["MasterData.BasicData.FirstName"]);
            Assert.False(master.ContainsKey("MasterData.BasicData.LastName"));
            var mail = Row(one.PersonalStamm[1]);
            Assert.Equal("max@muster.de", mail["CommunicationItem.Value"]);
            Assert.Equal(ContactType.CtEMail1, mail["CommunicationItem.Type"]);
            Assert.Equal(master["MasterData.NetworkMemberId.Value"], mail["MasterData.NetworkMemberId.Value"]);

            var several = DataExchanger.GetChangesForMultipleANs("[" + Employee("1001", "Max", "a@b.de") + "," + Employee("1002", "Erika", "c@d.de") + "]", Pattern());
            Assert.Equal(new object[] { "1001", "a@b.de", "1002", "c@d.de" },
                several.PersonalStamm.Select(r => r.First(x => x.Key == "MasterData.PersonalNumber" || x.Key == "CommunicationItem.Value").Value));

            // Each employee's child rows come from the caller's pattern, not from the previous employee's rows.
            var pattern = Pattern();
            var children = DataExchanger.GetChangesForMultipleANs("[" + Employee("1001", "Max", "a@b.de", Child("Tim", null)) + "," + Employee("1002", "Erika", "c@d.de", Child("Ida", "11"))
                + "," + Employee("1003", "Eva", "e@f.de", Child("Leo", "22")) + "]", pattern).KinderInformations.Select(Row).ToList();
            Assert.Equal(new object[] { "Tim", "Ida", "Leo" }, children.Select(r => r["ChildInformation.FirstName"]));
            Assert.Equal(new object[] { "11", "22" }, children.Skip(1).Select(r => r["ChildInformation.TaxIdentificationNumber"]));
            Assert.Equal(2, Assert.Single(pattern.KinderInformations).Count);

            var changes = "[{\"data\":{\"personalNumber\":\"1001\"}},{\"data\":{\"personalNumber\":\"1002\"}}]".SerializeChangesNew(new List<ProtoBufDataFieldMapper> { new ProtoBufDataFieldMapper("MasterData.PersonalNumber") });
            Assert.Equal(new object[] { "1001", "1002" }, changes.Select(c => Assert.Single(c).LohnFieldDefinition.Value));
            // A contract without a position matches no JSON entry; it gives no fields, and the conversion goes on.
            pattern.DiverseVertraege.Add(new List<DaltetecKeyValueContext> { new DaltetecKeyValueContext { Key = "CapitalBuildingContract.Institution" } });
            var contract = DataExchanger.GetChangesForOneAN(Employee("1001", "Max", "a@b.de", ",\"capitalBuilding\":{\"contracts\":[{\"institution\":\"Bank\"}]}"), pattern);
            Assert.Equal("1001", Row(contract.PersonalStamm[0])["MasterData.PersonalNumber"]);

            var exchanger = new DataExchanger();
            var data = exchanger.ConvertTo<MasterData>(exchanger.ConvertToHybridLohnDirection(one.PersonalStamm[0]));
            Assert.Equal("Max", data.BasicData.FirstName);
            Assert.Equal(master["MasterData.NetworkMemberId.Value"], data.NetworkMemberId.Value);

            var rows = new[] { ("MasterData.CommunicationItems.Note_1", "privat"), ("MasterData.PersonalNumber", "1001") }.Concat(Enumerable.Range(1, 12).Select(i => ("MasterData.CommunicationItems.Value_" + i, i + "@b.de")))
                .Select(x => new DaltetecKeyValueContext { Key = x.Item1, Value = x.Item2 }).ToList();
            var items = exchanger.GetItems<DALTETEC.OneClick.HybridLohn.HybridLohn.CommunicationItem>(rows, ItemTypes.CommunicationItems);
            Assert.Equal(Enumerable.Range(1, 12).Select(i => i + "@b.de"), items.Select(x => x.Value));
            Assert.Equal("privat", items[0].Note);
            Assert.Equal("MasterData.PersonalNumber", Assert.Single(rows).Key);
        }
    }
}
