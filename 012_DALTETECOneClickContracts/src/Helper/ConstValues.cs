/*
 * Declares a parameterless stdcall callback that returns uint, and an internal generic conversion
 * interface.
 */
namespace DALTETEC.OneClick.Contracts.Helper;

using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.StdCall)]
internal delegate uint HausInternServiceRequestDelegate();

internal interface ITypeConverter
{
    T To<T>();
    T From<T>();
}
