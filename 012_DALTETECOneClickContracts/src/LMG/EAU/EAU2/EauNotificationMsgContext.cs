/*
 * Groups organisation and employee ids with an EAU flag, without JSON attributes.
 */
namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class EauNotificationMsgContext
    {
        public string OrganisationId { get; set; }
        public string EmployeeId { get; set; }
        public bool IsEau { get; set; }
    }
}
