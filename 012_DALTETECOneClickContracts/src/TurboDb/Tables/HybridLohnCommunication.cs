/*
 * Maps three tables that share the columns Id, CompanyNo and HybridLohnId, declared once in
 * HybridLohnIdentifier; each subclass adds its own columns and names its table with a Table
 * attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.TurboDb.Tables
{
    /// <summary>
    /// Carries no Table attribute itself; Id is the key for every derived class.
    /// </summary>
    public class HybridLohnIdentifier
    {
        [Key]
        [Column("Id")]
        public int Id { get; set; }

        [Column("CompanyNo")]
        public String CompanyNo { get; set; }

        [Column("HybridLohnId")]
        public String HybridLohnId { get; set; }
    }

    [Table("dbcDALTETEC_HybridLohnBetriebsstaette")]
    public class Betriebsstaette : HybridLohnIdentifier
    {
        [Column("Betriebsnummer")]
        public String Betriebsnummer { get; set; }

        [Column("Name")]
        public String Name { get; set; }

        [Column("Name2")]
        public String Name2 { get; set; }

        [Column("Name3")]
        public String Name3 { get; set; }

        /// <summary>
        /// Both bounds are strings, not dates, so any ordering on them is textual.
        /// </summary>
        [Column("ValidFrom")]
        public String ValidFrom { get; set; }

        [Column("ValidTo")]
        public String ValidTo { get; set; }

    }

    [Table("dbcDALTETEC_HybridLohnCommunicationItem")]
    public class CommunicationItem : HybridLohnIdentifier
    {

        /// <summary>
        /// Each row holds one Type and Value pair, so several items for one identifier need several
        /// rows.
        /// </summary>
        [Column("Type")]
        public String Type { get; set; }

        [Column("Value")]
        public String Value { get; set; }
    }

    [Table("dbcDALTETEC_HybridLohnKinderInformation")]
    public class KinderInformation : HybridLohnIdentifier
    {
        [Column("Vorname")]
        public String Vorname { get; set; }

        [Column("Nachname")]
        public String Nachname { get; set; }

        [Column("MemberId")]
        public String MemberId { get; set; }

        [Column("OrgID")]
        public String OrgID { get; set; }

        [Column("SteuerId")]
        public String SteuerId { get; set; }

        /// <summary>
        /// Property and column keep the spelling BithDate; renaming either breaks the mapping
        /// unless the Column name still matches the table.
        /// </summary>
        [Column("BithDate")]
        public String BithDate { get; set; }

        [Column("PersonalNr")]
        public String PersonalNr { get; set; }
    }
}
