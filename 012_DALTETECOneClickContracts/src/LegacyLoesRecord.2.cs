using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Erstellung Satzkennung 2; 
/// Datei LOES
/// </summary>
[Table("LOES")]
public sealed class LegacyLoesRecord
{
    /// <summary>
    /// Explicit parameterless constructor; it sets nothing, so every property starts at its type
    /// default: Guid.Empty, zero for the numbers and null for the date if IsamDate is a reference
    /// type.
    /// </summary>
    public LegacyLoesRecord()
    {
    }

    /// <summary>
    /// ES_ORG_ID
    /// </summary>
    [Column("ES_ORG_ID")]
    public Guid OrganisationsId { get; set; }

    /// <summary>
    /// ES_STATUS
    /// </summary>
    [Column("ES_STATUS")]
    public long Verarbeitungsstatus { get; set; }

    /// <summary>
    /// ES_FI_NR
    /// </summary>
    [Column("ES_FI_NR")]
    public long FirmenNr { get; set; }

    /// <summary>
    /// ES_ERST_DATUM
    /// </summary>
    [Column("ES_ERST_DATUM")]
    public IsamDate Erstellungsdatum { get; set; }

    /// <summary>
    /// ES_ERST_UHRZEIT
    /// </summary>
    [Column("ES_ERST_UHRZEIT")]
    public long Erstellungsuhrzeit { get; set; }
}
