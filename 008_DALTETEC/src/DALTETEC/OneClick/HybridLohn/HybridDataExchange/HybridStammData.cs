/*
 * Defines a flat employee record whose properties are all strings, each tagged with a
 * ProtoBufImportFieldMap entry that gives a number, a dotted path and a boolean flag, plus a
 * JSON-bound change envelope and a class with no members. Nothing here runs any logic. Attributes
 * are metadata, so the mapping entries only take effect where other code reads them by reflection.
 * The types share no state and need no call order; the envelope carries its payload as
 * EmployeeMasterData, not as the flat record.
 */
using System;
using Newtonsoft.Json;
using DALTETEC.OneClick.Contracts.HybridLohn;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    /// <summary>
    /// One property per imported value, all typed string, so dates, amounts, flags and keys stay as
    /// text and nothing here converts or checks them. Each attribute's first argument restarts per
    /// dotted path prefix. For example, both FirstName and Street carry 1, so the number alone does
    /// not identify an entry and the path is needed with it. Within each prefix, the numbers in
    /// this class are all distinct.
    /// </summary>
    public class EmployeeProtobufFieldMapperImport
    {
        /// <summary>
        /// MasterData entries are spread through the class, not kept together: 1 and 3 here, then
        /// 13, 19, 20, 30 and 31 further down. A new MasterData entry is therefore checked against
        /// all of them, not just its neighbours.
        /// </summary>
        [ProtoBufImportFieldMap(1, "MasterData.NetworkMemberId", false)]
        public string NetworkMemberId { get; set; }

        /// <summary>
        /// Period entries carry the flag true, while the MasterData entries around them carry
        /// false. Grouping follows the path text, not where the property sits in the class.
        /// </summary>
        [ProtoBufImportFieldMap(1, "Period.Month", true)]
        public string Month { get; set; }
        [ProtoBufImportFieldMap(2, "Period.Year", true)]
        public string Year { get; set; }

        [ProtoBufImportFieldMap(3, "MasterData.PersonalNumber", false)]
        public string PersonalNumber { get; set; }

        /// <summary>
        /// BasicData runs from 1 to 12 without gaps, and every entry has the flag true.
        /// </summary>
        [ProtoBufImportFieldMap(1, "BasicData.FirstName", true)]
        public string FirstName { get; set; }
        [ProtoBufImportFieldMap(2, "BasicData.LastName", true)]
        public string LastName { get; set; }
        [ProtoBufImportFieldMap(3, "BasicData.NamePrefix", true)]
        public string NamePrefix { get; set; }
        [ProtoBufImportFieldMap(4, "BasicData.Title", true)]
        public string Title { get; set; }
        [ProtoBufImportFieldMap(5, "BasicData.NameAffix", true)]
        public string NameAffix { get; set; }
        [ProtoBufImportFieldMap(6, "BasicData.Birthday", true)]
        public string Birthday { get; set; }
        [ProtoBufImportFieldMap(7, "BasicData.Gender", true)]
        public string Gender { get; set; }
        [ProtoBufImportFieldMap(8, "BasicData.NationalityKey", true)]
        public string NationalityKey { get; set; }
        [ProtoBufImportFieldMap(9, "BasicData.MaritalStatus", true)]
        public string MaritalStatus { get; set; }
        [ProtoBufImportFieldMap(10, "BasicData.BirthName", true)]
        public string BirthName { get; set; }
        [ProtoBufImportFieldMap(11, "BasicData.BirthNamePrefix", true)]
        public string BirthNamePrefix { get; set; }
        [ProtoBufImportFieldMap(12, "BasicData.BirthNameAffix", true)]
        public string BirthNameAffix { get; set; }

        /// <summary>
        /// At the Address level the numbers go 1 to 4 and then 6 to 8, skipping 5. The two
        /// CountryNationalityId entries in between start again at 1 under their own longer prefix.
        /// </summary>
        [ProtoBufImportFieldMap(1, "Address.Street", true)]
        public string Street { get; set; }
        [ProtoBufImportFieldMap(2, "Address.HouseNumber", true)]
        public string HouseNumber { get; set; }
        [ProtoBufImportFieldMap(3, "Address.AdditionalAddressLine", true)]
        public string AdditionalAddressLine { get; set; }
        [ProtoBufImportFieldMap(4, "Address.CountryIsoCode", true)]
        public string CountryIsoCode { get; set; }
        /// <summary>
        /// The property name joins the last two path segments (CountryNationalityId plus Key). This
        /// keeps it apart from the bare Key property, which maps ContractData.OccupationKey.Key.
        /// </summary>
        [ProtoBufImportFieldMap(1, "Address.CountryNationalityId.Key", true)]
        public string CountryNationalityIdKey { get; set; }
        [ProtoBufImportFieldMap(2, "Address.CountryNationalityId.Index", true)]
        public string CountryNationalityIdIndex { get; set; }
        [ProtoBufImportFieldMap(6, "Address.GermanPostalCode", true)]
        public string GermanPostalCode { get; set; }
        [ProtoBufImportFieldMap(7, "Address.ForeignPostalCode", true)]
        public string ForeignPostalCode { get; set; }
        [ProtoBufImportFieldMap(8, "Address.City", true)]
        public string City { get; set; }

        /// <summary>
        /// In ContractData only LeavingDate has the flag false; the other ContractData and
        /// OccupationKey entries have true.
        /// </summary>
        [ProtoBufImportFieldMap(1, "ContractData.EntryDate", true)]
        public string EntryDate { get; set; }
        [ProtoBufImportFieldMap(2, "ContractData.LeavingDate", false)]
        public string LeavingDate { get; set; }
        [ProtoBufImportFieldMap(3, "ContractData.LeavingDueToDeath", true)]
        public string LeavingDueToDeath { get; set; }
        /// <summary>
        /// The property is named just Key even though its path ends in OccupationKey.Key. Property
        /// names do not have to repeat the path, so the attribute, not the name, records where the
        /// value comes from.
        /// </summary>
        [ProtoBufImportFieldMap(1, "ContractData.OccupationKey.Key", true)]
        public string Key { get; set; }
        [ProtoBufImportFieldMap(2, "ContractData.OccupationKey.Position", true)]
        public string Position { get; set; }
        [ProtoBufImportFieldMap(3, "ContractData.OccupationKey.HighestSchoolDegree", true)]
        public string HighestSchoolDegree { get; set; }
        [ProtoBufImportFieldMap(4, "ContractData.OccupationKey.HighestLevelOfEducation", true)]
        public string HighestLevelOfEducation { get; set; }
        [ProtoBufImportFieldMap(5, "ContractData.OccupationKey.PersonalLeasing", true)]
        public string PersonalLeasing { get; set; }
        [ProtoBufImportFieldMap(6, "ContractData.OccupationKey.FormOfContract", true)]
        public string FormOfContract { get; set; }
        /// <summary>
        /// The number 6 also appears on FormOfContract above, but that path has the longer prefix
        /// ContractData.OccupationKey. Under the plain ContractData prefix the numbers are 1, 2, 3
        /// and 6, so there is no clash.
        /// </summary>
        [ProtoBufImportFieldMap(6, "ContractData.MultipleEmploymentExist", true)]
        public string MultipleEmploymentExist { get; set; }
        
        /// <summary>
        /// TaxData is numbered 1 through 20 without gaps, and every entry in it has the flag false.
        /// </summary>
        [ProtoBufImportFieldMap(1, "TaxData.TaxClass", false)]
        public string TaxClass { get; set; }
        [ProtoBufImportFieldMap(2, "TaxData.TaxFactor", false)]
        public string TaxFactor { get; set; }
        [ProtoBufImportFieldMap(3, "TaxData.TypeOfTaxation", false)]
        public string TypeOfTaxation { get; set; }
        [ProtoBufImportFieldMap(4, "TaxData.TaxFlatRate", false)]
        public string TaxFlatRate { get; set; }
        [ProtoBufImportFieldMap(5, "TaxData.RollOfFlatRateTax", false)]
        public string RollOfFlatRateTax { get; set; }
        [ProtoBufImportFieldMap(6, "TaxData.TypeOfTaxLiability", false)]
        public string TypeOfTaxLiability { get; set; }
        [ProtoBufImportFieldMap(7, "TaxData.EmployeeWithoutTaxId", false)]
        public string EmployeeWithoutTaxId { get; set; }
        [ProtoBufImportFieldMap(8, "TaxData.TaxId", false)]
        public string TaxId { get; set; }
        [ProtoBufImportFieldMap(9, "TaxData.ElstamBlocked", false)]
        public string ElstamBlocked { get; set; }
        [ProtoBufImportFieldMap(10, "TaxData.MainOrSecondaryEmployment", false)]
        public string MainOrSecondaryEmployment { get; set; }
        [ProtoBufImportFieldMap(11, "TaxData.DeviatingElstamStartDate", false)]
        public string DeviatingElstamStartDate { get; set; }
        [ProtoBufImportFieldMap(12, "TaxData.ElstamDateOfBirth", false)]
        public string ElstamDateOfBirth { get; set; }
        [ProtoBufImportFieldMap(13, "TaxData.DesiredAnnualTaxFreeAmount", false)]
        public string DesiredAnnualTaxFreeAmount { get; set; }
        [ProtoBufImportFieldMap(14, "TaxData.ChurchMembership", false)]
        public string ChurchMembership { get; set; }
        [ProtoBufImportFieldMap(15, "TaxData.ChurchMembershipSpouse", false)]
        public string ChurchMembershipSpouse { get; set; }
        [ProtoBufImportFieldMap(16, "TaxData.CappingRate", false)]
        public string CappingRate { get; set; }
        [ProtoBufImportFieldMap(17, "TaxData.ChildBenefit", false)]
        public string ChildBenefit { get; set; }
        [ProtoBufImportFieldMap(18, "TaxData.AnnualAllowance", false)]
        public string AnnualAllowance { get; set; }
        [ProtoBufImportFieldMap(19, "TaxData.MonthlyAllowance", false)]
        public string MonthlyAllowance { get; set; }
        [ProtoBufImportFieldMap(20, "TaxData.AdditionalAmount", false)]
        public string AdditionalAmount { get; set; }

        /// <summary>
        /// The top-level SocialInsuranceData numbers have gaps: 3, 7, 8, 11, 22, 23, 30, 31 and 33
        /// are not used here. Every SocialInsuranceData entry, including the nested groups, has the
        /// flag true.
        /// </summary>
        [ProtoBufImportFieldMap(1, "SocialInsuranceData.SocialSecurityNumberNotKnown", true)]
        public string SocialSecurityNumberNotKnown { get; set; }
        [ProtoBufImportFieldMap(2, "SocialInsuranceData.SocialSecurityNumberValue", true)]
        public string SocialSecurityNumberValue { get; set; }
        [ProtoBufImportFieldMap(4, "SocialInsuranceData.CountryOfBirthIsoCode", true)]
        public string CountryOfBirthIsoCode { get; set; }
        [ProtoBufImportFieldMap(5, "SocialInsuranceData.CountryOfBirthNationalityId", true)]
        public string CountryOfBirthNationalityId { get; set; }
        [ProtoBufImportFieldMap(6, "SocialInsuranceData.Birthplace", true)]
        public string Birthplace { get; set; }
        /// <summary>
        /// ContributionGroupKey entries restart at 1 under their own prefix, so HealthInsurance's 1
        /// does not collide with SocialSecurityNumberNotKnown's 1.
        /// </summary>
        [ProtoBufImportFieldMap(1, "SocialInsuranceData.ContributionGroupKey.HealthInsurance", true)]
        public string HealthInsurance { get; set; }
        [ProtoBufImportFieldMap(2, "SocialInsuranceData.ContributionGroupKey.PensionInsurance", true)]
        public string PensionInsurance { get; set; }
        [ProtoBufImportFieldMap(3, "SocialInsuranceData.ContributionGroupKey.UnemploymentInsurance", true)]
        public string UnemploymentInsurance { get; set; }
        [ProtoBufImportFieldMap(4, "SocialInsuranceData.ContributionGroupKey.LongTermCareInsurance", true)]
        public string LongTermCareInsurance { get; set; }
        [ProtoBufImportFieldMap(9, "SocialInsuranceData.TypeOfHealthInsurance", true)]
        public string TypeOfHealthInsurance { get; set; }
        [ProtoBufImportFieldMap(10, "SocialInsuranceData.HealthInsuranceCompanyNumber", true)]
        public string HealthInsuranceCompanyNumber { get; set; }
        [ProtoBufImportFieldMap(12, "SocialInsuranceData.DeviantHealthInsuranceCompanyNumber", true)]
        public string DeviantHealthInsuranceCompanyNumber { get; set; }
        [ProtoBufImportFieldMap(13, "SocialInsuranceData.TemporaryHealthInsuranceCompanyNumber", true)]
        public string TemporaryHealthInsuranceCompanyNumber { get; set; }
        [ProtoBufImportFieldMap(14, "SocialInsuranceData.ContributionMethodU1U2", true)]
        public string ContributionMethodU1U2 { get; set; }
        [ProtoBufImportFieldMap(15, "SocialInsuranceData.EvidenceOfParenthood", true)]
        public string EvidenceOfParenthood { get; set; }
        [ProtoBufImportFieldMap(16, "SocialInsuranceData.PensionInsuranceStatus", true)]
        public string PensionInsuranceStatus { get; set; }
        [ProtoBufImportFieldMap(17, "SocialInsuranceData.ExemptedFromUnemploymentInsurance", true)]
        public string ExemptedFromUnemploymentInsurance { get; set; }
        [ProtoBufImportFieldMap(18, "SocialInsuranceData.SocialInsuranceStatus", true)]
        public string SocialInsuranceStatus { get; set; }
        [ProtoBufImportFieldMap(19, "SocialInsuranceData.ContinuedRemuneration", true)]
        public string ContinuedRemuneration { get; set; }
        [ProtoBufImportFieldMap(20, "SocialInsuranceData.ExemptedFromInsolvencyContribution", true)]
        public string ExemptedFromInsolvencyContribution { get; set; }
        [ProtoBufImportFieldMap(21, "SocialInsuranceData.PayInTransitionZone", true)]
        public string PayInTransitionZone { get; set; }
        [ProtoBufImportFieldMap(24, "SocialInsuranceData.ContributionToPrivateHealthInsurance", true)]
        public string ContributionToPrivateHealthInsurance { get; set; }
        [ProtoBufImportFieldMap(25, "SocialInsuranceData.MonthlyContributionToHealthInsurance", true)]
        public string MonthlyContributionToHealthInsurance { get; set; }
        [ProtoBufImportFieldMap(26, "SocialInsuranceData.ContributionToPrivateNursingInsurance", true)]
        public string ContributionToPrivateNursingInsurance { get; set; }
        [ProtoBufImportFieldMap(27, "SocialInsuranceData.MonthlyContributionToNursingInsurance", true)]
        public string MonthlyContributionToNursingInsurance { get; set; }
        [ProtoBufImportFieldMap(28, "SocialInsuranceData.SickPayInsurance", true)]
        public string SickPayInsurance { get; set; }
        [ProtoBufImportFieldMap(29, "SocialInsuranceData.SickPayInsuranceAmount", true)]
        public string SickPayInsuranceAmount { get; set; }
        [ProtoBufImportFieldMap(32, "SocialInsuranceData.HasReceivedPayment", true)]
        public string HasReceivedPayment { get; set; }

        /// <summary>
        /// ReceivedPaymentData is a nested group numbered 1 to 12 in order. The surrounding
        /// top-level entries resume afterwards with 34 and 35.
        /// </summary>
        [ProtoBufImportFieldMap(1, "SocialInsuranceData.ReceivedPaymentData.ContinuedPaymentHealthInsurance", true)]
        public string ContinuedPaymentHealthInsurance { get; set; }
        [ProtoBufImportFieldMap(2, "SocialInsuranceData.ReceivedPaymentData.ContinuedPaymentPensionInsurance", true)]
        public string ContinuedPaymentPensionInsurance { get; set; }
        [ProtoBufImportFieldMap(3, "SocialInsuranceData.ReceivedPaymentData.ContinuedPaymentUnemploymentInsurance", true)]
        public string ContinuedPaymentUnemploymentInsurance { get; set; }
        [ProtoBufImportFieldMap(4, "SocialInsuranceData.ReceivedPaymentData.SinglePaymentHealthInsurance", true)]
        public string SinglePaymentHealthInsurance { get; set; }
        [ProtoBufImportFieldMap(5, "SocialInsuranceData.ReceivedPaymentData.SinglePaymentPensionInsurance", true)]
        public string SinglePaymentPensionInsurance { get; set; }
        [ProtoBufImportFieldMap(6, "SocialInsuranceData.ReceivedPaymentData.SinglePaymentUnemploymentInsurance", true)]
        public string SinglePaymentUnemploymentInsurance { get; set; }
        [ProtoBufImportFieldMap(7, "SocialInsuranceData.ReceivedPaymentData.SocialInsuranceDays", true)]
        public string SocialInsuranceDays { get; set; }
        [ProtoBufImportFieldMap(8, "SocialInsuranceData.ReceivedPaymentData.ContinuedPayment", true)]
        public string ContinuedPayment { get; set; }
        [ProtoBufImportFieldMap(9, "SocialInsuranceData.ReceivedPaymentData.SinglePayment", true)]
        public string SinglePayment { get; set; }
        [ProtoBufImportFieldMap(10, "SocialInsuranceData.ReceivedPaymentData.PaymentWithoutUnemployedInsurance", true)]
        public string PaymentWithoutUnemployedInsurance { get; set; }
        [ProtoBufImportFieldMap(11, "SocialInsuranceData.ReceivedPaymentData.PaymentOverPensionMinimumContributionLimit", true)]
        public string PaymentOverPensionMinimumContributionLimit { get; set; }
        [ProtoBufImportFieldMap(12, "SocialInsuranceData.ReceivedPaymentData.Jurisdiction", true)]
        public string Jurisdiction { get; set; }
        
        /// <summary>
        /// These two entries continue the top-level SocialInsuranceData numbering after
        /// HasReceivedPayment's 32, so they sit under the same prefix as the entries before the
        /// nested group.
        /// </summary>
        [ProtoBufImportFieldMap(34, "SocialInsuranceData.PersonGroupKey", true)]
        public string PersonGroupKey { get; set; }
        [ProtoBufImportFieldMap(35, "SocialInsuranceData.SickNoteOperatingPeriod", true)]
        public string SickNoteOperatingPeriod { get; set; }

        /// <summary>
        /// PensionData entries are numbered 1 to 4 and, unlike SocialInsuranceData just above,
        /// carry the flag false.
        /// </summary>
        [ProtoBufImportFieldMap(1, "PensionData.PensionStart", false)]
        public string PensionStart { get; set; }
        [ProtoBufImportFieldMap(2, "PensionData.PensionType", false)]
        public string PensionType { get; set; }
        [ProtoBufImportFieldMap(3, "PensionData.Contribution", false)]
        public string Contribution { get; set; }
        [ProtoBufImportFieldMap(4, "PensionData.Specification", false)]
        public string Specification { get; set; }

        /// <summary>
        /// AccidentInsuranceData appears here only as a path prefix on two string properties. The
        /// class of the same name at the end of the file declares no members and is not used by
        /// these entries.
        /// </summary>
        [ProtoBufImportFieldMap(1, "AccidentInsuranceData.NoSubjectOfAccidentInsurance", false)]
        public string NoSubjectOfAccidentInsurance { get; set; }
        [ProtoBufImportFieldMap(2, "AccidentInsuranceData.ReasonOfExemption", false)]
        public string ReasonOfExemption { get; set; }

        /// <summary>
        /// Each weekday and Weekly is a separate string, so working hours come in as text per day
        /// and no sum or check against Weekly happens here.
        /// </summary>
        [ProtoBufImportFieldMap(1, "WorkingTime.Monday", false)]
        public string Monday { get; set; }
        [ProtoBufImportFieldMap(2, "WorkingTime.Tuesday", false)]
        public string Tuesday { get; set; }
        [ProtoBufImportFieldMap(3, "WorkingTime.Wednesday", false)]
        public string Wednesday { get; set; }
        [ProtoBufImportFieldMap(4, "WorkingTime.Thursday", false)]
        public string Thursday { get; set; }
        [ProtoBufImportFieldMap(5, "WorkingTime.Friday", false)]
        public string Friday { get; set; }
        [ProtoBufImportFieldMap(6, "WorkingTime.Saturday", false)]
        public string Saturday { get; set; }
        [ProtoBufImportFieldMap(7, "WorkingTime.Sunday", false)]
        public string Sunday { get; set; }
        [ProtoBufImportFieldMap(8, "WorkingTime.Weekly", false)]
        public string Weekly { get; set; }
        /// <summary>
        /// Although it is declared among the WorkingTime entries, this one maps to the MasterData
        /// prefix and carries MasterData's number 13. Its position in the class does not place it
        /// in the WorkingTime group.
        /// </summary>
        [ProtoBufImportFieldMap(13, "MasterData.EstablishmentId", false)]
        public string EstablishmentId { get; set; }

        /// <summary>
        /// Vacation values are numbered 1 to 5. All are strings, so the remaining balance is not
        /// worked out here from entitlement and taken days.
        /// </summary>
        [ProtoBufImportFieldMap(1, "Vacation.RestPreviousYear", false)]
        public string RestPreviousYear { get; set; }
        [ProtoBufImportFieldMap(2, "Vacation.CurrentEntitlement", false)]
        public string CurrentEntitlement { get; set; }
        [ProtoBufImportFieldMap(3, "Vacation.Taken", false)]
        public string Taken { get; set; }
        [ProtoBufImportFieldMap(4, "Vacation.RestCurrentYear", false)]
        public string RestCurrentYear { get; set; }
        [ProtoBufImportFieldMap(5, "Vacation.Planned", false)]
        public string Planned { get; set; }

        /// <summary>
        /// Each permit has a From and Until pair as two separate strings, and nothing here checks
        /// that one comes before the other.
        /// </summary>
        [ProtoBufImportFieldMap(1, "PermitDetails.ResidencePermitFrom", false)]
        public string ResidencePermitFrom { get; set; }
        [ProtoBufImportFieldMap(2, "PermitDetails.ResidencePermitUntil", false)]
        public string ResidencePermitUntil { get; set; }
        [ProtoBufImportFieldMap(3, "PermitDetails.WorkPermitFrom", false)]
        public string WorkPermitFrom { get; set; }
        [ProtoBufImportFieldMap(4, "PermitDetails.WorkPermitUntil", false)]
        public string WorkPermitUntil { get; set; }
        [ProtoBufImportFieldMap(5, "PermitDetails.MatriculationCertificateFrom", false)]
        public string MatriculationCertificateFrom { get; set; }
        [ProtoBufImportFieldMap(6, "PermitDetails.MatriculationCertificateUntil", false)]
        public string MatriculationCertificateUntil { get; set; }

        /// <summary>
        /// SeverelyDisabled is numbered 1 to 10 with flag false. IsSectionActive is held as text
        /// like the other values, so any true or false reading of it happens outside this class.
        /// </summary>
        [ProtoBufImportFieldMap(1, "SeverelyDisabled.IsSectionActive", false)]
        public string IsSectionActive { get; set; }
        [ProtoBufImportFieldMap(2, "SeverelyDisabled.PersonGroup", false)]
        public string PersonGroup { get; set; }
        [ProtoBufImportFieldMap(3, "SeverelyDisabled.WeeklyWorkingTime", false)]
        public string WeeklyWorkingTime { get; set; }
        [ProtoBufImportFieldMap(4, "SeverelyDisabled.Department", false)]
        public string Department { get; set; }
        [ProtoBufImportFieldMap(5, "SeverelyDisabled.Placement", false)]
        public string Placement { get; set; }
        [ProtoBufImportFieldMap(6, "SeverelyDisabled.ReferenceNumber", false)]
        public string ReferenceNumber { get; set; }
        [ProtoBufImportFieldMap(7, "SeverelyDisabled.ValidFrom", false)]
        public string ValidFrom { get; set; }
        [ProtoBufImportFieldMap(8, "SeverelyDisabled.ValidTo", false)]
        public string ValidTo { get; set; }
        [ProtoBufImportFieldMap(9, "SeverelyDisabled.TrainingStart", false)]
        public string TrainingStart { get; set; }
        [ProtoBufImportFieldMap(10, "SeverelyDisabled.TrainingEnd", false)]
        public string TrainingEnd { get; set; }

        /// <summary>
        /// Bank details are kept as plain strings, with no IBAN or BIC format check in this class.
        /// </summary>
        [ProtoBufImportFieldMap(1, "PaymentInformation.PaymentMethod", false)]
        public string PaymentMethod { get; set; }
        [ProtoBufImportFieldMap(2, "PaymentInformation.Iban", false)]
        public string Iban { get; set; }
        [ProtoBufImportFieldMap(3, "PaymentInformation.Bic", false)]
        public string Bic { get; set; }

        /// <summary>
        /// These two continue the MasterData numbering at 19 and 20, after NetworkMemberId 1,
        /// PersonalNumber 3 and EstablishmentId 13.
        /// </summary>
        [ProtoBufImportFieldMap(19, "MasterData.CostCenterNumber", false)]
        public string CostCenterNumber { get; set; }
        [ProtoBufImportFieldMap(20, "MasterData.CostUnitNumber", false)]
        public string CostUnitNumber { get; set; }

        /// <summary>
        /// These paths have plural names, yet each is mapped to a single string property, so
        /// whatever arrives under them is stored as one text value.
        /// </summary>
        [ProtoBufImportFieldMap(30, "MasterData.CommunicationItems", false)]
        public string CommunicationItems { get; set; }
        [ProtoBufImportFieldMap(31, "MasterData.CompensationAgreements", false)]
        public string CompensationAgreements { get; set; }
    }


	/// <summary>
	/// JSON envelope for one change. Newtonsoft.Json binds each property by the name given in its
	/// JsonProperty attribute, not by the C# name. For example, {"id":"e1","version":3,"new":true}
	/// gives Id "e1", Version 3 and New true, and leaves data null.
	/// </summary>
	public class HybridLohnChange
    {
        /// <summary>
        /// Held as a string, so the id text is passed through exactly as it arrives.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// An int, so a JSON object without "version" leaves the default 0. Callers cannot tell a
        /// missing version from an explicit 0.
        /// </summary>
        [JsonProperty("version")]
        public int Version { get; set; }
        /// <summary>
        /// The C# property name is lowercase, but the JSON key comes from the attribute, so
        /// renaming the property leaves the wire name "data" unchanged.
        /// </summary>
        [JsonProperty("data")]
        public EmployeeMasterData data { get; set; }
        /// <summary>
        /// The JSON key is "new", which is a C# keyword, so the property is named New and the
        /// attribute maps it. If the key is absent, the value stays false.
        /// </summary>
        [JsonProperty("new")]
        public bool New { get; set; }
    }
    /// <summary>
    /// Declares no fields or properties, so any instance carries no data of its own.
    /// </summary>
    public class AccidentInsuranceData 
	{ }
}
