using System.Runtime.InteropServices;
using DALTETEC.OneClick.Contracts.ConnectionTestEntities;

namespace DALTETEC.OneClick.Contracts.Tor.Contracts
{
    /// <summary>
    /// A call that the host runs on its main thread.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void CSharpMethodT0ExecuteInMainThread();

    /// <summary>
    /// The host's keyed callback: it answers or takes the value of a key ("App.X", "TurboDB.…") in data.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate bool DefaultCallbackGet(uint oDelphi, string key, ref object data);

    /// <summary>
    /// The host's synchronizer: runs the given call on its main thread.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ThreadSynchronizationCallback(CSharpMethodT0ExecuteInMainThread originalCall);

    /// <summary>
    /// Returned by the host in place of a value when a key could not be answered.
    /// </summary>
    public interface IErrocContainerIntern
    {
        HostError GetError();
    }

    public class HostError
    {
        public string Message { get; set; }

        public VerifingResult Result { get; set; }
    }
}
