/*
 * Six distinct cross-border cases; the three OhneBesonderheiten members still compare unequal.
 */
namespace DALTETEC.OneClick.Contracts
{
    public enum Grenzgaenger
    {
        OhneBesonderheiten = 0,
        OhneBesonderheiten2 = 1,
        GrenzgaengerSchweiz = 2,
        GrenzgaengerBelgien  = 3,
        GrenzgeaengerBelgien2 = 4,
        OhneBesonderheiten3 = 5
    }
}
