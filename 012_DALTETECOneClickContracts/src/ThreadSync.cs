/*
 * Lazily chooses, on first use, the function behind FuncSyncMantel. It takes the CSharpThreadSync
 * export of the native DLL if that DLL is already loaded, and otherwise DefaultFuncSyncMantel.
 * Callers pass the chosen function a TFuncSyncKern callback that takes two uint thread ids.
 */
using System;
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts {
    public class ThreadSync {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TFuncSyncKern([MarshalAs(UnmanagedType.U4)]uint thrId, [MarshalAs(UnmanagedType.U4)]uint thrIdMain);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TFuncSyncMantel(TFuncSyncKern Afunc);
        public delegate void TFuncSyncMitte();
        private static ThreadSync _instanze = null;
        private TFuncSyncMantel _funcSyncMantel;
        public static TFuncSyncMantel FuncSyncMantel {
            get { return Instanze()._funcSyncMantel; }
        }
        /// <summary>
        /// Fallback that calls the callback at once on the current thread, with both ids set to 0.
        /// </summary>
        public static void DefaultFuncSyncMantel(TFuncSyncKern Afunc) {
            uint thrId = 0;
            uint thrIdMain = 0;
            Afunc(thrId, thrIdMain);
        }
        public static ThreadSync Instanze() {
            // Checked only on the first call, so loading the DLL later does not switch away from
            // the fallback.
            if (_instanze == null) {
                _instanze = new ThreadSync();
                if (!Kernel32Extension.IsDllLoaded("DALTETECFktw.dll")) {
                    _instanze._funcSyncMantel = DefaultFuncSyncMantel;
                } else {
                    IntPtr dllHandle = Kernel32Extension.GetLoadedModuleHandle("DALTETECFktw.dll");
                    // The StdCall delegate attributes above must match the export's signature for
                    // this marshalling to work.
                    _instanze._funcSyncMantel =
                        Kernel32Extension.GetFunctionByNameFromUnmanagedDll<TFuncSyncMantel>(dllHandle, "CSharpThreadSync");
                }
            }
            return _instanze;
        }
    }
}
