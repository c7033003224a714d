/*
 * Sub-types of generic messages, each primary member carrying its wire string in EnumStringValue.
 * The alias block below maps many handler names onto these fifteen values.
 */
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Attributes;

namespace DALTETEC.OneClick.Contracts.LMG
{
	public enum GenericMessageSubType
	{
		/// <summary>
		/// undefined has no string attribute, so a lookup for it finds no string.
		/// </summary>
		undefined = 0,
		[EnumStringValue("print")]
		print = 1,
		[EnumStringValue("lohnvorerfassung")]
		lohnvorerfassung = 2,
		[EnumStringValue("sofortmeldung")]
		sofortmeldung = 3,
		[EnumStringValue("personalfragebogen")]
		personalfragebogen = 4,
		[EnumStringValue("bankaccount_onboarded")]
		bankaccount_onboarded = 5,
		[EnumStringValue("bankkontoumsaetze")]
		bankkontoumsaetze = 6,
		[EnumStringValue("bankturnovers")]
		bankturnovers = 7,
		[EnumStringValue("accounting_connected_to_premiumpartner")]
		accounting_connected_to_premiumpartner = 8,
		[EnumStringValue("datei")]
		datei = 9,
		[EnumStringValue("eAU")]
        eAU = 10,
        [EnumStringValue("payroll_configuration")]
		payroll_configuration = 11,
		[EnumStringValue("payroll_fullsync_result")]
		payroll_fullsync_result = 12,
		[EnumStringValue("payroll_lohn_import_result")]
		payroll_lohn_import_result = 13,
        /// <summary>
        /// This is the only member with XmlEnum, and the only one whose name differs from its
        /// string, which is clearingOutmessages.
        /// </summary>
        [EnumStringValue("clearingOutmessages"), XmlEnum("clearingOutmessages")]
        ClearingMessageOut = 14,
		[EnumStringValue("modules")]
		modules = 15,
		// The names the message handlers use for the members above.
		Unknown = undefined, undefiniert = undefined,
		/// <summary>
		/// Each alias shares the numeric value of its target, so ToString on such a value may
		/// return any name in its group; read the attribute string instead.
		/// </summary>
		DrucklaufErgebnis = print, Printservice = print, PrintserviceResultToServiceQueue = print, printServiceResult = print,
		MonatsabschlussAnAL = lohnvorerfassung, Personal = lohnvorerfassung, ExportPersonal = lohnvorerfassung, monatsabschlussmeldung = lohnvorerfassung,
		SofortmeldungsAnfrageVonLK = sofortmeldung, Sofortmeldung = sofortmeldung, QGenSofortmeldungen = sofortmeldung,
		SofortmeldungsAntwortVonLK = personalfragebogen, Personalfragebogen = personalfragebogen, QGenNeueBetriebsstaette = personalfragebogen, sofortabmeldung = personalfragebogen,
		/// <summary>
		/// EntityChange equals bankaccount_onboarded, so code that switches on these values cannot
		/// separate the two names.
		/// </summary>
		OnlieBankingOnboarded = bankaccount_onboarded, EntityChange = bankaccount_onboarded, onlineBankingOnboardedMessage = bankaccount_onboarded,
		PuZConfigChange = payroll_configuration, PuZConfigChangeImportNotification = payroll_configuration, puzConfigChangedMessage = payroll_configuration,
		HybridLohnFullSyncResult = payroll_fullsync_result, HybirdLohnFullReSyncResultMsg = payroll_fullsync_result,
		PayrollImportResult = payroll_lohn_import_result,
		ClearingOutMessagePayrollData = ClearingMessageOut, InstantMessageCreated = ClearingMessageOut,
		PuZModulesConfigChange = modules
	}
}
