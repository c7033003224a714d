/*
 * Payout methods as explicit integers; the default, 0, is UeberweisungOderDiskettenClearing.
 */
namespace DALTETEC.OneClick.Contracts
{
    public enum Auszahlungsarten
    {
        UeberweisungOderDiskettenClearing = 0,
        Scheck = 1,
        Barauszahlung = 2,
        Auszahlbetrag = 3,
        NurAusdruckBanklisteKeineUeberweisung = 4
    }
}
