using ProtoBuf;
// ReSharper disable RedundantExplicitArrayCreation
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;

/// <summary>
/// Key-value entry that also carries the CSV file name it belongs to.
/// </summary>
public class DaltetecKeyValueContextRueck : DaltetecKeyValueContext
{
    public string csvFileName { get; set; }

    public DaltetecKeyValueContextRueck()
    {
    }

    /// <summary>
    /// Does not copy IsRequired, so it stays false on the new entry.
    /// </summary>
    public DaltetecKeyValueContextRueck(DaltetecKeyValueContext ct)
    {
        Key = ct.Key;
        Value = ct.Value;
        IsProtobufTypCompatible = ct.IsProtobufTypCompatible;
        Namespace = ct.Namespace;
    }

    /// <summary>
    /// This hides rather than overrides Clone. A call through a DaltetecKeyValueContext or ICloneable
    /// reference runs the base version and loses csvFileName and the derived type.
    /// </summary>
    public object Clone()
    {
        return new DaltetecKeyValueContextRueck(base.Clone() as DaltetecKeyValueContext)
        {
            csvFileName = csvFileName,
        };
    }
}
