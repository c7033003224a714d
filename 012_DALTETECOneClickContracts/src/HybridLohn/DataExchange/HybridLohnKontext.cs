/*
 * Holds payroll data exchanged as tables, where each table is a list of rows and each row is a
 * list of key/value entries with two flags. HybridLohnDataContext groups the payroll tables, and
 * Cpm2FullSyncDataContext holds the two tables of a full sync. DeepCopyThePattern builds a partial
 * copy by cloning rows entry by entry. Clone copies Value by reference, so a copied row shares any
 * mutable value objects with the original.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class HybridLohnDataContext
    {
        public List<List<DaltetecKeyValueContext>> WazHistory { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> PersonalStamm { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> FirmenStamm { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> FirmenDescription { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> LohnArten { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> WochenArbeitszeitGruppen { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> KinderInformations { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> Betriebstaetten { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> Festbetrage { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> DiverseVertraege { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> AktiveKrankenkassen { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> AktiveKostenStellen { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> ErorrListFromDelphi { get; set; } = new List<List<DaltetecKeyValueContext>>();

        /// <summary>
        /// Copies only PersonalStamm, Festbetrage, DiverseVertraege and KinderInformations, and the
        /// other nine lists of the result start empty. For example, a source with 3 PersonalStamm
        /// rows and 5 LohnArten rows yields a copy with 3 PersonalStamm rows and no LohnArten rows.
        /// A null source throws a NullReferenceException.
        /// </summary>
        public static HybridLohnDataContext DeepCopyThePattern(HybridLohnDataContext hpLohnContxt)
        {
            return new HybridLohnDataContext
            {
                PersonalStamm = DeepCopyPattern(hpLohnContxt.PersonalStamm),
                Festbetrage = DeepCopyPattern(hpLohnContxt.Festbetrage),
                DiverseVertraege = DeepCopyPattern(hpLohnContxt.DiverseVertraege),
                KinderInformations = DeepCopyPattern(hpLohnContxt.KinderInformations),
            };
        }
        /// <summary>
        /// A null outer list makes Select throw an ArgumentNullException, and an empty one gives an
        /// empty copy.
        /// </summary>
        public static List<List<DaltetecKeyValueContext>> DeepCopyPattern(List<List<DaltetecKeyValueContext>> hpLohnContxtListItem) 
        {
            // Rebuilds the outer and inner lists and clones each entry; a null inner list or a
            // null entry throws. Entries are cloned through DaltetecKeyValueContext, so
            // DaltetecKeyValueContextRueck items come back as plain DaltetecKeyValueContext without
            // csvFileName.
            return hpLohnContxtListItem.Select(x => x.Select(y => y.Clone() as DaltetecKeyValueContext).ToList()).ToList();
        }
    }
    /// <summary>
    /// Uses the same row-of-entries shape as HybridLohnDataContext, with two tables and no copy
    /// helper.
    /// </summary>
    public class Cpm2FullSyncDataContext
    {
        public List<List<DaltetecKeyValueContext>> Firmen { get; set; } = new List<List<DaltetecKeyValueContext>>();
        public List<List<DaltetecKeyValueContext>> Sachbearbeiter { get; set; } = new List<List<DaltetecKeyValueContext>>();
    }

    /// <summary>
    /// Represents one entry of a table row, and its five properties are everything Clone carries
    /// over.
    /// </summary>
    public class DaltetecKeyValueContext : ICloneable
    {
        public string Key { get; set; }
        public object Value { get; set; }
        public bool IsProtobufTypCompatible { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Required for Key / Value
        /// </summary>
        public string Namespace { get; set; }
        /// <summary>
        /// Builds a new entry with the same five property values. Value is not cloned, so a list or
        /// object stored there is shared by the original and the copy.
        /// </summary>
        public object Clone()
        {
            return new DaltetecKeyValueContext()
            {
                Key = this.Key,
                IsProtobufTypCompatible = this.IsProtobufTypCompatible,
                Value = this.Value,
                IsRequired = this.IsRequired,
                Namespace = this.Namespace
            };

        }


    }
    public class DaltetecKeyValueContextRueck : DaltetecKeyValueContext
    {
        public DaltetecKeyValueContextRueck() : base() { }
        /// <summary>
        /// Copies the five base properties from any entry and leaves csvFileName null.
        /// </summary>
        public DaltetecKeyValueContextRueck(DaltetecKeyValueContext ct) : base()
        {
            this.Key = ct.Key;
            this.Value = ct.Value;
            this.IsProtobufTypCompatible = ct.IsProtobufTypCompatible;
            this.IsRequired = ct.IsRequired;
            this.Namespace = ct.Namespace;
        }
        public string csvFileName { get; set; }
        /// <summary>
        /// This hides the base method rather than overriding it. When called through a
        /// DaltetecKeyValueContext or ICloneable reference, the base Clone runs and csvFileName is
        /// lost.
        /// </summary>
        public new object Clone()
        {
            // base.Clone yields a plain entry, which the copying constructor turns back into a
            // DaltetecKeyValueContextRueck before csvFileName is added.
            DaltetecKeyValueContextRueck copie = new DaltetecKeyValueContextRueck((DaltetecKeyValueContext)base.Clone());
            copie.csvFileName = csvFileName;
            return copie;

        }
    }

}
