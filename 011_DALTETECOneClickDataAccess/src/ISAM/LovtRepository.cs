/*
 * Typed repository for LegacyLovtRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LOVT.
    /// </summary>
    public sealed class LovtRepository : IsamRepositoryWithFileId<LegacyLovtRecord>
    {
        public LovtRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LovtRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
