/*
 * Builds sample payroll protobuf files for tests. Employee MasterData and CompanyMasterData
 * messages are either built in memory by InitMasterData and InitCompanyMasterData, or, for the
 * employee case, parsed from an existing file and partly overwritten. Each message is then
 * serialized with WriteTo into a new file whose name carries a fresh GUID. Every Create method
 * returns the path it wrote, so callers can pass that file on. The employee creators take a file
 * path and write next to it, while the company creators treat their argument as a directory. No
 * state is kept between calls: each call builds or parses its own message and opens and closes its
 * own streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    /// <summary>
    /// Holds only static members, so it keeps no state; each call builds or reads a message from
    /// scratch.
    /// </summary>
    public class TestHybridData
    {
        /// <summary>
        /// Reads an existing employee file, stamps it with a new network member id, period 3/2022,
        /// personal number "123" and test names, and saves the result as a new file in the same
        /// directory. The input file itself is never modified.
        /// </summary>
        public static string CreateTestEmployeeData(string fileName)
        {
            MasterData masterData = null;
            
            // The read stream is disposed when this block ends, so the input file is closed before
            // the output is created; this still holds if the output lands in the same directory.
            using (var input = File.OpenRead(fileName))
            {
                // Google.Protobuf's ParseFrom throws InvalidProtocolBufferException when the file
                // is not a valid MasterData, so nothing is written in that case.
                masterData = MasterData.Parser.ParseFrom(input);
                // A new GUID on every run means two files made from the same source still have
                // different network member ids.
                masterData.NetworkMemberId = new UUID { Value = Guid.NewGuid().ToString() };
                var period = new YearMonth { Month = 3, Year = 2022 };
                masterData.Period = period;
                masterData.PersonalNumber = "123";
                // A parsed message can lack the BasicData submessage, so the names are set on the
                // existing object when present, or a new one is created holding only the two
                // names.
                if (masterData.BasicData != null)
                {
                    masterData.BasicData.FirstName = "TestUserFirstname";
                    masterData.BasicData.LastName = "TestUserLastname";

                }
                else
                {
                    masterData.BasicData = new BasicValues { FirstName = "TestUserFirstname", LastName = "TestUserLastname" };
                }

            }

            // Only the directory of the input path is kept. GetDirectoryName returns null for a
            // root path such as "C:\", which surfaces here as an InvalidOperationException. The
            // "D" format gives 32 hex digits in hyphenated groups, e.g.
            // "employee-xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.protobuf".
            fileName = Path.Combine(Path.GetDirectoryName(fileName) ?? throw new InvalidOperationException(),
                   $"employee-{Guid.NewGuid():D}.protobuf");
            // File.Create overwrites an existing file of the same name; the GUID in the name keeps
            // that from hitting an earlier output.
            using (var output = File.Create(fileName))
            {
                masterData.WriteTo(output);
            }

            return fileName;
        }

        /// <summary>
        /// Writes a minimal company message with only an identifier, operation number and name.
        /// Unlike the employee variant, the argument is used directly as the target directory, not
        /// as a file path.
        /// </summary>
        public static string CreateTestCompanyData(string fileName)
        {

            var input = new CompanyMasterData()
            {
                UniqueIdentifier = new UUID { Value = Guid.NewGuid().ToString() },
                OperationNumber = "12345",
                Name = "TestCompany",
            };

            // Combined as a directory: passing a file path here would place the output inside a
            // folder named after that file.
            fileName = Path.Combine(fileName,
                   $"company-{Guid.NewGuid():D}.protobuf");
            using (var output = File.Create(fileName))
            {
                input.WriteTo(output);
            }

            return fileName;
        }

        /// <summary>
        /// Same output naming as CreateTestEmployeeData, but the message comes entirely from
        /// InitMasterData and the given path is used only to choose the directory, so that file
        /// need not exist.
        /// </summary>
        public static string CreateTestEmployeeDataComplete(string fileName)
        {
            var masterData = InitMasterData();


            fileName = Path.Combine(Path.GetDirectoryName(fileName) ?? throw new InvalidOperationException(),
                   $"employee-{Guid.NewGuid():D}.protobuf");
            using (var output = File.Create(fileName))
            {
                masterData.WriteTo(output);
            }

            return fileName;
        }



        /// <summary>
        /// Writes the fully populated company message from InitCompanyMasterData into the directory
        /// given by the argument.
        /// </summary>
        public static string CreateTestCompanyDataComplete(string fileName)
        {
            var companyMasterData = InitCompanyMasterData();

            fileName = Path.Combine(fileName,
                   $"company-{Guid.NewGuid():D}.protobuf");
            using (var output = File.Create(fileName))
            {
                companyMasterData.WriteTo(output);
            }

            return fileName;
        }


        /// <summary>
        /// Fills nearly every MasterData section with fixed placeholder values so serialization
        /// covers as many fields as possible. Several local instances are assigned to many fields
        /// at once: date, money, uuid, period, days and minutes.
        /// </summary>
        public static MasterData InitMasterData()
        {
            Date date = new Date { Day = 1, Month = 1, Year = 2002 };
            // C# has no octal literals, so 010 is simply ten, the same Nanos value used for money
            // below.
            Decimal dec = new Decimal { Nanos = 010, Scale = 1, Units = 23 };
            var money = new Money { Nanos = 10, Scale = 1, Units = 23 };
            var nat = new NationalityIdentifier { Index = "0", Key = "000" };
            // This one uuid becomes the id of the employment period, the instant message, the
            // child entry, the compensation agreement and the communication item. NetworkMemberId
            // and EstablishmentId get their own fresh GUIDs.
            var uuid = new UUID { Value = Guid.NewGuid().ToString() };
            var days = new Days { Units = 2 };
            var minutes = new Minutes { Value = 2342 };
            var period = new YearMonth { Month = 1, Year = 2022 };
            // The message starts with only accident insurance and network id. Every other section
            // is attached by the assignments that follow.
            MasterData masterData = new MasterData
            {
                AccidentInsuranceData = new AccidentInsurance { NoSubjectOfAccidentInsurance = true, ReasonOfExemption = ReasonOfAccidentInsuranceExemption.RoaieEmploymentAbroad },
                NetworkMemberId = new UUID { Value = Guid.NewGuid().ToString() }
            };

            masterData.Address = new Address
            {
                AdditionalAddressLine = "df",
                City = "fs",
                CountryIsoCode = "dfs",
                CountryNationalityId = new NationalityIdentifier { Key = "df", Index = "df" },
                ForeignPostalCode = "dsf",
                GermanPostalCode = "4534",
                HouseNumber = "32",
                Street = "fdfdsf"
            };
            masterData.PermitDetails = new PermitDetails
            {
                MatriculationCertificateFrom = new Date { Day = 1, Month = 1, Year = 2002 },
                MatriculationCertificateUntil = new Date { Day = 1, Month = 1, Year = 2011 },
                ResidencePermitFrom = new Date { Day = 1, Month = 1, Year = 2002 },
                WorkPermitFrom = new Date { Day = 1, Month = 1, Year = 2002 },
                ResidencePermitUntil = new Date { Day = 1, Month = 1, Year = 2002 },
                WorkPermitUntil = new Date { Day = 1, Month = 1, Year = 2002 },
            };
            // Period 1/2022, unlike the 3/2022 that CreateTestEmployeeData stamps onto parsed
            // files.
            masterData.Period = period;
            masterData.BasicData = new BasicValues
            {
                Birthday = new NullableDate { Day = 1, Month = 1, Year = 2000 },
                NationalityKey = new NationalityIdentifier { Index = "ew", Key = "fds" },
                NamePrefix = "fdsaf",
                Gender = Gender.GFemale,
                BirthName = "dfdsf0",
                MaritalStatus = true,
                LastName = "fdsf0",
                FirstName = "fdsaf",
                NameAffix = "dsdf0",
                BirthNameAffix = "dfsf",
                Title = "dfsf",
                BirthNamePrefix = "fdsf"
            };
            // This pension section is replaced at the later PensionData assignment, which sets the
            // same four values. The later object is the one that ends up in the message.
            masterData.PensionData = new PensionValues
            {
                Contribution = PensionTypeContribution.PtcContributionFree,
                PensionStart = date,
                PensionType = PensionType.PtDisability,
                Specification = PensionTypeSpecification.PtsFullDisability,
            };

            masterData.EstablishmentId = new UUID { Value = Guid.NewGuid().ToString() };
            masterData.PersonalNumber = "fd";
            masterData.EmploymentPeriodId = uuid;

            masterData.CostCenterNumber = 2;
            masterData.EstablishmentExternalKey = "ff";
            masterData.CostUnitNumber = 12;
            masterData.FirstEntryDate = date;
            masterData.InstantMessageId = uuid;
            // Contracts is filled with a collection initializer, which calls Add on the existing
            // repeated field rather than assigning a new list. One contract is added, reusing
            // money for both amounts and period for both validity bounds.
            masterData.CapitalBuilding = new CapitalBuilding
            {
                EmployerShare = money,
                Contracts =
                {
                    new CapitalBuildingContract
                    {
                        // Placeholder bank data; nothing here checks the format of the IBAN or
                        // BIC.
                        Bic = "d",
                        ContractNumber = "fs00",
                        Deleted = true,
                        GrossValue = money,
                        Iban = "fsf",
                        Institution = "fgs",
                        PaymentInterval = PaymentInterval.PiHalfYearly,
                        Position = 23,
                        ValidFrom = period,
                        ValidTo = period
                    }
                }
            };


            // Repeated fields such as ChildInformation are appended to with Add, so each call to
            // InitMasterData yields exactly one child entry.
            masterData.ChildInformation.Add(new ChildInformation
            {
                BirthDate = date,
                Deleted = true,
                ExternalKey = "f",
                FirstName = "fs0",
                Gender = Gender.GFemale,
                Id = uuid,
                LastName = "fs0",
                ProofDate = date,
                TaxIdentificationNumber = "dfsf"
            });

            // HourlyRate gets an empty Percentage, so that submessage is present but holds default
            // values.
            masterData.ReducedHoursCompensation = new ReducedHoursCompensation()
            {
                BenefitContent = money,
                BenefitExclusion = true,
                BenefitNet = money,
                DeviatingPowerRate = ReducedHourCompensationPowerrate.RhcprNotSet,
                DeviatingTaxClass = TaxClass.TcClass1,
                FurtherTraining = ReducedHourCompensationFurtherTraining.RhcftFurtherTraining,
                HourlyRate = new Percentage(),
                PersonelChange = ReducedHourCompensationPersonelChange.RhcpcNotSet,
                PersonelChangeDate = date,
                ShortTimeAllowanceDepartment = "fs",
                SocialInsuranceRefund = StaSocialInsuranceRefund.SsirPercent100,
                TaxFactorExclusion = true
            };


            // Empty Decimal and Money instances are assigned to Amount and HourlyWage, so these
            // submessages exist with default contents, while CurrencyAmount carries the shared
            // money value.
            masterData.CompensationAgreements.Add(new CompensationAgreement()
            {
                CostUnitNumber = 233,
                Id = uuid,
                CostCenterNumber = 3242,
                CurrencyAmount = money,
                Amount = new Decimal(),
                Deleted = false,
                ExternalKey = "",
                HourlyWage = new Money(),
                PaymentInterval = PaymentInterval.PiHalfYearly,
                ValidFrom = new YearMonth { Month = 12, Year = 2002 },
                WageTypeNumber = "dfsf",

                ValidTo = new YearMonth { Month = 2, Year = 23 },
                WageTypeExternalKey = "3",

                WageTypeName = "dfsa"
            });


            // EntryDate and LeavingDate both use the shared date of 1 January 2002.
            masterData.ContractData = new ContractValues
            {
                EntryDate = date,
                LeavingDate = date,
                LeavingDueToDeath = true,
                MultipleEmploymentExist = true,
                OccupationKey = new OccupationKey
                {
                    FormOfContract = "dfs",
                    Position = "fdsf",
                    Key = "fdsf0",
                    HighestLevelOfEducation = "fdsf",
                    HighestSchoolDegree = "dfs",
                    PersonalLeasing = "fdsf"
                },
                HourlyWage = money,
                Seasonal = false

            };

            masterData.PaymentInformation = new PaymentInformation
            {
                Bic = "dfsf",
                Iban = "fdsf",
                PaymentMethod = PaymentMethod.PmBankTransfer
            };

            // Final pension values for the message, overriding the earlier assignment.
            masterData.PensionData = new PensionValues
            {
                PensionType = PensionType.PtDisability,
                Specification = PensionTypeSpecification.PtsFullDisability,
                Contribution = PensionTypeContribution.PtcContributionFree,
                PensionStart = date
            };

            // All four date fields reuse the same date instance.
            masterData.SeverelyDisabled = new SeverelyDisabledPerson()
            {
                Department = SeverelyDisabledDepartment.SddAnotherToSection152,
                ValidFrom = date,
                IsSectionActive = true,
                PersonGroup = SeverelyDisabledPersonGroup.SdpgBs1,
                Placement = "",
                ReferenceNumber = "",
                TrainingEnd = date,
                TrainingStart = date,
                ValidTo = date,
                WeeklyWorkingTime = SeverelyDisabledWeeklyWorkingTime.SdwwtEighteenAndMore
            };

            // Mixes empty strings and short placeholders, so both cases appear in the serialized
            // output. Every money-typed contribution and payment field points to the same money
            // instance.
            masterData.SocialInsuranceData = new SocialInsuranceValues()
            {
                Birthplace = "",
                ContinuedRemuneration = ContinuedRemuneration.CrCalendarDays,
                ContributionGroupKey = new ContributionGroupKey
                {
                    HealthInsurance = "",
                    LongTermCareInsurance = "",
                    PensionInsurance = "",
                    UnemploymentInsurance = ""
                },
                ContributionMethodU1U2 = ContributionMethodU1U2.CmuAll,
                ContributionToPrivateHealthInsurance = money,
                ContributionToPrivateNursingInsurance = money,

                CountryOfBirthIsoCode = "dfds",
                CountryOfBirthNationalityId = new NationalityIdentifier { Index = "dsf", Key = "dfsf" },
                DeviantHealthInsuranceCompanyNumber = "fdsf",
                EvidenceOfParenthood = true,
                ExemptedFromInsolvencyContribution = true,
                ExemptedFromUnemploymentInsurance = true,
                HasReceivedPayment = true,
                HealthInsuranceCompanyNumber = "dfsf",
                SickNoteOperatingPeriod = SickNoteOperatingPeriod.SnopDay1,
                TemporaryHealthInsuranceCompanyNumber = "dfd",
                MonthlyContributionToHealthInsurance = money,
                MonthlyContributionToNursingInsurance = money,
                PayInTransitionZone = true,
                PensionInsuranceStatus = PensionInsuranceStatus.PisCompulsory,
                PersonGroupKey = "",
                ReceivedPaymentData = new ReceivedPayment
                {
                    ContinuedPayment = money,
                    ContinuedPaymentHealthInsurance = money,
                    ContinuedPaymentPensionInsurance = money,
                    ContinuedPaymentUnemploymentInsurance = money,
                    Jurisdiction = Jurisdiction.JEast,
                    PaymentOverPensionMinimumContributionLimit = true,
                    PaymentWithoutUnemployedInsurance = false,
                    SinglePayment = money,
                    SinglePaymentHealthInsurance = money,
                    SinglePaymentPensionInsurance = money,
                    SinglePaymentUnemploymentInsurance = money,
                    SocialInsuranceDays = 32332
                },
                SickPayInsurance = false,
                SickPayInsuranceAmount = money,
                SocialInsuranceStatus = SocialInsuranceStatus.SisManagingDirectorLtd,
                SocialSecurityNumberNotKnown = false,
                SocialSecurityNumberValue = "dfs",

                TypeOfHealthInsurance = TypeOfHealthInsurance.TohiLaw,
                ApprenticeOnePercentRule = true,
                ContributionFromMonthlyGross = true,
                EarlyRetirementReducedHealhinsurance = true,
                FarmerPrivateInsured = true,
                HealthInsuranceExcemption = true,
                KeyOfTemporaryHealthInsurance = "",
                PartTimeRetirementBegin = date,
                PartTimeRetirementEnd = date,
                PartTimeRetirementModel = PartTimeRetirementModel.PtrmNoBlockmodel,
                PartTimeRetirementReducedHealhinsurance = true,
                PensionInsuranceCompanyNumber = "",
                PensionInsuranceExcemption = true,
                PrivateHealthInsuranceGrantWithCeiling = false,

                SocialsecuritynumberSource = SocialSecurityNumberSource.SsnsManual,
                TransitionZoneGrandfathering = true,
                UnemploymentInsuranceExcemption = true,
                VoluntaryContributionReduction = true,
                VoluntaryServiceUnemploymentCalculation = true
            };


            // ChildBenefit and TaxFactor share the dec instance. CappingRate uses its own
            // Percentage, whose Scale of 1000 differs from the scale of 1 used by money and dec.
            masterData.TaxData = new TaxValues()
            {
                AdditionalAmount = money,
                AnnualAllowance = money,
                CappingRate = new Percentage { Nanos = 12, Units = 213, Scale = 1000 },
                ChurchMembership = "",
                ChurchMembershipSpouse = "",

                DesiredAnnualTaxFreeAmount = new Money(),
                DeviatingElstamStartDate = date,
                ElstamBlocked = false,
                ElstamDateOfBirth = new NullableDate { Day = 2, Month = 2, Year = 2000 },
                EmployeeWithoutTaxId = false,
                MainOrSecondaryEmployment = MainOrSecondaryEmployment.MoseExclusion,
                MonthlyAllowance = money,
                RollOfFlatRateTax = false,
                TaxClass = TaxClass.TcClass1,
                TaxFlatRate = TaxFlatRate.TfrConsistentFlatTax2,
                TypeOfTaxLiability = TypeOfTaxLiability.TotlExtendedLimited,
                TypeOfTaxation = TypeOfTaxation.TotTaxClass,
                AllowanceType = AllowanceType.AtAdditionalAmounts,
                AnnualAdditionalAllowance = money,
                ChildBenefit = dec,
                MonthlyAdditionalAllowance = money,

                TaxFactor = dec,
                TaxId = "4234"
            };

            // All five vacation counters point to the single days instance with Units = 2.
            masterData.Vacation = new Vacation { CurrentEntitlement = days, Planned = days, RestCurrentYear = days, RestPreviousYear = days, Taken = days };
            // Each weekday and the weekly total share the minutes instance of 2342, so the weekly
            // value is not a sum of the days.
            masterData.WorkingTime = new WorkingTime
            {
                Friday = minutes,
                Monday = minutes,
                Saturday = minutes,
                Sunday = minutes,
                Thursday = minutes,
                Tuesday = minutes,
                Wednesday = minutes,
                Weekly = minutes,
                AverageWeeklyWorkingHours = 323,
                WorkingTimeModelChangeReason = WorkingTimeModelChangeReason.WtcrCareOrAccompanyingTimeSection3Paragraph5OrSection6Paragraph1Pfg
            };
            // The one communication entry is marked Deleted and reuses the shared uuid as its Id.
            masterData.CommunicationItems.Add(new CommunicationItem
            {
                Id = uuid,
                Type = ContactType.CtEMail1,
                Value = "dsf",
                Note = "fdsf",
                Deleted = true,
                ExternalKey = "",
                Usage = ContactUsage.CuUsageBusiness
            });

            // The message is returned unserialized; CreateTestEmployeeDataComplete writes it to
            // disk.
            return masterData;

        }


        /// <summary>
        /// Builds a company message with placeholder identity data, two communication items, two
        /// establishments and the additional address block. Every address and identifier comes from
        /// a helper call, so each one is a separate object.
        /// </summary>
        public static CompanyMasterData InitCompanyMasterData()
        {
            Date date = new Date();
            date.Day = 1;
            date.Month = 1;
            date.Year = 2002;

            // The object initializer sets the scalar and submessage fields. The repeated fields
            // below are filled through collection initializers.
            return new CompanyMasterData()
            {
                Name = "dsaf",
                Name2 = "dfsa0",

                Period = new YearMonth { Month = 2, Year = 2022 },
                SickNoteOperatingPeriod = SickNoteOperatingPeriod.SnopDay1,
                OperationNumber = "32332",

                CommunicationItems =
                {
                    new List<CommunicationItem>() {
                        // The collection initializer calls Add with the whole list, which goes to
                        // Google.Protobuf's RepeatedField.Add(IEnumerable<T>) overload and appends
                        // both items in order.
                        new CommunicationItem {Id = GetUUID(), Value = "fds0", Type = ContactType.CtEMail1,Note = "dfs",},
                        new CommunicationItem {Id = GetUUID(), Value = "342fdsf", Type = ContactType.CtFax,Note = "fax",}}


                },
                Name3 = "323dfsf",
                UniqueIdentifier = new UUID()
                {
                    Value = Guid.NewGuid().ToString()
                },

                Address = GetAddress(),

                Establishments =
                {
                    new List<Establishment>()
                    {
                        // Each establishment gets its own GetAddress and GetUUID result, so the
                        // company and its establishments never share an address or id object.
                        new Establishment()
                        {
                            Address = GetAddress(),
                            Name = "dfsa0",
                            Name2 = "dfsaf0",
                            UniqueIdentifier = GetUUID(),
                            Name3 = "rewr00DFSF0",
                            OperationNumber = "dfsaf",

                        },

                        new Establishment()
                        {
                            Address =GetAddress(),
                            Name = "23es",
                            Name2 = "cvfd34",
                            UniqueIdentifier = GetUUID(),
                            Name3 = "34dfa",
                            OperationNumber = "fdsaf3"
                        }
                    }
                },
                FederalState = FederalState.FsBadenWuerttemberg,
                TaxAuthorityNumber = "432",
                WageTaxPeriodicity = WageTaxPeriodicity.WtpDeviating,


                AdditionalAddressData = new AdditionalAddressData()
                {
                    AddressOptions = AdressOptions.AoLargeReceiver,
                    LargeReceiverAddress = GetLargReceiverAddress(),
                    PostOfficeAddress = GetPostOfficeAddress(),
                    PostalAddress = GetPostalAddress()
                },
                BusinessSector = BusinessSector.BsBuildingCleaning,


                CompanyLegalFormKey1 = "ds",
                CompanyLegalFormKey2 = "dfsf",

                CountryIsoCode = "fdsf",

                OriginApplication = OriginApplication.OaDaltetec
            };

        }

        /// <summary>
        /// Passes the string form of a fresh GUID to UUIDConverter.GetValue; each call uses a
        /// different GUID.
        /// </summary>
        private static UUID GetUUID()
        {
            return UUIDConverter.GetValue(Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Returns a new Address on each call with the same placeholder values, so callers can
        /// attach it to different parents.
        /// </summary>
        private static Address GetAddress()
        {
            return new Address
            {
                AdditionalAddressLine = "",
                City = "Sampletown",
                HouseNumber = "2",
                Street = "212fdsaf",
                ForeignPostalCode = "dfdsa000",
                CountryIsoCode = "fdsaf",
                GermanPostalCode = "46233",
                CountryNationalityId = new NationalityIdentifier { Index = "dfsaf", Key = "dfsadf" }
            };
        }

        /// <summary>
        /// The large-receiver, post-office and postal helpers set only city, country code and
        /// nationality id, all with the same values as GetAddress.
        /// </summary>
        private static LargeReceiverAddress GetLargReceiverAddress()
        {
            return new LargeReceiverAddress
            {
                City = "Sampletown",
                CountryIsoCode = "fdsaf",
                CountryNationalityId = new NationalityIdentifier { Index = "dfsaf", Key = "dfsadf" }
            };
        }

        private static PostOfficeAddress GetPostOfficeAddress()
        {
            return new PostOfficeAddress
            {
                City = "Sampletown",
                CountryIsoCode = "fdsaf",
                CountryNationalityId = new NationalityIdentifier { Index = "dfsaf", Key = "dfsadf" }
            };
        }

        private static PostalAddress GetPostalAddress()
        {
            return new PostalAddress
            {
                City = "Sampletown",
                CountryIsoCode = "fdsaf",
                CountryNationalityId = new NationalityIdentifier { Index = "dfsaf", Key = "dfsadf" }
            };
        }
    }
}
