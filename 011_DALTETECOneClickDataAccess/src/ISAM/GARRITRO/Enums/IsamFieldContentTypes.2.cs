/*
 * Marks what a field holds, such as a company or employee number.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    public enum IsamFieldContentTypes
    {
        None,
        CompanyNo,
        Abrechnungsgruppe,
        EmployeeNo,
        Shortname,
        Caption,
        LastChangeDate
    }
}
