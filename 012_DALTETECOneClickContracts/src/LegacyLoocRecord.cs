/*
 * Maps one row of the LOOC table onto a sealed record; each property names its column through a
 * Column attribute, so mappers that honour data annotations bind columns by those names rather
 * than by property names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    [Table("LOOC")]
    public sealed class LegacyLoocRecord
    {
        [Column("OC_NR")]
        public long LfdNummer { get; set; }

        [Column("OC_PUZ_AKTIV")]
        public long PuZAktiv { get; set; }

        [Column("OC_SOFORT_AKTIV")]
        public long SofortmeldungenAktiv { get; set; }

        [Column("OC_DOMAIN_NAME")]
        public string Domain { get; set; }

        [Column("OC_PASSWORT")]
        public string DomainPw { get; set; }

        [Column("OC_ADS_START")]
        public IsamDate OcAdsStart { get; set; }

        [Column("OC_LOHN_ONLINE_AKTIV")]
        public long OcLLohnOnLineAktiv { get; set; }

        [Column("OC_CPM2_FULLSYNC")]
        public long OcCpm2FullSync { get; set; }

        [Column("OC_CPM2_FULLSYNC_ZEIT")]
        public long OcCpm2FullSyncZeit { get; set; }

        /// <summary>
        /// Nullable, so a row without a tenant or organisation value reads as null here.
        /// </summary>
        [Column("OC_TENANT_ID")]
        public System.Guid? TenantId { get; set; }

        [Column("OC_CPM2_ORG_ID")]
        public System.Guid? Cpm2OrgId { get; set; }
    }
}
