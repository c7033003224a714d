/*
 * XmlSerializer writes each member as its XmlEnum text, not as its member name.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts
{
	public enum Geschlechter
	{
		[XmlEnum("")]
		KeineAngabe = 0,
		[XmlEnum("M")]
		Maennlich = 1,
		[XmlEnum("W")]
		Weiblich = 2
	}
}
