/*
 * Maps rows of the table LKTK to a plain property bag with no behaviour of its own; each public
 * property carries a Column attribute naming the column it is read from and written to. The
 * attributes from System.ComponentModel.DataAnnotations.Schema are metadata only, so the mapping
 * takes effect solely through whatever data-access layer reads them. Most properties reuse the
 * column name verbatim, but the last group uses different names, so the attribute, not the
 * property name, is the link to the database. Numeric columns map to non-nullable long or decimal,
 * and text columns map to string.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// The table name is given explicitly, so renaming the class leaves the mapped table unchanged,
	/// and sealed stops any subclass from adding further mapped properties.
	/// </summary>
	[Table("LKTK")]
	public sealed class LegacyKotoko
	{
		/// <summary>
		/// Like every long property here, this one is non-nullable: a new instance reads 0, and a
		/// null in the column has no representation in this property.
		/// </summary>
		[Column("AB_VERS")]
		public long AB_VERS { get; set; }

		[Column("AB_GUT")]
		public long AB_GUT { get; set; }

		[Column("AB_FIRMA")]
		public long AB_FIRMA { get; set; }

		[Column("AB_MON")]
		public long AB_MON { get; set; }

		[Column("AB_JAHR")]
		public long AB_JAHR { get; set; }

		[Column("AB_B_MON")]
		public long AB_B_MON { get; set; }

		[Column("AB_B_JAHR")]
		public long AB_B_JAHR { get; set; }

		/// <summary>
		/// String properties start as null on a new instance, and nothing in the class trims, pads
		/// or limits their length.
		/// </summary>
		[Column("AB_FNAME")]
		public string AB_FNAME { get; set; }

		[Column("AB_GRUPPE")]
		public long AB_GRUPPE { get; set; }

		[Column("AB_VON")]
		public long AB_VON { get; set; }

		[Column("AB_BIS")]
		public long AB_BIS { get; set; }

		[Column("AB_MITD")]
		public long AB_MITD { get; set; }

		[Column("AB_AUTO")]
		public long AB_AUTO { get; set; }

		[Column("AB_AUART")]
		public string AB_AUART { get; set; }

		[Column("AB_MAKO")]
		public string AB_MAKO { get; set; }

		[Column("AB_KOTO")]
		public long AB_KOTO { get; set; }

		[Column("AB_PRVE")]
		public long AB_PRVE { get; set; }

		[Column("AB_FUTA")]
		public long AB_FUTA { get; set; }

		[Column("AB_WAHL")]
		public long AB_WAHL { get; set; }

		[Column("AB_FIKTIV")]
		public long AB_FIKTIV { get; set; }

		[Column("AB_PFAND")]
		public long AB_PFAND { get; set; }

		[Column("AB_TEAM")]
		public long AB_TEAM { get; set; }

		[Column("AB_VCISAM")]
		public string AB_VCISAM { get; set; }

		[Column("AB_WINAUTO")]
		public long AB_WINAUTO { get; set; }

		/// <summary>
		/// AB_NN_1 through AB_NN_30 and AB_AA_1 through AB_AA_30 form thirty numbered pairs, each a
		/// decimal and then a string; they are separate properties rather than an array, so adding
		/// an index means adding both a column and a property.
		/// </summary>
		[Column("AB_NN_1")]
		public decimal AB_NN_1 { get; set; }

		[Column("AB_AA_1")]
		public string AB_AA_1 { get; set; }

		[Column("AB_NN_2")]
		public decimal AB_NN_2 { get; set; }

		[Column("AB_AA_2")]
		public string AB_AA_2 { get; set; }

		[Column("AB_NN_3")]
		public decimal AB_NN_3 { get; set; }

		[Column("AB_AA_3")]
		public string AB_AA_3 { get; set; }

		[Column("AB_NN_4")]
		public decimal AB_NN_4 { get; set; }

		[Column("AB_AA_4")]
		public string AB_AA_4 { get; set; }

		[Column("AB_NN_5")]
		public decimal AB_NN_5 { get; set; }

		[Column("AB_AA_5")]
		public string AB_AA_5 { get; set; }

		[Column("AB_NN_6")]
		public decimal AB_NN_6 { get; set; }

		[Column("AB_AA_6")]
		public string AB_AA_6 { get; set; }

		[Column("AB_NN_7")]
		public decimal AB_NN_7 { get; set; }

		[Column("AB_AA_7")]
		public string AB_AA_7 { get; set; }

		[Column("AB_NN_8")]
		public decimal AB_NN_8 { get; set; }

		[Column("AB_AA_8")]
		public string AB_AA_8 { get; set; }

		[Column("AB_NN_9")]
		public decimal AB_NN_9 { get; set; }

		[Column("AB_AA_9")]
		public string AB_AA_9 { get; set; }

		[Column("AB_NN_10")]
		public decimal AB_NN_10 { get; set; }

		[Column("AB_AA_10")]
		public string AB_AA_10 { get; set; }

		[Column("AB_NN_11")]
		public decimal AB_NN_11 { get; set; }

		[Column("AB_AA_11")]
		public string AB_AA_11 { get; set; }

		[Column("AB_NN_12")]
		public decimal AB_NN_12 { get; set; }

		[Column("AB_AA_12")]
		public string AB_AA_12 { get; set; }

		[Column("AB_NN_13")]
		public decimal AB_NN_13 { get; set; }

		[Column("AB_AA_13")]
		public string AB_AA_13 { get; set; }

		[Column("AB_NN_14")]
		public decimal AB_NN_14 { get; set; }

		[Column("AB_AA_14")]
		public string AB_AA_14 { get; set; }

		[Column("AB_NN_15")]
		public decimal AB_NN_15 { get; set; }

		[Column("AB_AA_15")]
		public string AB_AA_15 { get; set; }

		[Column("AB_NN_16")]
		public decimal AB_NN_16 { get; set; }

		[Column("AB_AA_16")]
		public string AB_AA_16 { get; set; }

		[Column("AB_NN_17")]
		public decimal AB_NN_17 { get; set; }

		[Column("AB_AA_17")]
		public string AB_AA_17 { get; set; }

		[Column("AB_NN_18")]
		public decimal AB_NN_18 { get; set; }

		[Column("AB_AA_18")]
		public string AB_AA_18 { get; set; }

		[Column("AB_NN_19")]
		public decimal AB_NN_19 { get; set; }

		[Column("AB_AA_19")]
		public string AB_AA_19 { get; set; }

		[Column("AB_NN_20")]
		public decimal AB_NN_20 { get; set; }

		[Column("AB_AA_20")]
		public string AB_AA_20 { get; set; }

		[Column("AB_NN_21")]
		public decimal AB_NN_21 { get; set; }

		[Column("AB_AA_21")]
		public string AB_AA_21 { get; set; }

		[Column("AB_NN_22")]
		public decimal AB_NN_22 { get; set; }

		[Column("AB_AA_22")]
		public string AB_AA_22 { get; set; }

		[Column("AB_NN_23")]
		public decimal AB_NN_23 { get; set; }

		[Column("AB_AA_23")]
		public string AB_AA_23 { get; set; }

		[Column("AB_NN_24")]
		public decimal AB_NN_24 { get; set; }

		[Column("AB_AA_24")]
		public string AB_AA_24 { get; set; }

		[Column("AB_NN_25")]
		public decimal AB_NN_25 { get; set; }

		[Column("AB_AA_25")]
		public string AB_AA_25 { get; set; }

		[Column("AB_NN_26")]
		public decimal AB_NN_26 { get; set; }

		[Column("AB_AA_26")]
		public string AB_AA_26 { get; set; }

		[Column("AB_NN_27")]
		public decimal AB_NN_27 { get; set; }

		[Column("AB_AA_27")]
		public string AB_AA_27 { get; set; }

		[Column("AB_NN_28")]
		public decimal AB_NN_28 { get; set; }

		[Column("AB_AA_28")]
		public string AB_AA_28 { get; set; }

		[Column("AB_NN_29")]
		public decimal AB_NN_29 { get; set; }

		[Column("AB_AA_29")]
		public string AB_AA_29 { get; set; }

		[Column("AB_NN_30")]
		public decimal AB_NN_30 { get; set; }

		[Column("AB_AA_30")]
		public string AB_AA_30 { get; set; }

		[Column("AB_MIT_FISELE")]
		public long AB_MIT_FISELE { get; set; }

		[Column("AB_FISEL_NAME")]
		public string AB_FISEL_NAME { get; set; }

		/// <summary>
		/// Unlike every other property, this one is initialised, so a new instance holds a
		/// 20-element array of zeros. The setter accepts any array, including null or one of
		/// another length, so code indexing up to 19 cannot rely on the length after assignment or
		/// loading.
		/// </summary>
		[Column("AB_FISEL_E")]
		public long[] AB_FISEL_E { get; set; } = new long[20];

		[Column("AB_MIT_PESELE")]
		public long AB_MIT_PESELE { get; set; }

		[Column("AB_PESEL_DAT")]
		public string AB_PESEL_DAT { get; set; }

		[Column("AB_AUABB")]
		public long AB_AUABB { get; set; }

		[Column("AB_JAHUMO")]
		public long AB_JAHUMO { get; set; }

		[Column("AB_WOHIN")]
		public string AB_WOHIN { get; set; }

		[Column("AB_RAUS")]
		public long AB_RAUS { get; set; }

		[Column("AB_PFAD_GENERAL")]
		public string AB_PFAD_GENERAL { get; set; }

		[Column("AB_PFAD_KONFIG")]
		public string AB_PFAD_KONFIG { get; set; }

		[Column("AB_PFAD_TEMP")]
		public string AB_PFAD_TEMP { get; set; }

		[Column("AB_PI_HP")]
		public string AB_PI_HP { get; set; }

		[Column("AB_PI_HPVERS")]
		public string AB_PI_HPVERS { get; set; }

		[Column("AB_PI_HPFUTA")]
		public string AB_PI_HPFUTA { get; set; }

		[Column("AB_PI_FP")]
		public string AB_PI_FP { get; set; }

		[Column("AB_PI_FPVERS")]
		public string AB_PI_FPVERS { get; set; }

		[Column("AB_PI_FPFUTA")]
		public string AB_PI_FPFUTA { get; set; }

		[Column("AB_MENPOS")]
		public long AB_MENPOS { get; set; }

		[Column("AB_ZUSATZ_MASKE")]
		public string AB_ZUSATZ_MASKE { get; set; }

		[Column("AB_PFAD_RZ")]
		public string AB_PFAD_RZ { get; set; }

		[Column("AB_VONWO")]
		public string AB_VONWO { get; set; }

		[Column("AB_FEHLER")]
		public long AB_FEHLER { get; set; }

		[Column("AB_ZUGRIFF")]
		public string AB_ZUGRIFF { get; set; }

		[Column("AB_LVERS")]
		public string AB_LVERS { get; set; }

		[Column("AB_LVERS_DAT")]
		public string AB_LVERS_DAT { get; set; }

		[Column("AB_LOPA_ORG")]
		public string AB_LOPA_ORG { get; set; }

		[Column("AB_NAME_ANMELD")]
		public string AB_NAME_ANMELD { get; set; }

		/// <summary>
		/// From here to the end, property names differ from their columns; for example,
		/// Webc_Licence maps to AB_LZ_WEBCENTER, so C# code uses the property name while queries
		/// against the table use the column name.
		/// </summary>
		[Column("AB_LZ_WEBCENTER")]
		public long Webc_Licence { get; set; }

		[Column("AB_PA_KOLO")]
		public long ControlNumber { get; set; }

		[Column("AB_PA_KOBAU")]
		public long ControlNumber_Bau { get; set; }

		[Column("AB_ASP_MODUS")]
		public long AspModus { get; set; }

		/// <summary>
		/// AB_SME_ONLINE keeps the AB_ prefix but drops the LZ_ segment of its column
		/// AB_LZ_SME_ONLINE, so it is not a verbatim match either.
		/// </summary>
		[Column("AB_LZ_SME_ONLINE")]
		public long AB_SME_ONLINE { get; set; }

		[Column("AB_PA_DALTETEC_NR")]
		public long CustomerNr { get; set; }

		/// <summary>
		/// SystemAnwender is the only string in this renamed group; the other six properties are
		/// long.
		/// </summary>
		[Column("AB_PA_SYSA")]
		public string SystemAnwender { get; set; }
	}
}
