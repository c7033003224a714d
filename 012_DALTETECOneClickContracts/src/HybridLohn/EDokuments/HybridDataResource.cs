/*
 * No member has the value 4, so casting 4 yields a value that no member names.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public enum HybridDataResource
    {
        HybridPayrollData = 0,
        HybridPayrollVariableData = 1,
        Eau = 2,
        EDocuments = 3,
        HybridPayrollVariableDataAsList = 5
    }
}
