/*
 * Builds fully populated sample payroll records in memory. InitMasterData returns one employee
 * MasterData and InitCompanyMasterData returns one CompanyMasterData, both filled with fixed
 * placeholder strings, numbers and enum values. Neither method reads parameters or class state, so
 * each call returns a newly built object graph. Inside a method, a few locals (a date, an amount,
 * a day count, a minute count, an identifier) are built once and assigned to many fields. GetUUID
 * and GetAddress are helpers for the company builder that create a new object per call. Every
 * identifier built from Guid.NewGuid gets a new random value, so those fields differ from one call
 * to the next while all other values repeat exactly.
 */
using System;
using System.Collections.Generic;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    /// <summary>
    /// Holds no fields, and all four of its methods are static, so callers use it without creating
    /// an instance and no call affects another.
    /// </summary>
    public class Mockdata
    {
        /// <summary>
        /// Builds one employee record for the period January 2022. The locals declared first are
        /// each assigned to several fields. For example, money goes into every contribution,
        /// continued or single payment, allowance and benefit amount, so all of those fields hold
        /// the same 12 units, 23434 nanos and scale 100000.
        /// </summary>
        public static MasterData InitMasterData()
        {
            // 1 January 2002 serves as PensionStart, EntryDate, LeavingDate, FirstEntryDate,
            // DeviatingElstamStartDate, PersonelChangeDate, the severely-disabled validity and
            // training dates, and the children's birth and proof dates. The permit dates below are
            // separate Date objects; only MatriculationCertificateUntil uses a different year,
            // 2011.
            var date = new Date
            {
                Day = 1,
                Month = 1,
                Year = 2002
            };

            // The value 2342 goes into every weekday and also into Weekly, so Weekly is not the
            // sum of the days; seven days at 2342 would give 16394.
            var minutes = new Minutes
            {
                Value = 2342
            };

            // The value 2 goes into all five Vacation fields: CurrentEntitlement, Planned,
            // RestCurrentYear, RestPreviousYear and Taken.
            var days = new Days
            {
                Units = 2
            };

            // Guid.NewGuid is called once here, and the result is assigned to EmploymentPeriodId,
            // InstantMessageId, the first communication item, the compensation agreement and both
            // children, so all of them carry the same Value string. NetworkMemberId,
            // EstablishmentId and the second communication item each call Guid.NewGuid again and
            // get their own value.
            var uuid = new UUID
            {
                Value = Guid.NewGuid().ToString()

            };
            // Math.Pow returns the double 100000.0, which the cast turns into the int 100000.
            // Units 12 and Nanos 23434 are stored exactly as written; nothing in this method
            // relates them to the scale or converts between them.
            var money = new Money
            {
                Units = 12,
                Nanos = 23434,
                Scale = (int) Math.Pow(10,5)
            };
            // Initializers written as a property followed by a brace list, without new, such as
            // CommunicationItems, CompensationAgreements, ChildInformation and
            // CapitalBuilding.Contracts, call Add on the collection the property already holds.
            // Those properties must therefore be non-null once the owning object is constructed,
            // and the entries are appended in the order written. Properties assigned with new
            // replace the value instead.
            var data = new MasterData
            {
                PersonalNumber = "fds",
                AccidentInsuranceData = new AccidentInsurance
                {
                    NoSubjectOfAccidentInsurance = true,
                    ReasonOfExemption = ReasonOfAccidentInsuranceExemption.RoaieExemptionBasedOnSgb
                },
                NetworkMemberId = new UUID
                {
                    Value = Guid.NewGuid().ToString()
                },
                Address = new Address
                {
                    AdditionalAddressLine = "df",
                    City = "fs",
                    CountryIsoCode = "dfs",
                    CountryNationalityId = new NationalityIdentifier
                    {
                        
                        Key="df",
                        Index="df"
                    },
                    ForeignPostalCode = "dsf",
                    GermanPostalCode = "4534",
                    HouseNumber = "32",
                    Street = "fdfdsf"
                },
                PermitDetails = new PermitDetails
                {
                    MatriculationCertificateFrom = new Date
                    {
                        Day = 1,
                        Month = 1,
                        Year = 2002
                    },
                    MatriculationCertificateUntil = new Date
                    {
                        Day = 1,
                        Month = 1,
                        Year = 2011
                    },
                    ResidencePermitFrom = new Date
                    {
                        Day = 1,
                        Month = 1,
                        Year = 2002
                    },
                    WorkPermitFrom = new Date
                    {
                        Day = 1,
                        Month = 1,
                        Year = 2002
                    },
                    ResidencePermitUntil = new Date
                    {
                        Day = 1,
                        Month = 1,
                        Year = 2002
                    },
                    WorkPermitUntil = new Date
                    {
                        Day = 1,
                        Month = 1,
                        Year = 2002
                    }
                },
                Period = new YearMonth
                {
                    Month = 1,
                    Year = 2022
                },
                BasicData = new BasicValues
                {
                    Birthday = new NullableDate
                    {
                        Day = 1,
                        Month = 1,
                        Year = 2000
                    },
                    NationalityKey = new NationalityIdentifier
                    {
                        Index = "ew",
                        Key = "fds"
                    },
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
                    PensionStart = date,
                    PensionType = PensionType.PtDisability,
                    Specification = PensionTypeSpecification.PtsFullDisability
                },
                EstablishmentId = new UUID
                {
                    Value = Guid.NewGuid().ToString()
                },
                ContractData = new ContractValues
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
                    }
                },
                PaymentInformation = new PaymentInformation
                {
                    Bic = "dfsf",
                    Iban = "fdsf",
                    PaymentMethod = PaymentMethod.PmBankTransfer
                },
                SeverelyDisabled = new SeverelyDisabledPerson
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
                },
                SocialInsuranceData = new SocialInsuranceValues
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
                    CountryOfBirthNationalityId = new NationalityIdentifier
                    {
                        Index = "dsf",
                        Key = "dfsf"
                    },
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
                },
                TaxData = new TaxValues
                {
                    AdditionalAmount = money,
                    AnnualAllowance = money,
                    CappingRate = new Percentage
                    {
                        Nanos = 12,
                        Units = 213,
                        Scale = 1000
                    },
                    ChurchMembership = "",
                    ChurchMembershipSpouse = "",
                    DesiredAnnualTaxFreeAmount = new Money(),
                    DeviatingElstamStartDate = date,
                    ElstamBlocked = false,
                    ElstamDateOfBirth = new NullableDate
                    {
                        Day = 2,
                        Month = 2,
                        Year = 2000
                    },
                    EmployeeWithoutTaxId = false,
                    MainOrSecondaryEmployment = MainOrSecondaryEmployment.MoseExclusion,
                    MonthlyAllowance = money,
                    RollOfFlatRateTax = false,
                    TaxClass = TaxClass.TcClass1,
                    TaxFlatRate = TaxFlatRate.TfrConsistentFlatTax2,
                    TypeOfTaxLiability = TypeOfTaxLiability.TotlExtendedLimited,
                    TypeOfTaxation = TypeOfTaxation.TotTaxClass
                },
                Vacation = new Vacation
                {
                    CurrentEntitlement
                        = days,
                    Planned = days,
                    RestCurrentYear = days,
                    RestPreviousYear = days,
                    Taken = days
                },
                WorkingTime = new WorkingTime
                {
                    Friday =  minutes,
                    Monday = minutes,
                    Saturday = minutes,
                    Sunday = minutes,
                    Thursday = minutes,
                    Tuesday = minutes,
                    Wednesday = minutes,
                    Weekly =minutes
                },
                CostCenterNumber = 32342342,
                CostUnitNumber = 12434,
                EmploymentPeriodId = uuid,
                InstantMessageId = uuid,
                FirstEntryDate = date,
                VersionType = VersionType.VtCanceled,
                ReducedHoursCompensation = new ReducedHoursCompensation
                {
                    BenefitContent = money,
                    BenefitExclusion = false,
                    BenefitNet = money,
                    DeviatingTaxClass = TaxClass.TcClass1,
                    DeviatingPowerRate = ReducedHourCompensationPowerrate.RhcprNotSet,
                    FurtherTraining = ReducedHourCompensationFurtherTraining.RhcftFurtherTraining,
                    HourlyRate = new Percentage
                    {
                        Nanos = 1,
                        Scale = 2,
                        Units = 2,
                    },
                    PersonelChange = ReducedHourCompensationPersonelChange.RhcpcNotSet,
                    PersonelChangeDate = date,
                    ShortTimeAllowanceDepartment = "fs",
                    SocialInsuranceRefund = StaSocialInsuranceRefund.SsirNotSet,
                    TaxFactorExclusion =  false,
                },
                CommunicationItems =
                {
                    new CommunicationItem
                    {
                        // The collection receives this email entry first and the internet entry
                        // second, so index 0 is CtEMail1 and index 1 is CtInternet; both carry the
                        // note "fdsf".
                        Id = uuid,
                        Type = ContactType.CtEMail1,
                        Value = "dsf",
                        Note = "fdsf",
                    },
                    new CommunicationItem
                    {
                        Id =new UUID
                        {
                            Value = Guid.NewGuid().ToString()
                        },
                        Type = ContactType.CtInternet,
                        Value = "ewrcvxyv",
                        Note = "fdsf"
                    }
                },
                CompensationAgreements = 
                {
                    new CompensationAgreement
                    {
                        // The agreement's own cost unit 233 and cost center 3242 differ from the
                        // record-level CostUnitNumber 12434 and CostCenterNumber 32342342, so code
                        // reading either level gets distinct numbers. The agreement is valid from
                        // December 2002 and is paid monthly.
                        CostUnitNumber = 233,
                        Id = uuid,
                        CostCenterNumber = 3242,
                        CurrencyAmount = money,
                        PaymentInterval = PaymentInterval.PiMonthly,
                        ValidFrom = new YearMonth
                        {
                            Month = 12,
                            Year = 2002
                        },
                        WageTypeNumber = "dfsf"
                    }
                },
                ChildInformation =
                {
                    new ChildInformation
                    {
                        // Both children use the same date for BirthDate and ProofDate and the same
                        // uuid as Id, are GFemale and not Deleted; they differ only in first name,
                        // last name and TaxIdentificationNumber.
                        BirthDate = date,
                        Deleted =false,
                        FirstName = "fsd",
                        Gender = Gender.GFemale,
                        Id = uuid,
                        LastName =  "gfd",
                        ProofDate = date,
                        TaxIdentificationNumber = "fgdsg"
                    },
                    new ChildInformation
                    {
                        BirthDate = date,
                        Deleted = false,
                        FirstName = "rrwr",
                        Gender = Gender.GFemale,
                        Id = uuid,
                        LastName = "435fsf",
                        ProofDate = date,
                        TaxIdentificationNumber = "fgdgghgdsg"
                    },
                },
                CapitalBuilding = new CapitalBuilding
                {
                    EmployerShare = money,
                    Contracts = {
                        new CapitalBuildingContract
                        {
                            // Adds one contract to the Contracts collection of the new
                            // CapitalBuilding. It is paid half-yearly at position 121 and runs
                            // from December 2023 to December 2024. Its GrossValue is the same
                            // money local that is used for EmployerShare.
                            Bic = "fs",
                            ContractNumber = "fsdf",
                            Deleted = false,
                            GrossValue = money,
                            Iban = "fdsaf",
                            Institution = "fsdaf",
                            PaymentInterval = PaymentInterval.PiHalfYearly,
                            Position = 121,
                            ValidFrom = new YearMonth
                            {
                                Month = 12,
                                Year = 2023,
                            },
                            ValidTo = new YearMonth
                            {
                                Year = 2024,
                                Month = 12,
                            },
                        },
                    },
                }

            };
            // The graph is returned as built, without any check of its values. Only the
            // identifiers created by Guid.NewGuid differ from those of an earlier call.
            return data;
        }
        /// <summary>
        /// Builds one company record for February 2022, one month after the employee record's
        /// period. nationalityNumber and contactPerson are each built once and assigned in several
        /// places. GetAddress is called three times, so the company and each of its two
        /// establishments get their own Address with identical contents. GetUUID gives each
        /// communication item and each establishment a different identifier.
        /// </summary>
        public static CompanyMasterData InitCompanyMasterData()
        {
            var date = new Date();
            date.Day = 1;
            date.Month = 1;
            date.Year = 2002;
            // The same local becomes the CountryNationalityId of LargeReceiverAddress,
            // PostOfficeAddress and PostalAddress, so all three carry Index "fdsa" and Key "ds".
            var nationalityNumber = new NationalityIdentifier
            {
                Index = "fdsa",
                Key = "ds"
            };
            // Assigned both to the company's ContactPerson and to ServiceProvider.ContactPerson,
            // so the two fields hold identical contact values.
            var contactPerson = new ContactPerson {  Email = "vdfa", FirstName = "fdsaf", LastName = "fdsaf", Phone = "fdsaf", Salutation = "fdsa" };
            // Besides the two addresses and the establishments, the record carries federal state
            // Baden-Wuerttemberg, WageTaxPeriodicity WtpDeviating, business sector building
            // cleaning and two ActiveHealthInsurance entries. The address options are set to
            // AoForeignAddress.
            var result = new CompanyMasterData
            {
                Name = "dsaf",
                Name2 = "dfsa0",
                Period = new YearMonth
                {
                    Month = 2,
                    Year = 2022,
                },
                SickNoteOperatingPeriod = SickNoteOperatingPeriod.SnopDay1,
                OperationNumber = "32332",
                CommunicationItems =
                {
                    new List<CommunicationItem>
                    {
                        // A whole List is the single element of this brace list, so the
                        // initializer makes one Add call with the list as its argument. This
                        // requires the collection type to offer an Add overload that accepts a
                        // sequence of items.
                        new CommunicationItem 
                        { 
                            // Each GetUUID call wraps a new Guid, so the email entry and the fax
                            // entry get different Ids, unlike the employee record, where several
                            // entries share one uuid.
                            Id = GetUUID(),
                            Value = "fds0",
                            Type = ContactType.CtEMail1,
                            Note = "dfs",
                        },
                        new CommunicationItem 
                        { 
                            Id = GetUUID(),
                            Value = "342fdsf",
                            Type = ContactType.CtFax,
                            Note = "fax",
                        }
                    }
                },
                Name3 = "323dfsf",
                UniqueIdentifier =new UUID 
                { 
                    Value = Guid.NewGuid().ToString() 
                },
                Address = GetAddress(),
                Establishments =
                {
                    new List<Establishment>
                    {
                        // Uses the same single-list form as CommunicationItems. The two
                        // establishments have their own OperationNumbers, "dfsaf" and "fdsaf3",
                        // which differ from the company's "32332".
                        new Establishment 
                        { 
                            // A separate GetAddress call per establishment means each
                            // establishment owns its Address object, so changing one does not
                            // change the company address or the other establishment.
                            Address = GetAddress(),
                            Name = "dfsa0",
                            Name2 = "dfsaf0",
                            UniqueIdentifier = GetUUID(),
                            Name3 = "rewr00DFSF0",
                            OperationNumber = "dfsaf",
                        },
                        new Establishment 
                        { 
                            Address = GetAddress(),
                            Name = "23es",
                            Name2 = "cvfd34",
                            UniqueIdentifier = GetUUID(),
                            Name3 = "34dfa",
                            OperationNumber = "fdsaf3",
                        }
                    }
                },
                FederalState = FederalState.FsBadenWuerttemberg,
                TaxAuthorityNumber = "432",
                WageTaxPeriodicity = WageTaxPeriodicity.WtpDeviating,
                ActiveHealthInsurances =
                {
                    new ActiveHealthInsurance { MainOperationNumber = "3332", OperationNumberInsurance = "32230" },
                    new ActiveHealthInsurance { MainOperationNumber = "3334232", OperationNumberInsurance = "343243424" }
                },
                AdditionalAddressData = new AdditionalAddressData 
                {
                    AddressOptions = AdressOptions.AoForeignAddress,
                    LargeReceiverAddress = new LargeReceiverAddress
                    {
                        City =  "fdsa",
                        CountryIsoCode = "fdsaf",
                        CountryNationalityId = nationalityNumber,
                        Name = "fdsaf",
                        Name2 = "dfsa",
                        Name3 = "fdsa",
                        PostalCode = "dfsaf",
                    },
                    PostOfficeAddress = new PostOfficeAddress
                    {
                        City = "fdsa",
                        CountryIsoCode = "fdsaf",
                        CountryNationalityId = nationalityNumber,
                        Name = "fdsaf",
                        Name2 = "dfsa",
                        Name3 = "fdsa",
                        PostalCode = "dfsaf",
                    },
                    PostalAddress = new PostalAddress
                    {
                        City = "fdsa",
                        CountryIsoCode = "fdsaf",
                        CountryNationalityId = nationalityNumber,
                        Name = "fdsaf",
                        Name2 = "dfsa",
                        Name3 = "fdsa",
                        PostalCode = "dfsaf",
                        HouseNumber = "faf",
                        Street =  "fa",
                    },
                },
                BusinessSector = BusinessSector.BsBuildingCleaning,
                CompanyLegalFormKey1 = "fdsaf",
                CompanyLegalFormKey2 = "fdsaf",
                ContactPerson = contactPerson,
                CountryIsoCode =  "fdsa",
                OriginApplication = OriginApplication.OaDaltetec,
                ServiceProvider = new ServiceProvider
                {
                    City = "fds",
                    ContactPerson = contactPerson,
                    Street = "fds",
                    HouseNumber = "dfsaf",
                    PostalCode = "fdsaf",
                    NameServiceProvider =  "fdsaf",
                    PostOfficeBox = "fdsaf",
                },
            };
            // Returns the completed company record; only its GUID-based identifiers vary between
            // calls.
            return result;
        }

        /// <summary>
        /// Creates a new random identifier on every call and passes its string form to
        /// UUIDConverter.GetValue to obtain the UUID. InitMasterData instead sets UUID.Value to the
        /// string directly.
        /// </summary>
        public static UUID GetUUID()
        {
            // Guid.ToString without arguments uses the "D" format: 32 hex digits grouped
            // 8-4-4-4-12 with hyphens, which gives 36 characters.
            return UUIDConverter.GetValue(Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Returns a new Address on every call, with City "Bretten", GermanPostalCode "46233", a
        /// foreign postal code and an empty AdditionalAddressLine. Callers can modify the result
        /// without affecting any other address built here.
        /// </summary>
        public static Address GetAddress()
        {
            return new Address
            {
                AdditionalAddressLine = "",
                City = "Bretten",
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
    }
}
