/*
 * Wraps the native SBX620w.dll: the constructor loads the library and binds six named exports to
 * StdCall delegates, and each Write method hands its parameter to one of them. Instances are
 * shared through Current, which creates a new one when none exists or the last was disposed, and
 * counts each access in _refCounter. Dispose frees the library and clears the shared instance only
 * when that counter is at most one, and marks the instance disposed in every case.
 */
using System;
using System.Runtime.InteropServices;
using DALTETEC.OneClick.Contracts.Helper;

namespace DALTETEC.OneClick.Contracts.LMG.Postkorb
{
    public class Postkorb : IDisposable
    {
        /// <summary>
        /// Loaded through Kernel32Extension.LoadUnmanagedLibrary; the export names below must match
        /// the DLL's exported symbols exactly.
        /// </summary>
        private const String DLL_NAME = "SBX620w.dll";
        private const String WRITE_PRINTSERVICE_ENTRY = "DruckService";
        private const String WRITE_LEISTUNGSSTATISTIK_DRUCKSERVICE_ENTRY = "SpeichereLeistungsstatistikDruckService";
        private const String WRITE_PERSONALIMPORTENTRY = "PuZEingang";
        private const String WRITE_PERSONALUPLOADENTRY = "PuZAusgang";
        private const String WRITE_SOFORTMELDUNGENTRY = "PuZSofortmeldung";
        private const String WRITE_PUZ_MELDEINFO = "PuZMeldeInfo";

        /// <summary>
        /// volatile so a thread reading Current sees the latest assignment made inside the write
        /// lock.
        /// </summary>
        private static volatile Postkorb _instance;

        /// <summary>
        /// Handle returned by the load call; Dispose frees it only when it is non-zero.
        /// </summary>
        private readonly IntPtr _dllHandle;
        private readonly LeistungsstatistikDruckserviceDelegate _writeLeistungstatistikDruckserviceFunction;
        private readonly WritePersonalUndZeitImportEntryDelegate _writePersonalUndZeitImportEntryDelegate;
        private readonly WritePersonalUndZeitSofortmeldungEntryDelegate _writePersonalUndZeitSofortmeldungEntry;
        private readonly WritePersonalUndZeitUploadEntryDelegate _writePersonalUndZeitUploadEntryDelegate;
        private readonly WritePrintserviceEntryDelegate _writePrintserviceFunction;
        private readonly WritePuZMeldeInfoDelegate _writePuZMeldeInfo;

        /// <summary>
        /// Once true, Dispose does nothing more and Current replaces this instance with a new one.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Incremented on every read of Current and decremented by Dispose, which uses it to decide
        /// whether the library may be freed. Example: Current read once gives 1; Dispose sees 1
        /// &lt;= 1, frees the library, sets _instance to null, and the counter drops to 0.
        /// </summary>
        private Int32 _refCounter;

        /// <summary>
        /// Binds each export once into readonly delegate fields, so the bindings stay fixed for the
        /// instance's lifetime and are only valid while the library handle is loaded.
        /// </summary>
        private Postkorb()
        {
            _dllHandle = Kernel32Extension.LoadUnmanagedLibrary(DLL_NAME);
            IntPtr writePrintserviceFuncPtr = Kernel32Extension
                .GetFunctionByNameFromUnmanagedDll(_dllHandle, WRITE_PRINTSERVICE_ENTRY);
            _writePrintserviceFunction =
                (WritePrintserviceEntryDelegate) Marshal.GetDelegateForFunctionPointer(writePrintserviceFuncPtr,
                    typeof(WritePrintserviceEntryDelegate));

            IntPtr writeLeistungsstatistikDruckserviceFuncPtr = Kernel32Extension.GetFunctionByNameFromUnmanagedDll(
                _dllHandle, WRITE_LEISTUNGSSTATISTIK_DRUCKSERVICE_ENTRY);

            _writeLeistungstatistikDruckserviceFunction = (LeistungsstatistikDruckserviceDelegate) Marshal
                .GetDelegateForFunctionPointer(writeLeistungsstatistikDruckserviceFuncPtr,
                    typeof(LeistungsstatistikDruckserviceDelegate));

            IntPtr writePuZImportFuncPtr = Kernel32Extension
                .GetFunctionByNameFromUnmanagedDll(_dllHandle, WRITE_PERSONALIMPORTENTRY);
            _writePersonalUndZeitImportEntryDelegate =
                (WritePersonalUndZeitImportEntryDelegate) Marshal.GetDelegateForFunctionPointer(
                    writePuZImportFuncPtr, typeof(WritePersonalUndZeitImportEntryDelegate));

            IntPtr writePuZUploadFuncPtr = Kernel32Extension
                .GetFunctionByNameFromUnmanagedDll(_dllHandle, WRITE_PERSONALUPLOADENTRY);
            _writePersonalUndZeitUploadEntryDelegate =
                (WritePersonalUndZeitUploadEntryDelegate) Marshal
                    .GetDelegateForFunctionPointer(writePuZUploadFuncPtr,
                        typeof(WritePersonalUndZeitUploadEntryDelegate));

            IntPtr writeSofortmeldungFuncPtr = Kernel32Extension
                .GetFunctionByNameFromUnmanagedDll(_dllHandle, WRITE_SOFORTMELDUNGENTRY);
            _writePersonalUndZeitSofortmeldungEntry =
                (WritePersonalUndZeitSofortmeldungEntryDelegate) Marshal
                    .GetDelegateForFunctionPointer(writeSofortmeldungFuncPtr,
                        typeof(WritePersonalUndZeitSofortmeldungEntryDelegate));

            IntPtr writePuZMeldeInfoPtr = Kernel32Extension
                .GetFunctionByNameFromUnmanagedDll(_dllHandle, WRITE_PUZ_MELDEINFO);
            _writePuZMeldeInfo = (WritePuZMeldeInfoDelegate) Marshal.GetDelegateForFunctionPointer
                (writePuZMeldeInfoPtr, typeof(WritePuZMeldeInfoDelegate));
        }

        /// <summary>
        /// Reading this property has a side effect: it increments _refCounter, so it should not be
        /// read just to inspect the instance.
        /// </summary>
        public static Postkorb Current
        {
            get
            {
                if ((_instance == null) || (_instance._disposed))
                {
                    DALTETECReaderWriterLockSlim.Write(() => { _instance = new Postkorb(); });
                }
                _instance._refCounter++;
                return _instance;
            }
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                // no locking necessary, cause of ReferenceCounter
                // this "UsingStatement.Dispose" happens at the point
                // where the main calculation block finishes => nobody else
                // uses this instance => proceeding with "dispose" is safe
                if ((_refCounter <= 1) && (_dllHandle != IntPtr.Zero))
                {
                    Kernel32Extension.FreeUnmanagedLibrary(_dllHandle);
                    // Clearing _instance makes the next Current read load the library again
                    // through a new instance.
                    _instance = null;
                }
                _refCounter--;
                // Set even when the library stays loaded, so a second Dispose on this instance is
                // a no-op.
                _disposed = true;
            }
        }

        /// <summary>
        /// The parameter goes to the native export by reference with [In] marshaling, so nothing
        /// the export writes is copied back; the other five Write methods follow the same pattern
        /// with their own delegate.
        /// </summary>
        public void WritePrintserviceEntry(PrintservicePostkorbParam param)
        {
            _writePrintserviceFunction(ref param);
        }

        public void WriteLeistungsstatistikDruckservice(LeistungsstatistikDruckserviceParam param)
        {
            _writeLeistungstatistikDruckserviceFunction(ref param);
        }

        public void WritePersonalUndZeitImportEntry(PersonalUndZeitImportParam param)
        {
            _writePersonalUndZeitImportEntryDelegate(ref param);
        }

        public void WritePersonalUndZeitUploadEntry(PersonalUndZeitUploadParam param)
        {
            _writePersonalUndZeitUploadEntryDelegate(ref param);
        }

        public void WritePersonalUndZeitSofortmeldungEntry(PersonalUndZeitSofortmeldungParam param)
        {
            _writePersonalUndZeitSofortmeldungEntry(ref param);
        }

        public void WritePuZMeldeInfo(PuZMeldeInfoParam param)
        {
            _writePuZMeldeInfo(ref param);
        }

        /// <summary>
        /// StdCall must match the calling convention of the native exports; a mismatch corrupts the
        /// stack on return. [In]: the struct goes in only (Mono cannot marshal BSTR fields back).
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void LeistungsstatistikDruckserviceDelegate([In] ref LeistungsstatistikDruckserviceParam param);

        /// <summary>
        /// Like the delegate above, each of these must match its export's StdCall convention and
        /// single by-reference parameter layout.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePersonalUndZeitImportEntryDelegate([In] ref PersonalUndZeitImportParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePersonalUndZeitSofortmeldungEntryDelegate([In] ref PersonalUndZeitSofortmeldungParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePersonalUndZeitUploadEntryDelegate([In] ref PersonalUndZeitUploadParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePrintserviceEntryDelegate([In] ref PrintservicePostkorbParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePuZMeldeInfoDelegate([In] ref PuZMeldeInfoParam param);
    }
}
