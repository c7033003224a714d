/*
 * Holds exchange tables as lists of rows, each row a list of DaltetecKeyValueContext entries, and
 * can copy a chosen subset of those tables into a fresh instance. Every table starts as an empty
 * list, so readers need no null check unless a setter assigns null.
 */
using System.Collections.Generic;
using System.Linq;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;

public partial class HybridLohnDataContext
{
    /// <summary>
    /// Only PersonalStamm, Festbetrage, DiverseVertraege and KinderInformations are copied. Every
    /// other table in the result stays a new empty list.
    /// </summary>
    public static HybridLohnDataContext DeepCopyThePattern(HybridLohnDataContext hpLohnContxt)
    {
        return new HybridLohnDataContext
        {
            PersonalStamm = DeepCopyPattern(hpLohnContxt.PersonalStamm),
            Festbetrage = DeepCopyPattern(hpLohnContxt.Festbetrage),
            DiverseVertraege = DeepCopyPattern(hpLohnContxt.DiverseVertraege),
            KinderInformations = DeepCopyPattern(hpLohnContxt.KinderInformations)
        };
    }

    /// <summary>
    /// Builds new outer and inner lists and clones each entry. A null list or null inner list
    /// throws, and an entry whose Clone result is not a DaltetecKeyValueContext becomes null.
    /// </summary>
    public static List<List<DaltetecKeyValueContext>> DeepCopyPattern(List<List<DaltetecKeyValueContext>> hpLohnContxtListItem)
    {
        // Entry Clone copies the Value reference, so a mutable Value object stays shared between
        // source and copy; only the lists and entry objects are new.
        return hpLohnContxtListItem.Select(x => x.Select(y => y.Clone() as DaltetecKeyValueContext).ToList()).ToList();
       
    }
}

public partial class HybridLohnDataContext
{
    public List<List<DaltetecKeyValueContext>> WazHistory { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> PersonalStamm { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> FirmenStamm { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> FirmenDescription { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> LohnArten { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> WochenArbeitszeitGruppen { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> KinderInformations { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> Betriebstaetten { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> Festbetrage { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> DiverseVertraege { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> AktiveKrankenkassen { get; set; } = new();

    public List<List<DaltetecKeyValueContext>> ErorrListFromDelphi { get; set; } = new();
}
