/*
 * Carries Firmen and Sachbearbeiter as rows of DaltetecKeyValueContext entries; both start as
 * empty lists.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;

public class Cpm2FullSyncDataContext
{
    public List<List<DaltetecKeyValueContext>> Firmen { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> Sachbearbeiter { get; set; } = new();
}
