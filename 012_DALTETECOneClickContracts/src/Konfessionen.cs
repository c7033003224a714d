/*
 * Church-tax denominations, each member carrying two attributes: Description gives the display
 * text, and XmlEnum gives the value XmlSerializer writes and reads. XML therefore holds the short
 * codes rather than member names or numbers.
 */
using System.ComponentModel;
using System.Xml.Serialization;
namespace DALTETEC.OneClick.Contracts
{
    public enum Konfessionen
    {
        /// <summary>
        /// None is the default (0), and its XmlEnum value differs from every short code below it.
        /// </summary>
        [Description("Bitte wählen")]
        [XmlEnum("")]
        None = 0,
        /// <summary>
        /// Each code must stay unique and unchanged, because XmlSerializer maps existing XML back
        /// to members by code. Renaming a member leaves the XML form untouched.
        /// </summary>
        [XmlEnum("ak")]
        [Description("Altkatholische Kirchensteuer")]
        AltkatholischeKirchensteuer = 1,
        [XmlEnum("ev")]
        [Description("Evangelische Kirchensteuer")]
        EvangelischeKirchensteuer = 2,
        [XmlEnum("fb")]
        [Description("Kirchensteuer der Freireligiösen Landesgemeinde Baden")]
        KirchensteuerDerFreireligioesenLandesgemeindeBaden = 3,
        [XmlEnum("fr")]
        [Description("Französisch reformiert")]
        FranzoesischReformiert = 4,
        [XmlEnum("ib")]
        [Description("Kirchensteuer der Israelitischen Religionsgemeinschaft Baden")]
        KirchensteuerDerIsraelitischenReligionsgemeinschaftBaden = 5,
        [XmlEnum("iw")]
        [Description("Kirchensteuer der Israelitischen Religionsgemeinschaft Württembergs")]
        KirchensteuerDerIsraelitischenReligionsgemeinschaftWuerttembergs = 6,
        [XmlEnum("lt")]
        [Description("Evangelisch lutherisch")]
        EvangelischLutherisch = 7,
        [XmlEnum("rf")]
        [Description("Evangelisch reformiert")]
        EvangelischReformiert = 8,
        [XmlEnum("rk")]
        [Description("Römisch-Katholische Kirchensteuer")]
        RoemischKatholischeKirchensteuer = 9,
        [XmlEnum("is")]
        [Description("Israelitische Bekenntnissteuer")]
        IsraelitischeBekenntnissteuer = 10,
        [XmlEnum("jd")]
        [Description("Jüdische Kultussteuer")]
        JuedischeKultussteuer = 11,
    }

}
