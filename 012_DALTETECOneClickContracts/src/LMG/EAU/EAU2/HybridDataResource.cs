/*
 * Enumerates hybrid data resource kinds; values run 0 to 3, then jump to 5.
 */
namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public enum HybridDataResource
	{
        HybridPayrollData,
        HybridPayrollVariableData,
        Eau,
        EDocuments,
        HybridPayrollVariableDataAsList = 5
    }
}
