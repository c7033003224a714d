/*
 * StdCall callback signature that takes two byte arrays. Keep each instance reachable while native
 * code holds it.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts
{
	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate uint CobMainFunctionDelegate([MarshalAs(UnmanagedType.LPArray)] byte[] param1, byte[] param2);
}
