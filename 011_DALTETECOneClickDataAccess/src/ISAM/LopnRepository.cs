/*
 * Typed repository for LegacyLopnRecord on IsamRepositoryWithFileId. Its constructors only forward
 * a directory or connection data.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM.Base;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    public class LopnRepository : IsamRepositoryWithFileId<LegacyLopnRecord> {
        public LopnRepository(string dataDirectory) : base(dataDirectory) {
        }

        public LopnRepository(SqlConnectionData connectionData) : base(connectionData) {
        }
    }
}
