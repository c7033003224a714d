using ProtoBuf;
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;

/// <summary>
/// One named value in a row exchanged with the legacy client.
/// </summary>
public class DaltetecKeyValueContext: ICloneable
{
    public string Key { get; set; }

    public object Value { get; set; }

    /// <summary>
    /// Indikator ob Value einen Typ hat der auch in Delphi unterstuetzt wird
    /// False : RueckConverterin HybridLohnDataContextRueck erstellen.
    /// </summary>
    public bool IsProtobufTypCompatible { get; set; }

    public bool IsRequired { get; set; }

    public string Namespace { get; set; }

    /// <summary>
    /// Shallow copy: Value is shared, so a mutable object in Value is still referenced by both
    /// copies.
    /// </summary>
    public object Clone()
    {
        return new DaltetecKeyValueContext
        {
            Key = this.Key,
            IsProtobufTypCompatible = this.IsProtobufTypCompatible,
            Value = this.Value,
            IsRequired = this.IsRequired,
            Namespace = Namespace
        };
    }
}
