/*
 * Employee reads keyed by company number and personal number: one at a time through Read or
 * TryRead, or all employees of one company.
 */
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.Contracts
{
    public interface ILegacyPersonalRepository 
    {
        LegacyPersonal Read(long firmennummer, long personalnummer);
        bool TryRead(long firmennummer, long personalnummer, out LegacyPersonal employee);
        System.Collections.Generic.IList<LegacyPersonal> ReadAll(long firmennummer);
    }
}
