/*
 * Classifies a record field by its role; Default is zero.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    public enum InternalFieldTypes
    {
        Default = 0,
        PrimaryKey = 1,
        Filler = 2,
        FreiesFeld = 3,
        InternesFeld = 4,
        Redefiniert = 5,
        NullablePrimaryKey = 6,
    }
}
