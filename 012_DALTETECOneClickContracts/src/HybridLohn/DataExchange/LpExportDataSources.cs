/*
 * Export sources whose attribute strings are display names. Two of them contain umlauts and so
 * differ from their member names; for example, Festbetraege carries Festbeträge.
 */
using DALTETEC.OneClick.Contracts.Attributes;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange
{
    public enum LpExportDataSources
    {
        [EnumStringValue("Firmenstamm")]
        Firmenstamm = 0,
        [EnumStringValue("Personalstamm")]
        Personalstamm = 1,
        [EnumStringValue("Festbeträge")]
        Festbetraege = 2,
        [EnumStringValue("Betriebsstätte")]
        Betriebsstaette = 3,
        [EnumStringValue("Kinderstamm")]
        Kinderstamm = 4,
        [EnumStringValue("Vwl")]
        Vwl = 5,
        [EnumStringValue("Lohnart")]
        Lohnart = 6
    }
}
