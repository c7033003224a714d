using System;

namespace DALTETEC.OneClick.Contracts.ClearingCenter;

/// <summary>
/// Extra data attached to an ASCII file for the clearing centre: company, payroll period and
/// employee counts.
/// </summary>
public class AsciidateiErweiterung
{
	///<summary>
	/// Ermöglicht identifizierung der Firma
	///</summary>
	public int FirmenNr { get; set; }

	///<summary>
	/// Lohnlaufkennzeichen (yymm) in internem Format
	///</summary>
	public int Zeitraum { get; set; }

	/// <summary>
	/// The organisation ID that applied before this one.
	/// </summary>
	public Guid VorherigeOrgId { get; set; }

	///<summary>
	///   Anzahl der abgerechneten Mitarbeiter
	///</summary>
	public int AnzahlANAbgerechnet { get; set; }

	///<summary>
	///   Anzahl der Mitarbeiter
	///</summary>
	public int ArbeitenehmerAnz { get; set; }
}
