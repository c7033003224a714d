/*
 * Maps one row of table dbcDALTETEC_User by data annotations; where a property name differs from
 * its column, the Column attribute decides which column is read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.TurboDb.Tables
{
    [Table("dbcDALTETEC_User")]
    public class DaltetecUser
    {
        /// <summary>
        /// The key column is LfdNr, exposed as Id.
        /// </summary>
        [Key]
        [Column("LfdNr")]
        public int Id { get; set; }

        [Column("Rechnername")]
        public string Rechnername { get; set; }

        [Column("BenutzerWin")]
        public string WindowsBenutzerName { get; set; }

        [Column("BenutzerLohn")]
        public string LohnBenutzerName { get; set; }

        /// <summary>
        /// Kept as an int, not bool, so any value the table holds is carried unchanged.
        /// </summary>
        [Column("DSAktiv")]
        public int DSAktiv { get; set; }

        /// <summary>
        /// Date and time are separate DateTime columns for both start and end.
        /// </summary>
        [Column("StartDatum")]
        public DateTime StartDatum { get; set; }

        [Column("StartZeit")]
        public DateTime StartZeit { get; set; }

        [Column("EndeDatum")]
        public DateTime EndeDatum { get; set; }

        [Column("EndeZeit")]
        public DateTime EndeZeit { get; set; }

        [Column("Abgemeldet")]
        public int Abgemeldet { get; set; }

        [Column("HinweisNr")]
        public int HinweisNr { get; set; }

        [Column("BenutzerAktiv")]
        public DateTime BenutzerAktiv { get; set; }
    }
}
