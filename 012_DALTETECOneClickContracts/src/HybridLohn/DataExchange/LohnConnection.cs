/*
 * Holds data-exchange enums in one namespace and a scheduler interval enum in another.
 */
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange
{
    public enum LpExportDataSources
    {
        [Attributes.EnumStringValue("Firmenstamm")]
        Firmenstamm,
        [Attributes.EnumStringValue("Personalstamm")]
        Personalstamm,
        /// <summary>
        /// The string's spelling, with ä, differs from the identifier's, so a lookup by text must
        /// go through the attribute.
        /// </summary>
        [Attributes.EnumStringValue("Festbeträge")]
        Festbetraege,
        [Attributes.EnumStringValue("Betriebsstätte")]
        Betriebsstaette,
        [Attributes.EnumStringValue("Kinderstamm")]
        Kinderstamm,
        [Attributes.EnumStringValue("Vwl")]
        Vwl
    }

    /// <summary>
    /// The values are powers of two, so checks combine: ExistenceCheck | DoubletCheck is 3, and
    /// None (0) means no check.
    /// </summary>
    [Flags]
    public enum ProtobufDataFieldValidations
    {
        None = 0,
        ExistenceCheck = 1,
        DoubletCheck = 2,
        CondionalExistenceCheck = 4
    }
}

namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums
{
    [System.Runtime.Serialization.DataContract]
    public enum IntervalType
    {
        [System.Runtime.Serialization.EnumMember]
        Single = 0,
        [System.Runtime.Serialization.EnumMember]
        Multiple
    }
}
