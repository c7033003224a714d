using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;
using Xunit;

namespace Daltetec.Lohn.Tests.HybridLohn
{
    public class BasicValuesConverterTests : IDisposable
    {
        private const string Ns = "DALTETEC.OneClick.HybridLohn.HybridLohn.";
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        // The export's dates and amounts are German-formatted, as on the payroll machines.
        public BasicValuesConverterTests() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        public void Dispose() => CultureInfo.CurrentCulture = culture;

        [Fact]
        public void ConvertsLegacyRecordsToProtobufFilesAndBack()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "export.csv"), new[]
            {
                "organizationDescription.organizationId;organizationDescription.clientNumber;MasterData.PersonalNumber;BasicData.FirstName;BasicData.Birthday;" + Ns + "ContractValues.EntryDate;" + Ns + "ContractValues.HourlyWage;" + Ns + "TaxValues.MonthlyAllowance;" + Ns + "TaxValues.TaxClass",
                "org1;42;1001;Max;24.12.1980;01.04.2019;15,75;-0,50;TcClass3"
            });
            var employee = Assert.Single(BasicValuesConverter.GetConvertedData(dir));
            Assert.Equal("1001", employee.MasterData.PersonalNumber);
            Assert.Equal("Max", employee.MasterData.BasicData.FirstName);
            Assert.Equal(new NullableDate { Day = 24, Month = 12, Year = 1980 }, employee.MasterData.BasicData.Birthday);
            Assert.Equal(new Date { Day = 1, Month = 4, Year = 2019 }, employee.MasterData.ContractData.EntryDate);
            Assert.Equal(TaxClass.TcClass3, employee.MasterData.TaxData.TaxClass);
            var employeeFields = new List<FieldDescriptorContext>();
            BasicValuesConverter.GetFieldsByReflection(employee.MasterData, employeeFields);
            var employeeLegacy = BasicValuesConverter.OutputDaltetecFieldValues(Path.Combine(dir, "employee.csv"), employeeFields);
            Assert.Equal("15,75", employeeLegacy["ContractValues.HourlyWage"]);
            Assert.Equal("-0,50", employeeLegacy["TaxValues.MonthlyAllowance"]);
            Assert.Equal("0", employeeLegacy["TaxValues.TaxFactor"]);
            var valueFields = new List<FieldDescriptorContext>();
            BasicValuesConverter.GetFieldsByReflectionOnlyValueFields(employee.MasterData, valueFields);
            Assert.Equal("Max", valueFields.Single(x => x.Modified_Protobuff_ID == "Employee.BasicData.FirstName").Value);
            Assert.True(BasicValuesConverter.HasValue(employee.MasterData.TaxData, false));

            var company = new Dictionary<string, string> { { "CompanyMasterData.Name", "Muster GmbH" }, { "CompanyMasterData.FederalState", "FsBadenWuerttemberg" }, { Ns + "Address.City", "Musterstadt" } };
            foreach (var name in new[] { "OperationNumber", "Name2", "Name3", "CountryIsoCode", "TaxAuthorityNumber", "CompanyLegalFormKey1", "CompanyLegalFormKey2", "OperationNumberPayrollProcessing", "OperationNumberPensionAdmin" })
                company.Add("CompanyMasterData." + name, "");
            var companyData = BasicValuesConverter.To<CompanyMasterData>(company, "CompanyMasterData", new Dictionary<string, string>());
            Assert.Equal("Musterstadt", companyData.Address.City);
            var wage = new Dictionary<string, string> { { "WageType.Number", "100" }, { "WageType.Name", "Gehalt" }, { "WageType.WagetypeplanNumber", "1" }, { "WageType.RecordingFormat", "RfMoneyAmount" } };
            var wageTypes = new WageTypes { Items = { BasicValuesConverter.To<WageType>(wage, "WageType", new Dictionary<string, string>()) } };

            BasicValuesConverter.Save(employee.DirectoryToProtoFiles, employee.MasterData);
            BasicValuesConverter.Save(employee.DirectoryToProtoFiles, companyData);
            BasicValuesConverter.Save(employee.DirectoryToProtoFiles, wageTypes);
            BasicValuesConverter.SaveLicenseInformation(employee.DirectoryToProtoFiles);
            byte[] Saved(string prefix) => File.ReadAllBytes(Directory.GetFiles(Path.Combine(dir, "org1_42"), prefix + "-*.protobuf").Single());
            Assert.Equal(employee.MasterData, MasterData.Parser.ParseFrom(Saved("employee")));
            Assert.Equal(companyData, CompanyMasterDataList.Parser.ParseFrom(Saved("company")).Items.Single());
            Assert.Equal(RecordingFormat.RfMoneyAmount, WageTypes.Parser.ParseFrom(Saved("wage-types")).Items[0].RecordingFormat);
            Assert.Contains(PredefinedFeature.PfMasterData, LicenseInformation.Parser.ParseFrom(Saved("license-information")).ActivatedFeatures);

            var fields = new List<FieldDescriptorContext>();
            BasicValuesConverter.GetFieldsByReflection(companyData, fields);
            var legacy = BasicValuesConverter.OutputDaltetecFieldValues(Path.Combine(dir, "company.csv"), fields);
            Assert.Equal("Muster GmbH", legacy["CompanyMasterData.Name#CompanyMasterData:3"]);
            Assert.Equal("FsBadenWuerttemberg", legacy["CompanyMasterData.FederalState#CompanyMasterData:8"]);
            Directory.Delete(dir, true);
        }
    }
}
