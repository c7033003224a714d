/*
 * Contract for reading one LegacyLocfRecord by company and two month values, reading all records,
 * and creating one.
 */
#region

using System.Collections.Generic;
using DALTETEC.OneClick.Contracts.LegacyData;

#endregion

namespace DALTETEC.OneClick.Contracts.LegacyRepositories;

public interface ILocfRepository
{
    LegacyLocfRecord Read(int companyNo, int sendingMonth, int settlementMonth);
    IList<LegacyLocfRecord> ReadAll();
    bool Create_GetBool(LegacyLocfRecord data);
}
