using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Datei LOKR
/// </summary>
[Table("LOKR")]
public class LegacyLokrRecord
{
    /// <summary>
    /// KR_ABRMO
    /// </summary>
    [Column("KR_ABRMO")]
    public IsamDate Abrmo { get; set; }

    /// <summary>
    /// KR_KOMO ISAM-Key. Antragsmonat im Mehrfachverfahren
    /// </summary>
    [Column("KR_KOMO")]
    public IsamDate Komo { get; set; }

    /// <summary>
    /// KR_KUGSTNR Kurzarbeitergeld-Stammnummer
    /// </summary>
    [Column("KR_KUGSTNR")]
    public string Kugstnr { get; set; }

    /// <summary>
    /// KR_AANR Aktenzeichen Arbeitsamt
    /// </summary>
    [Column("KR_AANR")]
    public string Aanr { get; set; }

    /// <summary>
    /// KR_ART ISAM-Key. Art der LKE-Anforderung gem. Verfahrenshinweisen
    /// </summary>
    [Column("KR_ART")]
    public long Art { get; set; }

    /// <summary>
    /// KR_ZVK_NR ISAM-Key. Zaehler der Zeitkontolsung. 1 bis höchstens 99999 BBNRVU=12345678.
    /// </summary>
    [Column("KR_ZVK_NR")]
    public long ZvkNr { get; set; }

    /// <summary>
    /// KR_LFD ISAM-Key. Laufende Nummer
    /// </summary>
    [Column("KR_LFD")]
    public long Lfd { get; set; }

    /// <summary>
    /// KR_KUGMO ISAM-Key. Antragsmonat (erster Monat des wird-beantragten-Zeitraumes, 
    /// sog. Anspruchsmonat).
    /// </summary>
    [Column("KR_KUGMO")]
    public IsamDate Kugmo { get; set; }

    /// <summary>
    /// KR_NAKU Name des Benutzers, der die Aenderung oder Ergaenzung des Datensatzes vorgenommen hat-
    /// </summary>
    [Column("KR_NAKU")]
    public string Naku { get; set; }

    /// <summary>
    /// KR_AENDA Datum der letzten Aenderung
    /// </summary>
    [Column("KR_AENDA")]
    public IsamDate Aenda { get; set; }

    /// <summary>
    /// KR_STATUS 0=offen. 1=Antrag bearbeitbar (vollstaendig), 2=Antrag in Bearbeitung, 3=Antrag abgewiesen, 
    /// 4=Antrag eingeschickt, 5=Antrag bewilligt, 6=Antrag reserviert, 7=Antrag verschickt, 
    /// 9=Antrag in Bearbeitung (Dezentral, in Ausbuchung), 10=Antrag erhalten, 11=Antrag abgebrochen, 
    /// 12=Antrag befinden sich im technischen Prozess. Es koennen keine Aenderungen vorgenommen werden.
    /// </summary>
    [Column("KR_STATUS")]
    public long Status { get; set; }

    /// <summary>
    /// KR_FEHLER_KENNZ Fehlerkennzeichen
    /// </summary>
    [Column("KR_FEHLER_KENNZ")]
    public long FehlerKennz { get; set; }

    /// <summary>
    /// KR_DATEINR_LFD 
    /// </summary>
    [Column("KR_DATEINR_LFD")]
    public long DateinrLfd { get; set; }

    /// <summary>
    /// KR_DATEINAME_AUSG 
    /// </summary>
    [Column("KR_DATEINAME_AUSG")]
    public string DateinameAusg { get; set; }

    /// <summary>
    /// KR_AUSG_DAT 
    /// </summary>
    [Column("KR_AUSG_DAT")]
    public long AusgDat { get; set; }

    /// <summary>
    /// KR_KEA_VERS 
    /// </summary>
    [Column("KR_KEA_VERS")]
    public string KeaVers { get; set; }

    /// <summary>
    /// KR_FEKZ Personenkennziffer des Sachbearbeiters nach der letzten Genehmigung
    /// </summary>
    [Column("KR_FEKZ")]
    public long Fekz { get; set; }

    /// <summary>
    /// KR_FEAN Personenkennziffer des Sachbearbeiters nach der letzten Genehmigungsanforderung
    /// </summary>
    [Column("KR_FEAN")]
    public long Fean { get; set; }

    /// <summary>
    /// KR_BSNR Betriebsstaettennummer
    /// </summary>
    [Column("KR_BSNR")]
    public long Bsnr { get; set; }

    /// <summary>
    /// KR_BNR_AG Betriebsnummer
    /// </summary>
    [Column("KR_BNR_AG")]
    public long BnrAg { get; set; }

    /// <summary>
    /// KR_FIBE_NAME1 
    /// </summary>
    [Column("KR_FIBE_NAME1")]
    public string FibeName1 { get; set; }

    /// <summary>
    /// KR_FIBE_NAME2 
    /// </summary>
    [Column("KR_FIBE_NAME2")]
    public string FibeName2 { get; set; }

    /// <summary>
    /// KR_FIBE_NAME3 
    /// </summary>
    [Column("KR_FIBE_NAME3")]
    public string FibeName3 { get; set; }

    /// <summary>
    /// KR_FIBE_SACH 
    /// </summary>
    [Column("KR_FIBE_SACH")]
    public string FibeSach { get; set; }

    /// <summary>
    /// KR_FIBE_ANREDE 
    /// </summary>
    [Column("KR_FIBE_ANREDE")]
    public string FibeAnrede { get; set; }

    /// <summary>
    /// KR_FIBE_STEL 
    /// </summary>
    [Column("KR_FIBE_STEL")]
    public string FibeStel { get; set; }

    /// <summary>
    /// KR_FIBE_SFAX 
    /// </summary>
    [Column("KR_FIBE_SFAX")]
    public string FibeSfax { get; set; }

    /// <summary>
    /// KR_FIBE_SEMAIL 
    /// </summary>
    [Column("KR_FIBE_SEMAIL")]
    public string FibeSemail { get; set; }

    /// <summary>
    /// KR_IBAN_AG IBAN des Arbeitgebers
    /// </summary>
    [Column("KR_IBAN_AG")]
    public string IbanAg { get; set; }

    /// <summary>
    /// KR_FIBE_NUR_STR 
    /// </summary>
    [Column("KR_FIBE_NUR_STR")]
    public string FibeNurStr { get; set; }

    /// <summary>
    /// KR_FIBE_HAUSNR 
    /// </summary>
    [Column("KR_FIBE_HAUSNR")]
    public long FibeHausnr { get; set; }

    /// <summary>
    /// KR_FIBE_HAUSNR_ZUS 
    /// </summary>
    [Column("KR_FIBE_HAUSNR_ZUS")]
    public string FibeHausnrZus { get; set; }

    /// <summary>
    /// KR_FIBE_PLZ 
    /// </summary>
    [Column("KR_FIBE_PLZ")]
    public long FibePlz { get; set; }

    /// <summary>
    /// KR_FIBE_ORT 
    /// </summary>
    [Column("KR_FIBE_ORT")]
    public string FibeOrt { get; set; }

    /// <summary>
    /// KR_FIBE_ANS_ZUS 
    /// </summary>
    [Column("KR_FIBE_ANS_ZUS")]
    public string FibeAnsZus { get; set; }

    /// <summary>
    /// KR_B_NUR_STR Strasse
    /// </summary>
    [Column("KR_B_NUR_STR")]
    public string BNurStr { get; set; }

    /// <summary>
    /// KR_B_HAUSNR Hausnummer
    /// </summary>
    [Column("KR_B_HAUSNR")]
    public long BHausnr { get; set; }

    /// <summary>
    /// KR_B_HAUSNR_ZUS Hausnummerzusatz
    /// </summary>
    [Column("KR_B_HAUSNR_ZUS")]
    public string BHausnrZus { get; set; }

    /// <summary>
    /// KR_B_PLZ Postleitzahl
    /// </summary>
    [Column("KR_B_PLZ")]
    public long BPlz { get; set; }

    /// <summary>
    /// KR_B_ORT Name des Bestimmungsortes
    /// </summary>
    [Column("KR_B_ORT")]
    public string BOrt { get; set; }

    /// <summary>
    /// KR_B_ANS_ZUS Anschrift Zusatz
    /// </summary>
    [Column("KR_B_ANS_ZUS")]
    public string BAnsZus { get; set; }

    /// <summary>
    /// KR_B_NAME
    /// </summary>
    [Column("KR_B_NAME")]
    public string BName { get; set; }

    /// <summary>
    /// KR_BVD_BNR Betriebsnummer des Beschaeftigungsverursachers, wenn von AG- Betriebsnummer abweichend
    /// </summary>
    [Column("KR_BVD_BNR")]
    public long BvdBnr { get; set; }

    /// <summary>
    /// KR_BVD_NUR_STR 
    /// </summary>
    [Column("KR_BVD_NUR_STR")]
    public string BvdNurStr { get; set; }

    /// <summary>
    /// KR_BVD_HAUSNR 
    /// </summary>
    [Column("KR_BVD_HAUSNR")]
    public string BvdHausnr { get; set; }

    /// <summary>
    /// KR_BVD_PLZ 
    /// </summary>
    [Column("KR_BVD_PLZ")]
    public long BvdPlz { get; set; }

    /// <summary>
    /// KR_BVD_ORT 
    /// </summary>
    [Column("KR_BVD_ORT")]
    public string BvdOrt { get; set; }

    /// <summary>
    /// KR_BVD_NAME1 
    /// </summary>
    [Column("KR_BVD_NAME1")]
    public string BvdName1 { get; set; }

    /// <summary>
    /// KR_OB_LOBE Beziehungskennzeichen zum Bestimmungsort gem. DEUeV, Feld A04, auch nach dem neuen GmlSchluesselverz.
    /// </summary>
    [Column("KR_OB_LOBE")]
    public long ObLobe { get; set; }

    /// <summary>
    /// KR_OB_KORR Korrekturverfahrensschluessel fuer das Bestimmungsortverfahren.
    /// </summary>
    [Column("KR_OB_KORR")]
    public long ObKorr { get; set; }

    /// <summary>
    /// KR_GESBET 
    /// </summary>
    [Column("KR_GESBET")]
    public decimal Gesbet { get; set; }

    /// <summary>
    /// KR_AUSZUZ_KUG 
    /// </summary>
    [Column("KR_AUSZUZ_KUG")]
    public decimal AuszuzKug { get; set; }

    /// <summary>
    /// KR_PSVE 
    /// </summary>
    [Column("KR_PSVE")]
    public decimal Psve { get; set; }

    /// <summary>
    /// KR_PSVE_WB 
    /// </summary>
    [Column("KR_PSVE_WB")]
    public decimal PsveWb { get; set; }

    /// <summary>
    /// KR_AUS_SOLL 
    /// </summary>
    [Column("KR_AUS_SOLL")]
    public decimal AusSoll { get; set; }

    /// <summary>
    /// KR_AUS_IST 
    /// </summary>
    [Column("KR_AUS_IST")]
    public decimal AusIst { get; set; }

    /// <summary>
    /// KR_WAG_SVZDM 
    /// </summary>
    [Column("KR_WAG_SVZDM")]
    public decimal WagSvzdm { get; set; }

    /// <summary>
    /// KR_WIAUS 
    /// </summary>
    [Column("KR_WIAUS")]
    public decimal Wiaus { get; set; }

    /// <summary>
    /// KR_ZWGAUS 
    /// </summary>
    [Column("KR_ZWGAUS")]
    public decimal Zwgaus { get; set; }

    /// <summary>
    /// KR_ZVBNR 
    /// </summary>
    [Column("KR_ZVBNR")]
    public long Zvbnr { get; set; }

    /// <summary>
    /// KR_ANZ_M 
    /// </summary>
    [Column("KR_ANZ_M")]
    public long AnzM { get; set; }

    /// <summary>
    /// KR_ANZ_W 
    /// </summary>
    [Column("KR_ANZ_W")]
    public long AnzW { get; set; }

    /// <summary>
    /// KR_ANZ_D 
    /// </summary>
    [Column("KR_ANZ_D")]
    public long AnzD { get; set; }

    /// <summary>
    /// KR_ANZ_X 
    /// </summary>
    [Column("KR_ANZ_X")]
    public long AnzX { get; set; }

    /// <summary>
    /// KR_ANZ_GES 
    /// </summary>
    [Column("KR_ANZ_GES")]
    public long AnzGes { get; set; }

    /// <summary>
    /// KR_MELDE_ID 
    /// </summary>
    [Column("KR_MELDE_ID")]
    public string MeldeId { get; set; }

    /// <summary>
    /// KR_ABS_NR Absendernummer der Verschickungsstelle
    /// </summary>
    [Column("KR_ABS_NR")]
    public long Absendernummer { get; set; }

    /// <summary>
    /// KR_EMPF_NR Empfaengernummer der Verschickungsstelle
    /// </summary>
    [Column("KR_EMPF_NR")]
    public long Empfaengernummer { get; set; }

    /// <summary>
    /// KR_VORG_ID 
    /// </summary>
    [Column("KR_VORG_ID")]
    public string VorgangsID { get; set; }

    /// <summary>
    /// KR_AZVU bei Kurzarbeit in PNV
    /// </summary>
    [Column("KR_AZVU")]
    public string AktenzeichenVerursacher { get; set; }
}
