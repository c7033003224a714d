/*
 * Wraps a native library behind managed calls. The private constructor loads the library, resolves
 * six exported functions by name and turns each into a StdCall delegate, and each public Write
 * method forwards its parameter struct by reference to one of them. Instances come only from the
 * static Current property, which shares one instance and counts reads, and Dispose frees the
 * library when that count allows.
 */
using System;
using System.Runtime.InteropServices;
using DALTETEC.OneClick.Contracts.Helper;

namespace DALTETEC.OneClick.Contracts.LMG.Postkorb
{
    public class Postkorb : IDisposable
    {
        #region Fields

        private const string DLL_NAME = "SBX620w.dll";

        /// <summary>
        /// Export names resolved in the constructor; each must exactly match a symbol the library
        /// exports.
        /// </summary>
        private const string WRITE_PRINTSERVICE_ENTRY = "DruckService";

        private const string WRITE_LEISTUNGSSTATISTIK_DRUCKSERVICE_ENTRY = "SpeichereLeistungsstatistikDruckService";

        private const string WRITE_PERSONALIMPORTENTRY = "PuZEingang";

        private const string WRITE_PERSONALUPLOADENTRY = "PuZAusgang";

        private const string WRITE_SOFORTMELDUNGENTRY = "PuZSofortmeldung";

        private const string WRITE_PUZ_MELDEINFO = "PuZMeldeInfo";

        /// <summary>
        /// Marked volatile so every thread reads the latest reference written by Current or
        /// Dispose.
        /// </summary>
        private static volatile Postkorb _instance;

        /// <summary>
        /// Handle from the loader; Dispose frees it only when it is non-zero.
        /// </summary>
        private readonly IntPtr _dllHandle;
        /// <summary>
        /// Each delegate is built from one export pointer and kept for the object's lifetime, and
        /// it is usable only while the library stays loaded.
        /// </summary>
        private readonly LeistungsstatistikDruckserviceDelegate _writeLeistungstatistikDruckserviceFunction;
        private readonly WritePersonalUndZeitImportEntryDelegate _writePersonalUndZeitImportEntryDelegate;
        private readonly WritePersonalUndZeitSofortmeldungEntryDelegate _writePersonalUndZeitSofortmeldungEntry;
        private readonly WritePersonalUndZeitUploadEntryDelegate _writePersonalUndZeitUploadEntryDelegate;
        private readonly WritePrintserviceEntryDelegate _writePrintserviceFunction;
        private readonly WritePuZMeldeInfoDelegate _writePuZMeldeInfo;
        private bool _disposed;

        /// <summary>
        /// Goes up on every read of Current and down once when the instance is disposed.
        /// </summary>
        private int _refCounter;

        #endregion

        #region Constructors

        private Postkorb()
        {
            // Loading must come first, because every export lookup below uses this handle.
            this._dllHandle = Kernel32Extension.LoadUnmanagedLibrary(DLL_NAME);

            IntPtr pointerToPrintserviceEntryFunktion =
                Kernel32Extension.GetFunctionByNameFromUnmanagedDll(this._dllHandle, WRITE_PRINTSERVICE_ENTRY);
            this._writePrintserviceFunction =
                (WritePrintserviceEntryDelegate)Marshal.GetDelegateForFunctionPointer(
                    pointerToPrintserviceEntryFunktion,
                    typeof(WritePrintserviceEntryDelegate));

            IntPtr pointerToWriteLeistungsstatistikDruckserviceEntryFunktion =
                Kernel32Extension.GetFunctionByNameFromUnmanagedDll(
                    this._dllHandle,
                    WRITE_LEISTUNGSSTATISTIK_DRUCKSERVICE_ENTRY);
            this._writeLeistungstatistikDruckserviceFunction =
                (LeistungsstatistikDruckserviceDelegate)Marshal.GetDelegateForFunctionPointer(
                    pointerToWriteLeistungsstatistikDruckserviceEntryFunktion,
                    typeof(LeistungsstatistikDruckserviceDelegate));

            IntPtr pointerToPersonalUndZeitUploadEntryFunktion =
                Kernel32Extension.GetFunctionByNameFromUnmanagedDll(this._dllHandle, WRITE_PERSONALIMPORTENTRY);
            // Built from the export named by WRITE_PERSONALIMPORTENTRY, despite the local's name;
            // the next delegate likewise uses WRITE_PERSONALUPLOADENTRY.
            this._writePersonalUndZeitImportEntryDelegate =
                (WritePersonalUndZeitImportEntryDelegate)Marshal.GetDelegateForFunctionPointer(
                    pointerToPersonalUndZeitUploadEntryFunktion,
                    typeof(WritePersonalUndZeitImportEntryDelegate));

            IntPtr pointerToWritePersonalUndZeitEntryFunktion =
                Kernel32Extension.GetFunctionByNameFromUnmanagedDll(this._dllHandle, WRITE_PERSONALUPLOADENTRY);
            this._writePersonalUndZeitUploadEntryDelegate =
                (WritePersonalUndZeitUploadEntryDelegate)Marshal.GetDelegateForFunctionPointer(
                    pointerToWritePersonalUndZeitEntryFunktion,
                    typeof(WritePersonalUndZeitUploadEntryDelegate));

            IntPtr pointerToWritePersonalUndZeitSofortmeldungEntryFunktion =
                Kernel32Extension.GetFunctionByNameFromUnmanagedDll(this._dllHandle, WRITE_SOFORTMELDUNGENTRY);
            this._writePersonalUndZeitSofortmeldungEntry =
                (WritePersonalUndZeitSofortmeldungEntryDelegate)Marshal.GetDelegateForFunctionPointer(
                    pointerToWritePersonalUndZeitSofortmeldungEntryFunktion,
                    typeof(WritePersonalUndZeitSofortmeldungEntryDelegate));

            IntPtr pointerToWritePuzMeldeInfoEntryFunktion =
                Kernel32Extension.GetFunctionByNameFromUnmanagedDll(this._dllHandle, WRITE_PUZ_MELDEINFO);
            this._writePuZMeldeInfo =
                (WritePuZMeldeInfoDelegate)Marshal.GetDelegateForFunctionPointer(
                    pointerToWritePuzMeldeInfoEntryFunktion,
                    typeof(WritePuZMeldeInfoDelegate));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the shared instance, creating a new one under the write lock when none exists or
        /// the current one is disposed, and counts each read.
        /// </summary>
        public static Postkorb Current
        {
            get
            {
                if (_instance == null || _instance._disposed)
                {
                    DALTETECReaderWriterLockSlim.Write(
                        () =>
                        {
                            _instance = new Postkorb();
                        });
                }
                // Every read adds a reference, including reads that only call a method;
                // Postkorb.Current.WritePuZMeldeInfo(p), for example, raises the count by one.
                _instance._refCounter++;
                return _instance;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Only the first call per instance acts. With a count of one or less, the library is freed
        /// and the shared slot cleared so Current loads it again. With a higher count, the library
        /// stays loaded, but the instance is still marked disposed, so the next Current read also
        /// builds a new instance. Example: two Current reads give a count of 2, Dispose leaves it
        /// at 1 without unloading, and the next Current loads the library again into a new
        /// instance.
        /// </summary>
        public void Dispose()
        {
            if (!this._disposed)
            {
                if (this._refCounter <= 1)
                {
                    if (this._dllHandle != IntPtr.Zero)
                    {
                        Kernel32Extension.FreeUnmanagedLibrary(this._dllHandle);

                        _instance = null;
                    }
                }
                this._refCounter--;
                this._disposed = true;
            }
        }

        /// <summary>
        /// param is this method's own copy, so whatever the native function writes through the
        /// reference never reaches the caller; the same holds for every Write method below.
        /// </summary>
        public void WritePrintserviceEntry(PrintservicePostkorbParam param)
        {
            this._writePrintserviceFunction(ref param);
        }

        public void WriteLeistungsstatistikDruckservice(LeistungsstatistikDruckserviceParam param)
        {
            this._writeLeistungstatistikDruckserviceFunction(ref param);
        }

        public void WritePersonalUndZeitImportEntry(PersonalUndZeitImportParam param)
        {
            this._writePersonalUndZeitImportEntryDelegate(ref param);
        }

        public void WritePersonalUndZeitUploadEntry(PersonalUndZeitUploadParam param)
        {
            this._writePersonalUndZeitUploadEntryDelegate(ref param);
        }

        public void WritePersonalUndZeitSofortmeldungEntry(PersonalUndZeitSofortmeldungParam param)
        {
            this._writePersonalUndZeitSofortmeldungEntry(ref param);
        }

        public void WritePuZMeldeInfo(PuZMeldeInfoParam param)
        {
            this._writePuZMeldeInfo(ref param);
        }

        #endregion

        #region Delegates
        /// <summary>
        /// The StdCall convention and the by-ref struct parameter must match each native export's
        /// signature, and each struct is marshalled according to its own layout.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void LeistungsstatistikDruckserviceDelegate(ref LeistungsstatistikDruckserviceParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePersonalUndZeitImportEntryDelegate(ref PersonalUndZeitImportParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePersonalUndZeitSofortmeldungEntryDelegate(
            ref PersonalUndZeitSofortmeldungParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePersonalUndZeitUploadEntryDelegate(ref PersonalUndZeitUploadParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePrintserviceEntryDelegate(ref PrintservicePostkorbParam param);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void WritePuZMeldeInfoDelegate(ref PuZMeldeInfoParam param);

        #endregion
    }
}
