/*
 * Three item kinds; Undefined, listed first, is the default zero value.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public enum Cpm2ItemTypes
    {
        Undefined,
        Clients,
        Employees,
    }
}
