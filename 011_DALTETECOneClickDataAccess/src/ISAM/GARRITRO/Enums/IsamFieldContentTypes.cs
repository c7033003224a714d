namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Inhalte einer Spalte in der Datenbank
    /// </summary>
    public enum IsamFieldContentTypes
    {
        /// <summary>
        /// Kein Inhaltstyp von den hier definierten (sollte idR so sein)
        /// </summary>
        None,

        /// <summary>
        /// LNFIRM.SFIRMA
        /// </summary>
        CompanyNo,

        /// <summary>
        /// LNMASTER.MTAGRU
        /// </summary>
        Abrechnungsgruppe,

        /// <summary>
        /// LNMASTER.MKNR
        /// </summary>
        EmployeeNo,

        /// <summary>
        /// LNMASTER.MMATC
        /// </summary>
        Shortname,

        /// <summary>
        /// LNMASTER.MCAP
        /// </summary>
        Caption,

        /// <summary>
        /// LNMASTER.MTIMST
        /// </summary>
        LastChangeDate
    }
}
