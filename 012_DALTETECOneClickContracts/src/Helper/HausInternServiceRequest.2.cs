/*
 * Loads a native library, binds one exported function to a delegate and exposes its result as a
 * bool through a shared instance. Instance builds the object on first use or after disposal.
 * CheckIfHausIntern fetches it, asks once, then disposes it, which frees the library and marks the
 * instance disposed, so the next call loads the library again.
 */
using System;
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public class HausInternServiceRequest : IDisposable
    {
        private const string HausInternServiceDll = @"SBSFKTW.dll";
        private const string HausInternServiceFunktion = @"IHAnwender";

        private static HausInternServiceRequest _serviceRequest;
        private static readonly object LockObject = new object();

        #region Constructor
        private HausInternServiceRequest()
        {
            _dllHandle = Kernel32Extension.LoadUnmanagedLibrary(HausInternServiceDll);
            IntPtr funcAddr =
                Kernel32Extension.GetFunctionByNameFromUnmanagedDll(_dllHandle, HausInternServiceFunktion);
            _getHausInternService =
                Marshal.GetDelegateForFunctionPointer(funcAddr, typeof (HausInternServiceRequestDelegate)) as
                HausInternServiceRequestDelegate;
        }
        #endregion

        #region Properties

        public static HausInternServiceRequest Instance
        {
            get
            {
                // A disposed instance is replaced instead of reused, because its library handle
                // may already have been freed.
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
        #endregion

        #region Methods

        public bool IsHausIntern()
        {
            uint? hausIntern = _getHausInternService?.Invoke();
            // A null delegate gives null, read as 0, so the method returns true whenever the
            // native result is anything other than 1.
            return hausIntern.GetValueOrDefault() != 1;
        }
        #endregion

        public void Dispose()
        {
            // Calls after the first do nothing.
            if (_disposed) return;

            if (_dllHandle != IntPtr.Zero)
            {
                Kernel32Extension.FreeUnmanagedLibrary(_dllHandle);
                _serviceRequest = null;
            }

            _disposed = true;
        }

        public static bool CheckIfHausIntern()
        {
            using (HausInternServiceRequest service = Instance)
            {
                if (!service.IsHausIntern()) return false;
            }
            return true;
        }

        #region Property Backups

        private readonly IntPtr _dllHandle;
        private readonly HausInternServiceRequestDelegate _getHausInternService;
        private bool _disposed;

        #endregion
    }
}
