/// <summary>
/// Plain data carrier for a company's file count; every field defaults to zero when not set.
/// </summary>
public class WcfCompanyFilesInfo
{
    public int CompanyNo { get; set; }
    public int CountOfAvailableFiles { get; set; }
    public int CustomerNo { get; set; }
    public int EmployeeNo { get; set; }
}
