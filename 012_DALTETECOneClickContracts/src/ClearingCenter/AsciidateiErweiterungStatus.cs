using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.ClearingCenter;

/// <summary>
/// Status of an extension; both constructors start with change number Ok.
/// </summary>
public class AsciidateiErweiterungStatus
{
    ///<summary>
    /// Default-Konstruktor
    ///</summary>
    public AsciidateiErweiterungStatus()
    {
        // A new status means Ok with empty text.
        AEType = AEType.Ok;
        AEText = string.Empty;
        AENr = AENr.Ok;
    }

    /// <summary>
    /// Only type and text are taken; the change number stays Ok.
    /// </summary>
    public AsciidateiErweiterungStatus(AEType aeType, String aeText)
    {
        AEType = aeType;
        AEText = aeText;
        AENr = AENr.Ok;
    }

    ///<summary>
    /// Text
    ///</summary>
    public string AEText { get; set; }

    ///<summary>
    /// Enumeration AEType
    ///</summary>
    public AEType AEType { get; set; }

    ///<summary>
    /// Aenderungs-Nr für Datenlieferant gem. 3.5
    ///</summary>
    public AENr AENr { get; set; }
}
