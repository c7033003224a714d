using System;
using System.Collections.Generic;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using DALTETEC.OneClick.Contracts.HybridLohn;


namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{

    /// <summary>
    /// Each property carries the number of a field in a binary message and the dotted path of that
    /// field, so one flat class covers the whole employee record. The number only identifies the
    /// field within the message named by the part of the path before the last dot. That is why
    /// numbers such as 1 or 6 appear many times: "MasterData.NetworkMemberId", "Period.Month" and
    /// "BasicData.FirstName" are all field 1, each in a different message. When adding or
    /// renumbering a property, check only for clashes among entries that share the same parent
    /// path, and keep each number equal to the field number the receiving system expects for that
    /// path. Most entries pass true as the third attribute argument. A few, such as TypeOfTaxation,
    /// TaxFlatRate and the matriculation dates, name a converter type there instead, so those
    /// values go through that converter rather than the default handling.
    /// </summary>
    public class EmployeeProtobufFieldMapper
    {


        /// <summary>
        /// Kennung zur eindeutigen Identifikation eines eigenständig in Pro LOHN verwalteten Datenbestands
        /// </summary>
        [ProtoBufFieldMap(1, "MasterData.NetworkMemberId", true)]
        public  string NetworkMemberId { get; set; }

        /// <summary>
        /// Monat der Periode
        /// </summary>
        [ProtoBufFieldMap(1, "Period.Month", true)]
        public int Month { get; set; }

        /// <summary>
        /// Jahr der Periode
        /// </summary>
        [ProtoBufFieldMap(2, "Period.Year", true)]
        public int Year { get; set; }

        /// <summary>
        /// Bestehende individuelle Personalnummer.
        /// </summary>
        [ProtoBufFieldMap(3, "MasterData.PersonalNumber", true)]
        public  string PersonalNumber { get; set; }


        /// <summary>
        /// Vorname des Empfängers bzw. Mitarbeiters.
        /// </summary>
        [ProtoBufFieldMap(1, "BasicData.FirstName", true)]
        public  string FirstName { get; set; }
        /// <summary>
        /// Nachname des Empfängers bzw. Mitarbeiters.
        /// </summary>
        [ProtoBufFieldMap(2, "BasicData.LastName", true)]
        public  string LastName { get; set; }
        /// <summary>
        /// Präfix des Nachnamens.
        /// </summary>
        [ProtoBufFieldMap(3, "BasicData.NamePrefix", true)]
        public  string NamePrefix { get; set; }
        /// <summary>
        /// Akademischer Titel.
        /// </summary>
        [ProtoBufFieldMap(4, "BasicData.Title", true)]
        public  string Title { get; set; }
        /// <summary>
        /// Suffix des Nachnamens.
        /// </summary>
        [ProtoBufFieldMap(5, "BasicData.NameAffix", true)]
        public  string NameAffix { get; set; }
        /// <summary>
        /// Geburtsdatum.
        /// </summary>
        [ProtoBufFieldMap(6, "BasicData.Birthday", true)]
        public NullableDate Birthday { get; set; }
        /// <summary>
        /// Geschlecht.
        /// </summary>
        [ProtoBufFieldMap(7, "BasicData.Gender", true)]
        public  Gender Gender { get; set; }
        /// <summary>
        /// Staatsangehörigkeit.
        /// </summary>
        [ProtoBufFieldMap(8, "BasicData.NationalityKey", true)]
        public  NationalityIdentifier NationalityKey { get; set; }
        /// <summary>
        /// Familienstand.
        /// </summary>
        [ProtoBufFieldMap(9, "BasicData.MaritalStatus", true)]
        public bool MaritalStatus { get; set; }
        /// <summary>
        /// Geburtsname.
        /// </summary>
        [ProtoBufFieldMap(10, "BasicData.BirthName", true)]
        public  string BirthName { get; set; }
        /// <summary>
        /// Präfix des Geburtsnamens.
        /// </summary>
        [ProtoBufFieldMap(11, "BasicData.BirthNamePrefix", true)]
        public  string BirthNamePrefix { get; set; }
        /// <summary>
        /// Suffix des Geburtsnamens.
        /// </summary>
        [ProtoBufFieldMap(12, "BasicData.BirthNameAffix", true)]
        public  string BirthNameAffix { get; set; }



        /// <summary>
        /// Name der Straße in der Adresse.
        /// </summary>
        [ProtoBufFieldMap(1, "Address.Street", true)]
        public  string Street { get; set; }
        /// <summary>
        /// Die Hausnummer und der ggf. vorhandene Hausnummernzusatz.
        /// </summary>
        [ProtoBufFieldMap(2, "Address.HouseNumber", true)]
        public  string HouseNumber { get; set; }
        /// <summary>
        /// Zusätzliche Adresszeile.
        /// </summary>
        [ProtoBufFieldMap(3, "Address.AdditionalAddressLine", true)]
        public  string AdditionalAddressLine { get; set; }
        /// <summary>
        /// ISO 3166 Ländercode des Staates der Anschrift des Empfängers.
        /// </summary>
        [ProtoBufFieldMap(4, "Address.CountryIsoCode", true)]
        public  string CountryIsoCode { get; set; }
        /// <summary>
        /// Staats-Schlüssel des Staates der Anschrift (Schlüssel).
        /// </summary>
        [ProtoBufFieldMap(1, "Address.CountryNationalityId.Key", true)]
        public  NationalityIdentifier CountryNationalityIdKey { get; set; }
        /// <summary>
        /// Staats-Schlüssel des Staates der Anschrift (Index).
        /// </summary>
        [ProtoBufFieldMap(2, "Address.CountryNationalityId.Index", true)]
        public  NationalityIdentifier CountryNationalityIdIndex { get; set; }
        /// <summary>
        /// Die Postleitzahl des deutschen Empfängers.
        /// </summary>
        [ProtoBufFieldMap(6, "Address.GermanPostalCode", true)]
        public  string GermanPostalCode { get; set; }
        /// <summary>
        /// Die Postleitzahl des ausländischen Empfängers.
        /// </summary>
        [ProtoBufFieldMap(7, "Address.ForeignPostalCode", true)]
        public  string ForeignPostalCode { get; set; }
        /// <summary>
        /// Der Ort des Empfängers.
        /// </summary>
        [ProtoBufFieldMap(8, "Address.City", true)]
        public  string City { get; set; }


        /// <summary>
        /// Vertragsdaten.
        /// </summary>
        [ProtoBufFieldMap(6, "MasterData.ContractData", true)]
        public  ContractValues ContractData { get; set; }

        /// <summary>
        /// Datum des Tages der den Beginn der Arbeitsleistung bei einem Arbeitgeber markiert, also der Tag des Eintritts in ein Arbeitsverhältnis.
        /// </summary>
        [ProtoBufFieldMap(1, "ContractData.EntryDate", true)]
        public Date EntryDate { get; set; }
        /// <summary>
        /// Datum des Tages der das Ende der Arbeitsleistung bei einem Arbeitgeber markiert, also der Tag des Austritts aus einem Arbeitsverhältnis.
        /// </summary>
        [ProtoBufFieldMap(2, "ContractData.LeavingDate", true)]
        public Date LeavingDate { get; set; }
        /// <summary>
        /// Gibt an, ob das Ausscheiden durch Tod des Mitarbeiters erfolgt ist.
        /// </summary>
        [ProtoBufFieldMap(3, "ContractData.LeavingDueToDeath", true)]
        public  bool LeavingDueToDeath { get; set; }
        /// <summary>
        /// DEÜV-Schlüssel für Beruf.
        /// </summary>
        [ProtoBufFieldMap(1, "ContractData.OccupationKey.Key", true)]
        public  string Key { get; set; }
        /// <summary>
        /// Stellung im Beruf.
        /// </summary>
        [ProtoBufFieldMap(2, "ContractData.OccupationKey.Position", true)]
        public  string Position { get; set; }
        /// <summary>
        /// Schulabschluss.
        /// </summary>
        [ProtoBufFieldMap(3, "ContractData.OccupationKey.HighestSchoolDegree", true)]
        public  string HighestSchoolDegree { get; set; }
        /// <summary>
        /// Ausbildungsabschluss.
        /// </summary>
        [ProtoBufFieldMap(4, "ContractData.OccupationKey.HighestLevelOfEducation", true)]
        public  string HighestLevelOfEducation { get; set; }
        /// <summary>
        /// Arbeitnehmerüberlassung.
        /// </summary>
        [ProtoBufFieldMap(5, "ContractData.OccupationKey.PersonalLeasing", true)]
        public  string PersonalLeasing { get; set; }
        /// <summary>
        /// Form of contract. 
        /// </summary>
        [ProtoBufFieldMap(6, "ContractData.OccupationKey.FormOfContract", true)]
        public  string FormOfContract { get; set; }
        /// <summary>
        /// Mehrfachbeschäftigung liegt vor.
        /// </summary>
        [ProtoBufFieldMap(6, "ContractData.MultipleEmploymentExist", true)]    // Tag6
        public  bool MultipleEmploymentExist { get; set; }


        /// <summary>
        /// Lohnsteuerklasse.
        /// </summary>
        [ProtoBufFieldMap(1, "TaxData.TaxClass", true)]
        public  TaxClass TaxClass { get; set; }
        /// <summary>
        /// Faktor für die Lohnsteuerberechnung.
        /// </summary>
        [ProtoBufFieldMap(2, "TaxData.TaxFactor", true)]
        public  HybridLohn.Decimal TaxFactor { get; set; }


        /// <summary>
        /// Besteuerungsart.
        /// </summary>
        [ProtoBufFieldMap(3, "TaxData.TypeOfTaxation", typeof(HybridLohn.TypeConverter.TypeOfTaxationConverter))]
        public  TypeOfTaxation TypeOfTaxation { get; set; }

        /// <summary>
        /// Pauschalsteuersatz.
        /// </summary>
        [ProtoBufFieldMap(4, "TaxData.TaxFlatRate", typeof(HybridLohn.TypeConverter.TaxFlatRateConverter))]
        public  TaxFlatRate TaxFlatRate { get; set; }

        /// <summary>
        /// Abwälzung der Pauschalsteuer.
        /// </summary>
        [ProtoBufFieldMap(5, "TaxData.RollOfFlatRateTax", true)]
        public bool RollOfFlatRateTax { get; set; }


        /// <summary>
        /// Art der Steuerpflicht.
        /// </summary>
        [ProtoBufFieldMap(6, "TaxData.TypeOfTaxLiability", true)]
        public  TypeOfTaxLiability TypeOfTaxLiability { get; set; }

        /// <summary>
        /// Arbeitnehmer ohne Steueridentifikationsnummer.
        /// </summary>
        [ProtoBufFieldMap(7, "TaxData.EmployeeWithoutTaxId", true)]
        public  bool EmployeeWithoutTaxId { get; set; }

        /// <summary>
        /// Steueridentifikationsnummer
        /// </summary>
        [ProtoBufFieldMap(8, "TaxData.TaxId", true)]
        public string TaxId { get; set; }

        /// <summary>
        /// ELStAM gesperrt.
        /// </summary>
        [ProtoBufFieldMap(9, "TaxData.ElstamBlocked", true)]
        public  bool ElstamBlocked { get; set; }

        /// <summary>
        /// Haupt- oder Nebenbeschäftigung.
        /// </summary>
        [ProtoBufFieldMap(10, "TaxData.MainOrSecondaryEmployment", true)]
        public  MainOrSecondaryEmployment MainOrSecondaryEmployment { get; set; }

        #region TaxData_
        /// <summary>
        /// Abweichender ELStAM-Startzeitpunkt.
        /// </summary>
        [ProtoBufFieldMap(11, "TaxData.DeviatingElstamStartDate", true)]
        public Date DeviatingElstamStartDate { get; set; }

        /// <summary>
        /// ElstamDateOfBirth 
        /// </summary>
        [ProtoBufFieldMap(12, "TaxData.ElstamDateOfBirth", true)]
        public Nullable<DateTime> ElstamDateOfBirth { get; set; }

        /// <summary>
        /// DesiredAnnualTaxFreeAmount 
        /// </summary>
        [ProtoBufFieldMap(13, "TaxData.DesiredAnnualTaxFreeAmount", true)]
        public  Money DesiredAnnualTaxFreeAmount { get; set; }



        /// <summary>
        /// Kirchensteuermerkmal.
        /// </summary>
        [ProtoBufFieldMap(14, "TaxData.ChurchMembership", true)]
        public  string ChurchMembership { get; set; }
        /// <summary>
        /// Kirchensteuermerkmal für Ehepartner.
        /// </summary>
        [ProtoBufFieldMap(15, "TaxData.ChurchMembershipSpouse", true)]
        public  string ChurchMembershipSpouse { get; set; }
        /// <summary>
        /// Kappungsmerkmal.
        /// </summary>
        [ProtoBufFieldMap(16, "TaxData.CappingRate", true)]
        public  Percentage CappingRate { get; set; }
        /// <summary>
        /// Kinderfreibeträge.
        /// </summary>
        [ProtoBufFieldMap(17, "TaxData.ChildBenefit", true)]
        public  HybridLohn.Decimal ChildBenefit { get; set; }
        /// <summary>
        /// Manueller Freibetrag Jahr.
        /// </summary>
        [ProtoBufFieldMap(18, "TaxData.AnnualAllowance", true)]
        public  Money AnnualAllowance { get; set; }
        /// <summary>
        /// Manueller Freibetrag Monat.
        /// </summary>
        [ProtoBufFieldMap(19, "TaxData.MonthlyAllowance", true)]
        public  Money MonthlyAllowance { get; set; }
        /// <summary>
        /// Hinzurechnungsbetrag.
        /// </summary>
        [ProtoBufFieldMap(20, "TaxData.AdditionalAmount", true)]
        public  Money AdditionalAmount { get; set; }
        #endregion

        /// <summary>
        /// Die SV-Nummer ist nicht bekannt.
        /// </summary>
        [ProtoBufFieldMap(1, "SocialInsuranceData.SocialSecurityNumberNotKnown", true)]
        public  bool SocialSecurityNumberNotKnown { get; set; }
        /// <summary>
        /// Vom Mitarbeiter gemeldete SV-Nummer.
        /// </summary>
        [ProtoBufFieldMap(2, "SocialInsuranceData.SocialSecurityNumberValue", true)]
        public  string SocialSecurityNumberValue { get; set; }


        /// <summary>
        /// ISO 3166 Ländercode des Staates in dem der Arbeitnehmer geboren wurde.
        /// </summary>
        [ProtoBufFieldMap(4, "SocialInsuranceData.CountryOfBirthIsoCode", true)]
        public  string CountryOfBirthIsoCode { get; set; }
        /// <summary>
        /// Staats-Schlüssel des Geburtslandes.
        /// </summary>
        [ProtoBufFieldMap(5, "SocialInsuranceData.CountryOfBirthNationalityId", true)]
        public  NationalityIdentifier CountryOfBirthNationalityId { get; set; }
        /// <summary>
        /// Der Geburtsort des Arbeitnehmers.
        /// </summary>
        [ProtoBufFieldMap(6, "SocialInsuranceData.Birthplace", true)]
        public  string Birthplace { get; set; }

        /// <summary>
        /// Beitragsgruppe Krankenversicherung.
        /// </summary>
        [ProtoBufFieldMap(1, "SocialInsuranceData.ContributionGroupKey.HealthInsurance", true)]
        public  string HealthInsurance { get; set; }
        /// <summary>
        /// Beitragsgruppe Rentenversicherung.
        /// </summary>
        [ProtoBufFieldMap(2, "SocialInsuranceData.ContributionGroupKey.PensionInsurance", true)]
        public  string PensionInsurance { get; set; }
        /// <summary>
        /// Beitragsgruppe Arbeitslosenversicherung.
        /// </summary>
        [ProtoBufFieldMap(3, "SocialInsuranceData.ContributionGroupKey.UnemploymentInsurance", true)]
        public string UnemploymentInsurance { get; set; }
        /// <summary>
        /// Beitragsgruppe Pflegeversicherung.
        /// </summary>
        [ProtoBufFieldMap(4, "SocialInsuranceData.ContributionGroupKey.LongTermCareInsurance", true)]
        public  string LongTermCareInsurance { get; set; }

        /// <summary>
        /// Art der Krankenversicherung des Arbeitnehmers.
        /// </summary>
        [ProtoBufFieldMap(9, "SocialInsuranceData.TypeOfHealthInsurance", true)]
        public TypeOfHealthInsurance TypeOfHealthInsurance { get; set; }
        /// <summary>
        /// Dem Arbeitnehmer zugeordnete Krankenkasse.
        /// </summary>
        [ProtoBufFieldMap(10, "SocialInsuranceData.HealthInsuranceCompanyNumber", true)]
        public  string HealthInsuranceCompanyNumber { get; set; }
        /// <summary>
        /// Abweichende Krankenkasse des Arbeitnehmers.
        /// </summary>
        [ProtoBufFieldMap(12, "SocialInsuranceData.DeviantHealthInsuranceCompanyNumber", true)]
        public  string DeviantHealthInsuranceCompanyNumber { get; set; }
        /// <summary>
        /// Temporäre Krankenkasse des Arbeitnehmers.
        /// </summary>
        [ProtoBufFieldMap(13, "SocialInsuranceData.TemporaryHealthInsuranceCompanyNumber", true)]
        public string TemporaryHealthInsuranceCompanyNumber { get; set; }
        /// <summary>
        /// Umlageverfahren U1/U2.
        /// </summary>
        [ProtoBufFieldMap(14, "SocialInsuranceData.ContributionMethodU1U2", true)]
        public ContributionMethodU1U2 ContributionMethodU1U2 { get; set; }
        /// <summary>
        /// Gibt an, ob ein Nachweis der Elterneigenschaft vorliegt.
        /// </summary>
        [ProtoBufFieldMap(15, "SocialInsuranceData.EvidenceOfParenthood", true)]
        public bool EvidenceOfParenthood { get; set; }
        /// <summary>
        /// Bezeichnet die rentenversicherungstechnische Sonderregelung des Arbeitnehmers.
        /// </summary>
        [ProtoBufFieldMap(16, "SocialInsuranceData.PensionInsuranceStatus", true)]
        public PensionInsuranceStatus PensionInsuranceStatus { get; set; }
        /// <summary>
        /// Befreiung von der Arbeitslosenversicherung.
        /// </summary>
        [ProtoBufFieldMap(17, "SocialInsuranceData.ExemptedFromUnemploymentInsurance", true)]
        public  bool ExemptedFromUnemploymentInsurance { get; set; }
        /// <summary>
        /// SV-Status.
        /// </summary>
        [ProtoBufFieldMap(18, "SocialInsuranceData.SocialInsuranceStatus", true)]
        public SocialInsuranceStatus SocialInsuranceStatus { get; set; }
        /// <summary>
        /// Weitergezahltes Arbeitsentgelt.
        /// </summary>
        [ProtoBufFieldMap(19, "SocialInsuranceData.ContinuedRemuneration", true)]
        public ContinuedRemuneration ContinuedRemuneration { get; set; }
        /// <summary>
        /// Befreiung von der Insolvenzgeldumlage.
        /// </summary>
        [ProtoBufFieldMap(20, "SocialInsuranceData.ExemptedFromInsolvencyContribution", true)]
        public bool ExemptedFromInsolvencyContribution { get; set; }
        /// <summary>
        /// Beschäftigung im Übergangsbereich.
        /// </summary>
        [ProtoBufFieldMap(21, "SocialInsuranceData.PayInTransitionZone", true)]
        public bool PayInTransitionZone { get; set; }
        /// <summary>
        /// Beitrag zur privaten Krankenversicherung.
        /// </summary>
        [ProtoBufFieldMap(24, "SocialInsuranceData.ContributionToPrivateHealthInsurance", true)]
        public  Money ContributionToPrivateHealthInsurance { get; set; }
        /// <summary>
        /// Monatlicher Krankenkassenbeitrag 
        /// </summary>
        [ProtoBufFieldMap(25, "SocialInsuranceData.MonthlyContributionToHealthInsurance", true)]
        public  Money MonthlyContributionToHealthInsurance { get; set; }

        /// <summary>
        /// Monatlicher Beitrag für private Pflegeversicherung 
        /// </summary>
        [ProtoBufFieldMap(26, "SocialInsuranceData.ContributionToPrivateNursingInsurance", true)]
        public  Money ContributionToPrivateNursingInsurance { get; set; }

        /// <summary>
        /// Monatlicher Beitrag zur Pflegeversicherung 
        /// </summary>
        [ProtoBufFieldMap(27, "SocialInsuranceData.MonthlyContributionToNursingInsurance", true)]
        public  Money MonthlyContributionToNursingInsurance { get; set; }

        /// <summary>
        ///  Es besteht eine Krankenversicherung für den Mitarbeiter mit Krankengeld-Option  
        /// </summary>
        [ProtoBufFieldMap(28, "SocialInsuranceData.SickPayInsurance", true)]
        public  bool SickPayInsurance { get; set; }

        /// <summary>
        /// Betrag der Krankengeldversicherung.
        /// </summary>
        [ProtoBufFieldMap(29, "SocialInsuranceData.SickPayInsuranceAmount", true)]
        public Money SickPayInsuranceAmount { get; set; }

        /// <summary>
        /// Entgelt aus früherer Beschäftigung erhalten.
        /// </summary>
        [ProtoBufFieldMap(32, "SocialInsuranceData.HasReceivedPayment", true)]
        public bool HasReceivedPayment { get; set; }

        /// <summary>
        /// Laufendes Entgelt Krankenversicherung.
        /// </summary>
        [ProtoBufFieldMap(1, "SocialInsuranceData.ReceivedPaymentData.ContinuedPaymentHealthInsurance", true)]
        public  Money ContinuedPaymentHealthInsurance { get; set; }

        /// <summary>
        /// Laufendes Entgelt Rentenversicherung.
        /// </summary>
        [ProtoBufFieldMap(2, "SocialInsuranceData.ReceivedPaymentData.ContinuedPaymentPensionInsurance", true)]
        public  Money ContinuedPaymentPensionInsurance { get; set; }
        /// <summary>
        /// Field 3 of "SocialInsuranceData.ReceivedPaymentData", which follows field 2 for pension
        /// insurance. Fields 1 to 3 hold the continued payment per branch of insurance: health,
        /// pension and unemployment. Fields 4 to 6 below repeat the same branches for single
        /// payments. A new branch must get a number that is not yet used under ReceivedPaymentData,
        /// not the next free number in the class.
        /// </summary>
        [ProtoBufFieldMap(3, "SocialInsuranceData.ReceivedPaymentData.ContinuedPaymentUnemploymentInsurance", true)]
        public  Money ContinuedPaymentUnemploymentInsurance { get; set; }

        /// <summary>
        /// Einmalzahlung Krankenversicherung.
        /// </summary>
        [ProtoBufFieldMap(4, "SocialInsuranceData.ReceivedPaymentData.SinglePaymentHealthInsurance", true)]
        public  Money SinglePaymentHealthInsurance { get; set; }
        /// <summary>
        /// Field 5 of "SocialInsuranceData.ReceivedPaymentData", the pension insurance entry of the
        /// single payment group that runs from 4 to 6. It sits between health (4) and unemployment
        /// (6), in the same order as the continued payment fields 1 to 3.
        /// </summary>
        [ProtoBufFieldMap(5, "SocialInsuranceData.ReceivedPaymentData.SinglePaymentPensionInsurance", true)]
        public  Money SinglePaymentPensionInsurance { get; set; }
        /// <summary>
        /// Field 6 of "SocialInsuranceData.ReceivedPaymentData" closes the single payment group.
        /// SocialInsuranceDays continues the same message at 7, so this number and 7 must stay
        /// distinct within ReceivedPaymentData.
        /// </summary>
        [ProtoBufFieldMap(6, "SocialInsuranceData.ReceivedPaymentData.SinglePaymentUnemploymentInsurance", true)]
        public Money SinglePaymentUnemploymentInsurance { get; set; }
        /// <summary>
        /// SV-Tage.
        /// </summary>
        [ProtoBufFieldMap(7, "SocialInsuranceData.ReceivedPaymentData.SocialInsuranceDays", true)]   // Tag7
        public  int SocialInsuranceDays { get; set; }

        /// <summary>
        /// Laufendes Entgelt.
        /// </summary>
        [ProtoBufFieldMap(8, "SocialInsuranceData.ReceivedPaymentData.ContinuedPayment", true)]
        public  Money ContinuedPayment { get; set; }
        /// <summary>
        /// Field 9 of "SocialInsuranceData.ReceivedPaymentData". It is the single payment
        /// counterpart to ContinuedPayment at field 8. These two carry one amount each, without the
        /// split by branch of insurance that fields 1 to 6 use.
        /// </summary>
        [ProtoBufFieldMap(9, "SocialInsuranceData.ReceivedPaymentData.SinglePayment", true)]
        public  Money SinglePayment { get; set; }

        /// <summary>
        /// Field 10 of "SocialInsuranceData.ReceivedPaymentData" is a flag, not an amount, although
        /// it sits among the payment fields. Being a plain bool, it always has a value: false is
        /// mapped the same way as any other value, so the shown code cannot tell an unset flag from
        /// one set to false.
        /// </summary>
        [ProtoBufFieldMap(10, "SocialInsuranceData.ReceivedPaymentData.PaymentWithoutUnemployedInsurance", true)]
        public  bool PaymentWithoutUnemployedInsurance { get; set; }

        /// <summary>
        /// Entgelt über der Mindestbeitragsgrenze der Rentenversicherung im vorangegangenen Beschäftigungsverhältnis 
        /// </summary>
        [ProtoBufFieldMap(11, "SocialInsuranceData.ReceivedPaymentData.PaymentOverPensionMinimumContributionLimit", true)]
        public  bool PaymentOverPensionMinimumContributionLimit { get; set; }

        /// <summary>
        /// Zuständigkeit.
        /// </summary>
        [ProtoBufFieldMap(12, "SocialInsuranceData.ReceivedPaymentData.Jurisdiction", true)]
        public Jurisdiction Jurisdiction { get; set; }



        /// <summary>
        /// Personengruppenschlüssel.
        /// </summary>
        [ProtoBufFieldMap(34, "SocialInsuranceData.PersonGroupKey", true)]
        public  string PersonGroupKey { get; set; }
        /// <summary>
        /// Betriebszeitraum der Arbeitsunfähigkeitsbescheinigung.
        /// </summary>
        [ProtoBufFieldMap(35, "SocialInsuranceData.SickNoteOperatingPeriod", true)]
        public  SickNoteOperatingPeriod SickNoteOperatingPeriod { get; set; }

        /// <summary>
        /// Renteneintrittsdatum
        /// </summary>
        [ProtoBufFieldMap(1, "PensionData.PensionStart", true)]
        public Date PensionStart { get; set; }

        /// <summary>
        /// Rentenart.
        /// </summary>
        [ProtoBufFieldMap(2, "PensionData.PensionType", true)]
        public PensionType PensionType { get; set; }

        /// <summary>
        /// Beitragsart der Rentenform.
        /// </summary>
        [ProtoBufFieldMap(3, "PensionData.Contribution", true)]
        public PensionTypeContribution Contribution { get; set; }

        /// <summary>
        /// Ausprägung der Rentenform.
        /// </summary>
        [ProtoBufFieldMap(4, "PensionData.Specification", true)]
        public  PensionTypeSpecification Specification { get; set; }

        /// <summary>
        /// Kein Gegenstand der gesetzlichen Unfallversicherung. 
        /// </summary>
        [ProtoBufFieldMap(1, "AccidentInsuranceData.NoSubjectOfAccidentInsurance", true)]
        public bool NoSubjectOfAccidentInsurance { get; set; }

        /// <summary>
        /// Grund der Befreiung von der Unfallversicherung.
        /// </summary>
        [ProtoBufFieldMap(2, "AccidentInsuranceData.ReasonOfExemption", true)]
        public  ReasonOfAccidentInsuranceExemption ReasonOfExemption { get; set; }

        /// <summary>
        /// Arbeitszeit Montag.
        /// </summary>
        [ProtoBufFieldMap(1, "WorkingTime.Monday", true)]
        public  Minutes Monday { get; set; }
        /// <summary>
        /// Arbeitszeit Dienstag.
        /// </summary>
        [ProtoBufFieldMap(2, "WorkingTime.Tuesday", true)]
        public  Minutes Tuesday { get; set; }
        /// <summary>
        /// Arbeitszeit Mittwoch.
        /// </summary>
        [ProtoBufFieldMap(3, "WorkingTime.Wednesday", true)]
        public  Minutes Wednesday { get; set; }
        /// <summary>
        /// Arbeitszeit Donnerstag.
        /// </summary>
        [ProtoBufFieldMap(4, "WorkingTime.Thursday", true)]
        public  Minutes Thursday { get; set; }
        /// <summary>
        /// Arbeitszeit Freitag.
        /// </summary>
        [ProtoBufFieldMap(5, "WorkingTime.Friday", true)]
        public  Minutes Friday { get; set; }
        /// <summary>
        /// Arbeitszeit Samstag.
        /// </summary>
        [ProtoBufFieldMap(6, "WorkingTime.Saturday", true)]
        public  Minutes Saturday { get; set; }
        /// <summary>
        /// Arbeitszeit Sonntag.
        /// </summary>
        [ProtoBufFieldMap(7, "WorkingTime.Sunday", true)]
        public  Minutes Sunday { get; set; }
        /// <summary>
        /// Regelarbeitszeit in Minuten pro Woche.
        /// </summary>
        [ProtoBufFieldMap(8, "WorkingTime.Weekly", true)]
        public  Minutes Weekly { get; set; }

        /// <summary>
        /// Field 13 of "MasterData", although it is placed between the working time and vacation
        /// entries. The numbers used under MasterData in this class are 1, 3, 6, 13, 19, 20, 30 and
        /// 31, so a new MasterData field must avoid all of these, wherever in the file it is
        /// placed.
        /// </summary>
        [ProtoBufFieldMap(13, "MasterData.EstablishmentId", true)]
        public  UUID EstablishmentId { get; set; }

        /// <summary>
        /// Resturlaub Vorjahr.
        /// </summary>
        [ProtoBufFieldMap(1, "Vacation.RestPreviousYear", true)]
        public  Days RestPreviousYear { get; set; }

        /// <summary>
        /// Aktueller Urlaubsanspruch.
        /// </summary>
        [ProtoBufFieldMap(2, "Vacation.CurrentEntitlement", true)]
        public  Days CurrentEntitlement { get; set; }

        /// <summary>
        /// Genommener Urlaub.
        /// </summary>
        [ProtoBufFieldMap(3, "Vacation.Taken", true)]
        public Days Taken { get; set; }

        /// <summary>
        /// Offener Urlaub.
        /// </summary>
        [ProtoBufFieldMap(4, "Vacation.RestCurrentYear", true)]
        public  Days RestCurrentYear { get; set; }

        /// <summary>
        /// Geplanter Urlaub 
        /// </summary>
        [ProtoBufFieldMap(5, "Vacation.Planned", true)]
        public  Days Planned { get; set; }

        /// <summary>
        /// Gültigkeit Aufenthaltstitel - von (Residence Permit from)
        /// </summary>
        [ProtoBufFieldMap(1, "PermitDetails.ResidencePermitFrom", true)]
        public Date ResidencePermitFrom { get; set; }

        /// <summary>
        /// Gültigkeit Aufenthaltstitel - bis (Residence Permit until)
        /// </summary>
        [ProtoBufFieldMap(2, "PermitDetails.ResidencePermitUntil", true)]
        public Date ResidencePermitUntil { get; set; }

        /// <summary>
        /// Gültigkeit Arbeitserlaubnis - von (Work permit from)
        /// </summary>
        [ProtoBufFieldMap(3, "PermitDetails.WorkPermitFrom", true)]
        public Date WorkPermitFrom { get; set; }

        /// <summary>
        /// Gültigkeit Arbeitserlaubnis - bis (Work permit until)
        /// </summary>
        [ProtoBufFieldMap(4, "PermitDetails.WorkPermitUntil", true)]
        public Date WorkPermitUntil { get; set; }

        /// <summary>
        /// Gültigkeit Studienbescheinigung (if student)  - von
        /// </summary>
        [ProtoBufFieldMap(5, "PermitDetails.MatriculationCertificateFrom", typeof(HybridLohn.TypeConverter.DaltetecDateConverter))]
        public Date MatriculationCertificateFrom { get; set; }

        /// <summary>
        /// Gültigkeit Studienbescheinigung (if student)  - bis
        /// </summary>
        [ProtoBufFieldMap(6, "PermitDetails.MatriculationCertificateUntil", typeof(HybridLohn.TypeConverter.DaltetecDateConverter))]
        public Date MatriculationCertificateUntil { get; set; }

        /// <summary>
        /// Schwerbehinderte Mitarbeiter aktiv.
        /// </summary>
        [ProtoBufFieldMap(1, "SeverelyDisabled.IsSectionActive", true)]
        public bool IsSectionActive { get; set; }

        /// <summary>
        /// Personengruppe.
        /// </summary>
        [ProtoBufFieldMap(2, "SeverelyDisabled.PersonGroup", true)]
        public  SeverelyDisabledPersonGroup PersonGroup { get; set; }

        /// <summary>
        /// Wöchentliche Arbeitszeit.
        /// </summary>
        [ProtoBufFieldMap(3, "SeverelyDisabled.WeeklyWorkingTime", true)]
        public SeverelyDisabledWeeklyWorkingTime WeeklyWorkingTime { get; set; }

        /// <summary>
        /// Abteilung.
        /// </summary>
        [ProtoBufFieldMap(4, "SeverelyDisabled.Department", true)]
        public  SeverelyDisabledDepartment Department { get; set; }

        /// <summary>
        /// Platzierung.
        /// </summary>
        [ProtoBufFieldMap(5, "SeverelyDisabled.Placement", true)]
        public string Placement { get; set; }

        /// <summary>
        /// Behörden-Aktenzeichen.
        /// </summary>
        [ProtoBufFieldMap(6, "SeverelyDisabled.ReferenceNumber", true)]
        public  string ReferenceNumber { get; set; }

        /// <summary>
        /// Gültig von.
        /// </summary>
        [ProtoBufFieldMap(7, "SeverelyDisabled.ValidFrom", true)]
        public  Date ValidFrom { get; set; }

        /// <summary>
        /// Gültig bis.
        /// </summary>
        [ProtoBufFieldMap(8, "SeverelyDisabled.ValidTo", true)]
        public Date ValidTo { get; set; }

        /// <summary>
        /// Ausbildung von.
        /// </summary>
        [ProtoBufFieldMap(9, "SeverelyDisabled.TrainingStart", true)]
        public Date TrainingStart { get; set; }

        /// <summary>
        /// Ausbildung bis.
        /// </summary>
        [ProtoBufFieldMap(10, "SeverelyDisabled.TrainingEnd", true)]
        public Date TrainingEnd { get; set; }


        /// <summary>
        /// Zahlungsart.
        /// </summary>
        [ProtoBufFieldMap(1, "PaymentInformation.PaymentMethod", true)]
        public  PaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Internationale Bankkontonummer
        /// </summary>
        [ProtoBufFieldMap(2, "PaymentInformation.Iban", true)]
        public  string Iban { get; set; }
        /// <summary>
        /// Internationale Bankleitzahl
        /// </summary>
        [ProtoBufFieldMap(3, "PaymentInformation.Bic", true)]
        public  string Bic { get; set; }


        /// <summary>
        /// Nummer der Kostenstelle.
        /// </summary>
        [ProtoBufFieldMap(19, "MasterData.CostCenterNumber", true)]
        public  int CostCenterNumber { get; set; }
        /// <summary>
        /// Nummer des Kostenträgers.
        /// </summary>
        [ProtoBufFieldMap(20, "MasterData.CostUnitNumber", true)]
        public  int CostUnitNumber { get; set; }

        /// <summary>
        /// Field 30 of "MasterData" maps a whole list, so every CommunicationItem becomes one
        /// element of that field rather than being split into separate numbered properties here.
        /// The element layout is defined by CommunicationItem itself, not by attributes in this
        /// class.
        /// </summary>
        [ProtoBufFieldMap(30, "MasterData.CommunicationItems", true)]
        public List<CommunicationItem> CommunicationItems { get; set; }
        /// <summary>
        /// Field 31 of "MasterData", mapped as a list in the same way as CommunicationItems at
        /// field 30. Each CompensationAgreement is one element of the field, and the two lists must
        /// keep their distinct numbers.
        /// </summary>
        [ProtoBufFieldMap(31, "MasterData.CompensationAgreements", true)]
        public List<CompensationAgreement> CompensationAgreements { get; set; }


    }
}
