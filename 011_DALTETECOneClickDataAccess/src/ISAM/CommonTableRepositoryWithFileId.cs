/*
 * Repository for CommonTableRecord rows, built on IsamRepositoryWithFileId. It adds only
 * constructors, which pass a data directory, SQL connection data, or a directory plus an explicit
 * table definition to the base unchanged.
 */
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM {
    public class CommonTableRepositoryWithFileId : IsamRepositoryWithFileId<CommonTableRecord> {
        public CommonTableRepositoryWithFileId(string dataDirectory)
            : base(dataDirectory) {
        }

        public CommonTableRepositoryWithFileId(SqlConnectionData connectionData)
            : base(connectionData) {
        }

        public CommonTableRepositoryWithFileId(string dataDirectory, IsamTableDefinition tableDef)
            : base(dataDirectory, tableDef)
            {

            }
    }
}
