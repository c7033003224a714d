/*
 * Parameterless StdCall callback returning an unsigned 32-bit value, visible only inside this
 * assembly.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.Helper
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal delegate uint HausInternServiceRequestDelegate();
}
