using System;

namespace DALTETEC.OneClick.Cryptography.Implementation;

/// <summary>
/// Kapselt Klasse DaltetecAchquchContext.
/// </summary>
public class DaltetecAchquchContext
{
	/// <summary>
	///          Gibt den Hinweis.
	/// </summary>
	/// <value>
	///          The hinweis.
	/// </value>
	public string? Hinweis { get; set; }

	/// <summary>
	///          Gibt den Zeitpunkt der Erstellung.
	/// </summary>
	/// <value>
	///          Der Zeitpunkt der Erstellung.
	/// </value>
	public DateTime CreationTime { get; set; }

	/// <summary>
	///          Gibt den Zeitpunkt der letzte Änderung.
	/// </summary>
	/// <value>
	///          Der Zeitpunkt der letzte Änderung.
	/// </value>
	public DateTime ModificationDateTime { get; set; }

	/// <summary>
	///          Gibt den Schlüssel.
	/// </summary>
	/// <value>
	///          Der Schlüssel.
	/// </value>
	public string? Key { get; set; }

	/// <summary>
	///          Gibt den Wert.
	/// </summary>
	/// <value>
	///          Der Wert.
	/// </value>
	public string? Value { get; set; }

	/// <summary>
	///          Gibt der Herkunft.
	/// </summary>
	/// <value>
	///          Die Herkunft.
	/// </value>
	public string? origin { get; set; }
}
