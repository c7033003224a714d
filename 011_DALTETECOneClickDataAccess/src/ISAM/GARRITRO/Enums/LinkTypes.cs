/*
 * Link kinds are None, Kennwert and Extern, implicitly numbered 0, 1 and 2.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    public enum LinkTypes
    { 
        None,
        Kennwert,
        Extern
    }
}
