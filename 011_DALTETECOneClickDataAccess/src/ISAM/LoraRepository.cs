/*
 * Typed repository for LegacyLoraRecord, built on IsamRepositoryWithFileId. Its constructors take
 * a data directory or SQL connection data and add no behavior.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of LORA.
    /// </summary>
    public class LoraRepository : IsamRepositoryWithFileId<LegacyLoraRecord>
    {
        public LoraRepository(string dataDirectory)
            : base(dataDirectory)
        {
        }

        public LoraRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
