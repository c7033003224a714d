/*
 * Typed repository for LegacyBetriebsstaette, exposed through ILegacyBetriebsstaetteRepository and
 * built on IsamRepositoryWithFileId. Its constructors take a data directory or SQL connection data
 * and pass them to the base unchanged.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;


namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Contains properties describing SBT layout of Lobe.
    /// </summary>
    public sealed class LobeRepository : IsamRepositoryWithFileId<LegacyBetriebsstaette>, ILegacyBetriebsstaetteRepository
    {
        public LobeRepository(string dataDirectory):base(dataDirectory)
        {
        }

        public LobeRepository(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }

        public LegacyBetriebsstaette Read(long firmennummer, long id)
        {
            return null;
        }
    }
}
