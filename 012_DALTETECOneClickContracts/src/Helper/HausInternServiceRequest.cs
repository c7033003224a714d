/*
 * Loads a native library, binds one exported function to a managed delegate and exposes its answer
 * as a yes/no check. The static Instance holds a shared object that is rebuilt whenever it is
 * missing or disposed. CheckIfHausIntern disposes that object after each query, so every call
 * through it loads the library and resolves the function again.
 */
using System;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public class HausInternServiceRequest : IDisposable
    {
        private const string HausInternServiceDll = "SBSFKTW.dll";

        private const string HausInternServiceFunktion = "IHAnwender"; 

        private static readonly Object LockObject = new Object();

        private static HausInternServiceRequest _serviceRequest;

        private readonly IntPtr _dllHandle;

        private readonly HausInternServiceRequestDelegate _getHausInternService;

        private bool _disposed;

        private HausInternServiceRequest()
        {
            _dllHandle = Kernel32Extension.LoadUnmanagedLibrary(HausInternServiceDll);
            var functionPointer = Kernel32Extension.GetFunctionByNameFromUnmanagedDll(_dllHandle, HausInternServiceFunktion);

            _getHausInternService =
                (HausInternServiceRequestDelegate)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(
                    functionPointer, typeof(HausInternServiceRequestDelegate));
        }

        public static HausInternServiceRequest Instance
        {
            get
            {
                if (_serviceRequest == null || _serviceRequest._disposed)
                {
                    lock (LockObject)
                    {
                        _serviceRequest = new HausInternServiceRequest();
                    }
                }
                return _serviceRequest;
            }
        }

        /// <summary>
        /// Any result other than 1 counts as true, including a null result when no delegate is
        /// bound.
        /// </summary>
        public bool IsHausIntern()
        {
            var result = (_getHausInternService?.Invoke());

            return result != 1;
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            // The static field is cleared only when a library handle was freed. _disposed is set
            // in every case, and that alone makes Instance build a new object.
            if (_dllHandle != IntPtr.Zero)
            {
                Kernel32Extension.FreeUnmanagedLibrary(_dllHandle);
                _serviceRequest = null; 
            }
            _disposed = true;
        }

        public static Boolean CheckIfHausIntern()
        {
            using (var hausInternServiceRequest = Instance)
            {
                if (!hausInternServiceRequest.IsHausIntern())
                {
                    return false;
                }
            }

            return true;
        }
    }
}
