using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// 
    /// sonstige versicherungspflichtige Personengruppen (AAGL):
    /// 0 keine Angabe bzw. nicht relevant.
    /// 
    /// 2 = Ehegatte/Lebenspartner eines beherrschenden Gesellschafters (bis 12/1999)
    /// 2 = Geschäftsführender Gesellschafter einer GmbH (ab 1/2000)
    /// 
    /// 3 = Ehegatte/Lebenspartner einer alleinstehenden Person
    /// 4 = registrierte/r Lebenspartner/in einer alleinstehenden Person
    /// 5 = Kind einer alleinstehenden Person
    /// 6 = Adoptiertes Kind einer alleinstehenden Person
    /// 7 = Enkel/Urenkel einer alleinstehenden Person
    /// </summary>
    public enum SocialInsuranceStatus
    {
        /// <summary>
        /// keine Angabe bzw. nicht relevant.
        /// </summary>
        [pbr::OriginalName("SIS_NOT_SET")] SisNotSet = 0,
        /// <summary>
        /// Ehegatte/Lebenspartner eines beherrschenden Gesellschafters (bis 12/1999)
        /// 
        /// im Bereich ITSG: DALTETEC_Versicherungszeiten.sAgglLOKZ2 = 'Y'
        /// </summary>
        [pbr::OriginalName("SIS_SPOUSE_OR_DESCENDANT")] SisSpouseOrDescendant = 1,
        /// <summary>
        /// Geschäftsführender Gesellschafter einer GmbH (ab 1/2000)
        /// 
        /// im Bereich ITSG: DALTETEC_Versicherungszeiten.sAgglLOKZ2 = '0'
        /// </summary>
        [pbr::OriginalName("SIS_MANAGING_DIRECTOR_LTD")] SisManagingDirectorLtd = 2,
        /// <summary>
        /// Ehegatte/Lebenspartner einer alleinstehenden Person
        /// 
        /// im Bereich ITSG: DALTETEC_Versicherungszeiten.sAgglLOKZ2 = '1'
        /// </summary>
        [pbr::OriginalName("SIS_SPOUSE_OF_REPORTING_SOLE_PROPRIETOR")] SisSpouseOfReportingSoleProprietor = 3,
        /// <summary>
        /// registrierte/r Lebenspartner/in einer alleinstehenden Person
        /// 
        /// im Bereich ITSG: DALTETEC_Versicherungszeiten.sAgglLOKZ2 = '2'
        /// </summary>
        [pbr::OriginalName("SIS_REGISTERED_LIVE_PARTNER_OF_REPORTING_SOLE_PROPRIETOR")] SisRegisteredLivePartnerOfReportingSoleProprietor = 4,
        /// <summary>
        /// Kind einer alleinstehenden Person
        /// 
        /// im Bereich ITSG: DALTETEC_Versicherungszeiten.sAgglLOKZ2 = '3'
        /// </summary>
        [pbr::OriginalName("SIS_NATUREL_CHILD_OF_REPORTING_SOLE_PROPRIETOR")] SisNaturelChildOfReportingSoleProprietor = 5,
        /// <summary>
        /// Adoptiertes Kind einer alleinstehenden Person
        /// 
        /// im Bereich ITSG: DALTETEC_Versicherungszeiten.sAgglLOKZ2 = '4'
        /// </summary>
        [pbr::OriginalName("SIS_ADOPTED_CHILD_OF_REPORTING_SOLE_PROPRIETOR")] SisAdoptedChildOfReportingSoleProprietor = 6,
        /// <summary>
        /// Enkel/Urenkel einer alleinstehenden Person
        /// 
        /// im Bereich ITSG: DALTETEC_Versicherungszeiten.sAgglLOKZ2 = '5'
        /// </summary>
        [pbr::OriginalName("SIS_GRAND_CHILD_OR_GREAT_GRAND_CHILD__OF_REPORTING_SOLE_PROPRIETOR")] SisGrandChildOrGreatGrandChildOfReportingSoleProprietor = 7,
    }

    #endregion
}
