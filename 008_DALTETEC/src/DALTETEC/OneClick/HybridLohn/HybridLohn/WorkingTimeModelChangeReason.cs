/*
 * Enumerates the reasons for a change of working time model as protobuf values. Each attribute
 * keeps the schema name that name-based formats such as protobuf JSON use.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// Nur für interne Verwendung. (ursprünglich von Payroll)
    /// 
    /// B_WORKING_TIME_MODEL_CHANGE_REASON
    /// </summary>
    public enum WorkingTimeModelChangeReason
    {
        /// <summary>
        /// Zero is the proto3 default, so a message without this field set reads back as
        /// WtcrNotSet.
        /// </summary>
        [pbr::OriginalName("WTCR_NOT_SET")] WtcrNotSet = 0,
        /// <summary>
        /// The attribute string and the C# member must stay in step, because JSON output and
        /// parsing go through the attribute string.
        /// </summary>
        [pbr::OriginalName("WTCR_PARTIAL_RETIREMENT_AGREEMENT_WITH_AMOUNTS_SECTION_3_PARAGRAPH_1_ATG")] WtcrPartialRetirementAgreementWithAmountsSection3Paragraph1Atg = 1,
        [pbr::OriginalName("WTCR_AGREEMENT_ON_FLEXIBLE_WORKING_HOURS_WITH_WORK_AND_LEISURE_PHASES")] WtcrAgreementOnFlexibleWorkingHoursWithWorkAndLeisurePhases = 2,
        [pbr::OriginalName("WTCR_PARENTAL_LEAVE")] WtcrParentalLeave = 3,
        [pbr::OriginalName("WTCR_CAREGIVER_LEAVE_SECTION_3_PARAGRAPH_1_PZG")] WtcrCaregiverLeaveSection3Paragraph1Pzg = 4,
        [pbr::OriginalName("WTCR_CHANGE_FULL_TIME_TO_PART_TIME")] WtcrChangeFullTimeToPartTime = 5,
        [pbr::OriginalName("WTCR_CHANGE_INSIDE_PART_TIME")] WtcrChangeInsidePartTime = 6,
        [pbr::OriginalName("WTCR_CHANGE_PART_TIME_TO_FULL_TIME")] WtcrChangePartTimeToFullTime = 7,
        [pbr::OriginalName("WTCR_EMPLOYMENT_SECURITY_AGREEMENT_SECTION_419_PARAGRAPH_7")] WtcrEmploymentSecurityAgreementSection419Paragraph7 = 8,
        [pbr::OriginalName("WTCR_FAMILY_CAREGIVER_LEAVE_AND_POST_CAREGIVER_LEAVE_FPG")] WtcrFamilyCaregiverLeaveAndPostCaregiverLeaveFpg = 9,
        [pbr::OriginalName("WTCR_CHANGE_INSIDE_FULL_TIME")] WtcrChangeInsideFullTime = 10,
        [pbr::OriginalName("WTCR_OTHER")] WtcrOther = 11,
        /// <summary>
        /// Values are fixed by number, not by position. A new reason needs a fresh number after 12,
        /// not an insertion that shifts the others.
        /// </summary>
        [pbr::OriginalName("WTCR_CARE_OR_ACCOMPANYING_TIME_SECTION_3_PARAGRAPH_5_OR_SECTION_6_PARAGRAPH_1_PFG")] WtcrCareOrAccompanyingTimeSection3Paragraph5OrSection6Paragraph1Pfg = 12,
    }
    #endregion
}
