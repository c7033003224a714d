/*
 * Values 1 to 6 equal the class number in each member's name; 0 is the default.
 */
namespace DALTETEC.OneClick.Contracts
{
    public enum Lohnsteuerklasse
    {
        GeringfuegigbeschaeftigtPauschsteuer = 0,
        Lohnsteuerklasse1 = 1,
        Lohnsteuerklasse2 = 2,
        Lohnsteuerklasse3 = 3,
        Lohnsteuerklasse4 = 4,
        Lohnsteuerklasse5 = 5,
        Lohnsteuerklasse6 = 6,
    }
}
