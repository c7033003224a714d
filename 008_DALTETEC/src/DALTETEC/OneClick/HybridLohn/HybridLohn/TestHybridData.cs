/*
 * Test helpers that build protobuf payloads for employee records (MasterData) and company records
 * (CompanyMasterData) and write each payload to a new file. A minimal pair patches an existing
 * employee file or builds a small company. A complete pair serializes the heavily populated
 * objects returned by InitMasterData and InitCompanyMasterData. Each output file is named after a
 * fresh GUID, so repeated calls do not overwrite each other's output. Each method returns the path
 * it wrote. The employee methods take a file path and write next to that file, while the company
 * methods take a directory path and write inside it.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using System;
using System.Collections.Generic;
using System.IO;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    /// <summary>
    /// Holds no state; every member is static, so calls can come in any order.
    /// </summary>
    public class TestHybridData
    {
        /// <summary>
        /// Reads a MasterData from fileName and gives it a fresh network member id, a fixed period,
        /// personal number and first and last names. It then writes the result to a new file in the
        /// same directory and returns that path; the input file is only read.
        /// </summary>
        public static string CreateTestEmployeeData(string fileName)
        {
            // Declared outside the using block so the parsed message is still available after the
            // read stream is closed.
            MasterData data = null;

            // File.OpenRead throws if the file is missing, and ParseFrom reads the stream to its
            // end, so the input must hold exactly one unframed MasterData.
            using (var unpackStream = File.OpenRead(fileName))
            {
                data = MasterData.Parser.ParseFrom(unpackStream);
                // A new random id on each call keeps two generated employee files from sharing a
                // network member identity.
                data.NetworkMemberId = new UUID
                {
                    Value = Guid.NewGuid().ToString()
                };
                var period = new YearMonth
                {
                    Month = 3,
                    Year = 2022
                };
                data.Period = period;
                data.PersonalNumber = "123";
                // A message field absent from the input parses as null, so setting names directly
                // would throw NullReferenceException; the else branch creates BasicValues instead.
                if (data.BasicData != null)
                {
                    data.BasicData.FirstName = "TestUserFirstname";
                    data.BasicData.LastName = "TestUserLastname";
                }
                else
                {
                    data.BasicData = new BasicValues
                    {
                        FirstName = "TestUserFirstname",
                        LastName = "TestUserLastname"
                    };
                }
            }

            // The new name keeps the input's directory. For example, "data/in.protobuf" becomes
            // "data/employee-<guid>.protobuf", where the D format gives 32 hex digits in
            // hyphenated groups. Path.GetDirectoryName returns null for a root path, and then
            // InvalidOperationException is thrown.
            fileName = Path.Combine(Path.GetDirectoryName(fileName) ?? throw new InvalidOperationException(), $"employee-{Guid.NewGuid():D}.protobuf");

            // File.Create truncates an existing file, but the GUID name makes a clash with an
            // earlier output practically impossible.
            using (var stream = File.Create(fileName))
            {
                // Writes the bare message bytes with no length prefix, so a reader must parse the
                // whole file as one message, as the ParseFrom call above does.
                data.WriteTo(stream);
            }

            return fileName;
        }

        /// <summary>
        /// Here fileName is a directory: the generated name is appended to it directly instead of
        /// replacing a file name.
        /// </summary>
        public static string CreateTestCompanyData(string fileName)
        {
            var data = new CompanyMasterData
            {
                UniqueIdentifier = new UUID { Value = Guid.NewGuid().ToString() },
                OperationNumber = "12345",
                Name = "TestCompany",
            };

            // For example, a directory "out" gives "out/company-<guid>.protobuf".
            fileName = Path.Combine(fileName, $"company-{Guid.NewGuid():D}.protobuf");

            using (var unpackStream = File.Create(fileName))
            {
                data.WriteTo(unpackStream);
            }

            return fileName;
        }

        /// <summary>
        /// Only the directory part of fileName is used; the file itself is never opened, so it does
        /// not need to exist.
        /// </summary>
        public static string CreateTestEmployeeDataComplete(string fileName)
        {

            // The whole payload comes from InitMasterData, so each call also gets freshly
            // generated GUIDs inside the message.
            MasterData data = InitMasterData();


            // Same path rule as CreateTestEmployeeData: the output goes next to the given file,
            // and a root path throws InvalidOperationException.
            fileName = Path.Combine(Path.GetDirectoryName(fileName) ?? throw new InvalidOperationException(), $"employee-{Guid.NewGuid():D}.protobuf");

            using (var unpackStream = File.Create(fileName))
            {
                data.WriteTo(unpackStream);
            }

            return fileName;
        }

        /// <summary>
        /// Directory-based like CreateTestCompanyData, but serializes the fuller object from
        /// InitCompanyMasterData.
        /// </summary>
        public static string CreateTestCompanyDataComplete(string fileName)
        {
            var data = InitCompanyMasterData();

            fileName = Path.Combine(fileName, $"company-{Guid.NewGuid():D}.protobuf");

            using (var unpackStream = File.Create(fileName))
            {
                data.WriteTo(unpackStream);
            }

            return fileName;
        }

        /// <summary>
        /// Builds a MasterData that fills many sub-messages and repeated fields with placeholder
        /// values. It also serves as the payload for CreateTestEmployeeDataComplete. Some helper
        /// objects, such as the UUID, the money value and the date declared at the top, are
        /// assigned to several fields.
        /// </summary>
        public static MasterData InitMasterData()
        {
            // Collected separately and appended to data.CommunicationItems in one call just before
            // returning.
            List<CommunicationItem> communicationList = new List<CommunicationItem>();
            Date netDateTimeNow = new Date
            {
                Day = 1,
                Month = 1,
                Year = 2002
            };
            // Decimal here resolves to the message type in this namespace, which has Units, Nanos
            // and Scale fields, not to System.Decimal; types in the enclosing namespace take
            // precedence over the using System directive.
            Decimal netTestDec = new Decimal
            {
                Nanos = 10,
                Scale = 1,
                Units = 23
            };

            Money netTestMoney = new Money
            {
                Nanos = 10,
                Scale = 1,
                Units = 23
            };

            NationalityIdentifier netTestNatKey = new NationalityIdentifier()
            {
                Index = "0",
                Key = "000"
            };

            // This one UUID value is reused as the employment period id, the instant message id,
            // the child id, the compensation agreement id and the communication item id.
            UUID netTestUUID = new UUID
            {
                Value = Guid.NewGuid().ToString()
            };

            Days netTestDays = new Days
            {
                Units = 2
            };


            Minutes netTestMinutes = new Minutes
            {
                Value = 2342
            };

            YearMonth netYearMonth = new YearMonth
            {
                Month = 1,
                Year = 2022
            };

            // Repeated fields such as ChildInformation use collection-initializer syntax; this
            // calls Add on the RepeatedField the message already owns, because those properties
            // have no setter to assign a new list.
            var data = new MasterData
            {

                AccidentInsuranceData = new AccidentInsurance
                {
                    NoSubjectOfAccidentInsurance = true,
                    ReasonOfExemption = ReasonOfAccidentInsuranceExemption.RoaieEmploymentAbroad,
                },
                NetworkMemberId = new UUID()
                {

                    Value = Guid.NewGuid().ToString()
                },
                Address = new Address
                {
                    AdditionalAddressLine = "df",
                    City = "fs",
                    CountryIsoCode = "dfs",
                    CountryNationalityId = new NationalityIdentifier { Key = "df", Index = "df" },
                    ForeignPostalCode = "dsf",
                    GermanPostalCode = "4534",
                    HouseNumber = "32",
                    Street = "fdfdsf",
                },
                PermitDetails = new PermitDetails
                {
                    MatriculationCertificateFrom = new Date { Day = 1, Month = 1, Year = 2002 },
                    MatriculationCertificateUntil = new Date { Day = 1, Month = 1, Year = 2011 },
                    ResidencePermitFrom = new Date { Day = 1, Month = 1, Year = 2002 },
                    WorkPermitFrom = new Date { Day = 1, Month = 1, Year = 2002 },
                    ResidencePermitUntil = new Date { Day = 1, Month = 1, Year = 2002 },
                    WorkPermitUntil = new Date { Day = 1, Month = 1, Year = 2002 },
                },
                Period = netYearMonth,
                BasicData = new BasicValues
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

                },
                PensionData = new PensionValues
                {
                    Contribution = PensionTypeContribution.PtcContributionFree,
                    PensionStart = netDateTimeNow,
                    PensionType = PensionType.PtDisability,
                    Specification = PensionTypeSpecification.PtsFullDisability
                },
                EstablishmentId = new UUID
                {

                    Value = Guid.NewGuid().ToString()
                },
                PersonalNumber = "fd",
                EmploymentPeriodId = netTestUUID,
                CostCenterNumber = 2,
                EstablishmentExternalKey = "ff",
                CostUnitNumber = 12,
                FirstEntryDate = netDateTimeNow,
                InstantMessageId = netTestUUID,
                CapitalBuilding = new CapitalBuilding
                {
                    EmployerShare = netTestMoney,
                    Contracts =
                    {
                        new CapitalBuildingContract
                        {
                            // The contract list is filled the same way, through Add on
                            // CapitalBuilding's existing Contracts collection.
                            Bic = "d",
                            ContractNumber = "fs00",
                            Deleted = true,
                            GrossValue = netTestMoney,
                            Iban = "fsf",
                            Institution = "fgs",
                            PaymentInterval = PaymentInterval.PiHalfYearly,
                            Position = 23,
                            ValidFrom = netYearMonth,
                            ValidTo = netYearMonth
                        }
                    }
                },

                ChildInformation =
                {
                    new ChildInformation
                    {
                        // Several date fields across the record reuse the one Date built at the
                        // top of the method.
                        BirthDate = netDateTimeNow,
                        Deleted = true,
                        ExternalKey = "f",
                        FirstName = "fs0",
                        Gender = Gender.GFemale,
                        Id = netTestUUID,
                        LastName = "fs0",
                        ProofDate = netDateTimeNow,
                        TaxIdentificationNumber = "dfsf",
                    }
                },

                ReducedHoursCompensation = new ReducedHoursCompensation
                {
                    BenefitContent = netTestMoney,
                    BenefitExclusion = true,
                    BenefitNet = netTestMoney,
                    DeviatingPowerRate = ReducedHourCompensationPowerrate.RhcprNotSet,
                    DeviatingTaxClass = TaxClass.TcClass1,
                    FurtherTraining = ReducedHourCompensationFurtherTraining.RhcftFurtherTraining,
                    HourlyRate = new Percentage(),
                    PersonelChange = ReducedHourCompensationPersonelChange.RhcpcNotSet,
                    PersonelChangeDate = netDateTimeNow,
                    ShortTimeAllowanceDepartment = "fs",
                    SocialInsuranceRefund = StaSocialInsuranceRefund.SsirPercent100,
                    TaxFactorExclusion = true
                }
            };
            // CompensationAgreements is repeated, so the entry is appended after construction
            // rather than assigned.
            data.CompensationAgreements.Add(new CompensationAgreement
            {
                CostUnitNumber = 233,
                Id = netTestUUID,
                CostCenterNumber = 3242,
                CurrencyAmount = netTestMoney,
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
            // Set after the object initializer; the result is the same as setting it inside the
            // initializer.
            data.ContractData = new ContractValues
            {
                EntryDate = netDateTimeNow,
                LeavingDate = netDateTimeNow,
                LeavingDueToDeath = true,
                MultipleEmploymentExist = true,
                OccupationKey = new OccupationKey { FormOfContract = "dfs", Position = "fdsf", Key = "fdsf0", HighestLevelOfEducation = "fdsf", HighestSchoolDegree = "dfs", PersonalLeasing = "fdsf" },
                HourlyWage = netTestMoney,
                Seasonal = false
            };
            data.PaymentInformation = new PaymentInformation
            {
                Bic = "dfsf",
                Iban = "fdsf",
                PaymentMethod = PaymentMethod.PmBankTransfer
            };
            data.PensionData = new PensionValues
            {
                PensionType = PensionType.PtDisability,
                Specification = PensionTypeSpecification.PtsFullDisability,
                Contribution = PensionTypeContribution.PtcContributionFree,
                PensionStart = netDateTimeNow
            };
            // Several of these string fields are deliberately left empty ("") as well as the dates
            // and enums that are set.
            data.SeverelyDisabled = new SeverelyDisabledPerson
            {
                Department = SeverelyDisabledDepartment.SddAnotherToSection152,
                ValidFrom = netDateTimeNow,
                IsSectionActive = true,
                PersonGroup = SeverelyDisabledPersonGroup.SdpgBs1,
                Placement = "",
                ReferenceNumber = "",
                TrainingEnd = netDateTimeNow,
                TrainingStart = netDateTimeNow,
                ValidTo = netDateTimeNow,
                WeeklyWorkingTime = SeverelyDisabledWeeklyWorkingTime.SdwwtEighteenAndMore
            };
            // In proto3 an empty string is the field's default, so the many "" values below are
            // not written when the message is serialized.
            data.SocialInsuranceData = new SocialInsuranceValues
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
                ContributionToPrivateHealthInsurance = netTestMoney,
                ContributionToPrivateNursingInsurance = netTestMoney,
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
                MonthlyContributionToHealthInsurance = netTestMoney,
                MonthlyContributionToNursingInsurance = netTestMoney,
                PayInTransitionZone = true,
                PensionInsuranceStatus = PensionInsuranceStatus.PisCompulsory,
                PersonGroupKey = "",
                ReceivedPaymentData = new ReceivedPayment
                {
                    ContinuedPayment = netTestMoney,
                    ContinuedPaymentHealthInsurance = netTestMoney,
                    ContinuedPaymentPensionInsurance = netTestMoney,
                    ContinuedPaymentUnemploymentInsurance = netTestMoney,
                    Jurisdiction = Jurisdiction.JEast,
                    PaymentOverPensionMinimumContributionLimit = true,
                    PaymentWithoutUnemployedInsurance = false,
                    SinglePayment = netTestMoney,
                    SinglePaymentHealthInsurance = netTestMoney,
                    SinglePaymentPensionInsurance = netTestMoney,
                    SinglePaymentUnemploymentInsurance = netTestMoney,
                    SocialInsuranceDays = 32332
                },
                SickPayInsurance = false,
                SickPayInsuranceAmount = netTestMoney,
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
                PartTimeRetirementBegin = netDateTimeNow,
                PartTimeRetirementEnd = netDateTimeNow,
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

            // CappingRate gets its own Percentage with different numbers, while ChildBenefit and
            // TaxFactor share the Decimal built above.
            data.TaxData = new TaxValues
            {
                AdditionalAmount = netTestMoney,
                AnnualAllowance = netTestMoney,
                CappingRate = new Percentage
                {
                    Nanos = 12,
                    Units = 213,
                    Scale = 1000
                },
                ChurchMembership = "",
                ChurchMembershipSpouse = "",
                DesiredAnnualTaxFreeAmount = new Money(),
                DeviatingElstamStartDate = netDateTimeNow,
                ElstamBlocked = false,
                ElstamDateOfBirth = new NullableDate
                {
                    Day = 2,
                    Month = 2,
                    Year = 2000
                },
                EmployeeWithoutTaxId = false,
                MainOrSecondaryEmployment = MainOrSecondaryEmployment.MoseExclusion,
                MonthlyAllowance = netTestMoney,
                RollOfFlatRateTax = false,
                TaxClass = TaxClass.TcClass1,
                TaxFlatRate = TaxFlatRate.TfrConsistentFlatTax2,
                TypeOfTaxLiability = TypeOfTaxLiability.TotlExtendedLimited,
                TypeOfTaxation = TypeOfTaxation.TotTaxClass,
                AllowanceType = AllowanceType.AtAdditionalAmounts,
                AnnualAdditionalAllowance = netTestMoney,
                ChildBenefit = netTestDec,
                MonthlyAdditionalAllowance = netTestMoney,
                TaxFactor = netTestDec,
                TaxId = "4234"
            };
            // All five vacation fields point to the same Days object.
            data.Vacation = new Vacation
            {
                CurrentEntitlement = netTestDays,
                Planned = netTestDays,
                RestCurrentYear = netTestDays,
                RestPreviousYear = netTestDays,
                Taken = netTestDays
            };
            // Each weekday and the weekly total use the same Minutes object.
            data.WorkingTime = new WorkingTime
            {
                Friday = netTestMinutes,
                Monday = netTestMinutes,
                Saturday = netTestMinutes,
                Sunday = netTestMinutes,
                Thursday = netTestMinutes,
                Tuesday = netTestMinutes,
                Wednesday = netTestMinutes,
                Weekly = netTestMinutes,
                AverageWeeklyWorkingHours = 323,
                WorkingTimeModelChangeReason = WorkingTimeModelChangeReason.WtcrCareOrAccompanyingTimeSection3Paragraph5OrSection6Paragraph1Pfg
            };

            communicationList.Add(new CommunicationItem
            {
                Id = netTestUUID,
                Type = ContactType.CtEMail1,
                Value = "dsf",
                Note = "fdsf",
                Deleted = true,
                ExternalKey = "",
                Usage = ContactUsage.CuUsageBusiness
            });
            // RepeatedField.Add has an overload taking an IEnumerable, which appends the list's
            // items in order; here that is the single communication item.
            data.CommunicationItems.Add(communicationList);
            return data;
        }

        /// <summary>
        /// Builds a CompanyMasterData with two communication items, two establishments and several
        /// address variants for CreateTestCompanyDataComplete. Every UUID in it is generated on the
        /// call.
        /// </summary>
        public static CompanyMasterData InitCompanyMasterData()
        {
            Date netDateTimeNow = new Date
            {
                Day = 1,
                Month = 1,
                Year = 2002
            };

            var data = new CompanyMasterData()
            {
                Name = "dsaf",
                Name2 = "dfsa0",
                Period = new YearMonth
                {
                    Month = 2,
                    Year = 2022
                },
                SickNoteOperatingPeriod = SickNoteOperatingPeriod.SnopDay1,
                OperationNumber = "32332",
                CommunicationItems =
                {
                    new List<CommunicationItem>
                    {
                        // The inner List is handed to RepeatedField.Add(IEnumerable), so both
                        // items are appended in the order written.
                        new CommunicationItem
                        {
                            // Each item calls GetUUID separately, so the two communication items
                            // get different ids.
                            Id = GetUUID(),
                            Value = "fds0",
                            Type = ContactType.CtEMail1,
                            Note = "dfs"

                        },
                        new CommunicationItem
                        {
                            Id = GetUUID(),
                            Value = "342fdsf",
                            Type = ContactType.CtFax,
                            Note = "fax"
                        }
                    }
                },
                Name3 = "323dfsf",
                UniqueIdentifier = new UUID
                {
                    Value = Guid.NewGuid().ToString()
                },
                Address = GetAddress(),
                Establishments =
                {
                   new List<Establishment>
                   {
                        // Establishments are appended the same way, through the list overload of
                        // Add.
                        new Establishment
                        {
                            // GetAddress builds a new Address on every call, so the company and
                            // each establishment hold separate but equal address objects.
                            Address = GetAddress(),
                            Name = "dfsa0",
                            Name2 = "dfsaf0",
                            UniqueIdentifier = GetUUID(),
                            Name3 = "rewr00DFSF0",
                            OperationNumber = "dfsaf"

                        },
                        new Establishment
                        {
                            Address = GetAddress(),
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
                AdditionalAddressData = new AdditionalAddressData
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
                OriginApplication = OriginApplication.OaDaltetec,
            };

            return data;
        }

        /// <summary>
        /// Each call turns a fresh random GUID string into a UUID message through
        /// TypeConverter.UUIDConverter.GetValue.
        /// </summary>
        private static UUID GetUUID()
        {
            return TypeConverter.UUIDConverter.GetValue(Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Returns a new instance with the same placeholder values on every call, so callers can
        /// change one copy without affecting others.
        /// </summary>
        private static Address GetAddress()
        {
            return new Address
            {
                AdditionalAddressLine = "",
                City = "Musterstadt",
                HouseNumber = "2",
                Street = "212fdsaf",
                ForeignPostalCode = "dfdsa000",
                CountryIsoCode = "fdsaf",
                GermanPostalCode = "46233",
                CountryNationalityId = new NationalityIdentifier
                {
                    Index = "dfsaf",
                    Key = "dfsadf"
                }
            };
        }

        /// <summary>
        /// Used only for the large-receiver entry of AdditionalAddressData; like the other address
        /// helpers, it returns a new object on each call.
        /// </summary>
        private static LargeReceiverAddress GetLargReceiverAddress()
        {
            return new LargeReceiverAddress
            {
                City = "Musterstadt",
                CountryIsoCode = "fdsaf",
                CountryNationalityId = new NationalityIdentifier
                {
                    Index = "dfsaf",
                    Key = "dfsadf"
                }
            };
        }

        /// <summary>
        /// Fills the post-office entry of AdditionalAddressData with the same city, country code
        /// and nationality values as the other helpers.
        /// </summary>
        private static PostOfficeAddress GetPostOfficeAddress()
        {
            return new PostOfficeAddress
            {
                City = "Musterstadt",
                CountryIsoCode = "fdsaf",
                CountryNationalityId = new NationalityIdentifier
                {
                    Index = "dfsaf",
                    Key = "dfsadf"
                }
            };
        }

        /// <summary>
        /// Fills the postal-address entry; together with the two helpers above, it gives
        /// AdditionalAddressData three separate objects.
        /// </summary>
        private static PostalAddress GetPostalAddress()
        {
            return new PostalAddress
            {
                City = "Musterstadt",
                CountryIsoCode = "fdsaf",
                CountryNationalityId = new NationalityIdentifier
                {
                    Index = "dfsaf",
                    Key = "dfsadf"
                }
            };
        }
    }
}
