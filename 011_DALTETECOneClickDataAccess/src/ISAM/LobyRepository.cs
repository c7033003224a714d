/*
 * Typed repository for LegacyLobyRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;


namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOBY.
    /// </summary>
    public class LobyRepository : IsamRepositoryWithFileId<LegacyLobyRecord>
    {
        public LobyRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LobyRepository(SqlConnectionData connectionData)
           : base(connectionData)
        {
        }
    }
}
