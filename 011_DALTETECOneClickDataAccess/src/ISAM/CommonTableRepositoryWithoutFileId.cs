/*
 * Repository for CommonTableRecord rows, built on IsamRepositoryWithoutFileId. Its constructors
 * take a data directory, a directory with an explicit table definition, or SQL connection data,
 * and pass them to the base unchanged.
 */
using DALTETEC.OneClick.Contracts.LegacyData;
using DALTETEC.OneClick.DataAccess.ISAM.Base;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public class CommonTableRepositoryWithoutFileId : IsamRepositoryWithoutFileId<CommonTableRecord>
    {
        public CommonTableRepositoryWithoutFileId(string dataDirectory)
            : base(dataDirectory)
        {
        }
        public CommonTableRepositoryWithoutFileId(string dataDirectory, IsamTableDefinition ismaDef)
            : base(dataDirectory, ismaDef)
        {
        }
        public CommonTableRepositoryWithoutFileId(SqlConnectionData connectionData)
            : base(connectionData)
        {
        }
    }
}
