/*
 * Internal generic conversion contract in which the caller picks the target type on each call.
 */
namespace DALTETEC.OneClick.Contracts.Helper
{
    internal interface ITypeConverter
    {
        T To<T>();
        T From<T>();
    }
}
