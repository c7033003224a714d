/*
 * Parameters for an e-document download; the employee and company numbers default to "-1" and both
 * IDs default to empty strings.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn;

public class DownloadEDocument
{
    public string DownloadPath { get; set; }
    public string Start { get; set; }
    public string End { get; set; }
    public string EmployeeNr { get; set; } = "-1";
    public string EmployeeId { get; set; } = string.Empty;
    public string CompanyNr { get; set; } = "-1";
    public string OrgId { get; set; } = string.Empty;
}
