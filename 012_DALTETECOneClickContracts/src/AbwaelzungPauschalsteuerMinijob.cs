/*
 * Says who bears the flat-rate tax; Arbeitgeber is the default.
 */
namespace DALTETEC.OneClick.Contracts
{
    public enum AbwaelzungPauschalsteuerMinijob
    {
        Arbeitgeber = 0,
        Arbeitnehmer = 1
    }
}
