/*
 * Wraps one native ISAM file behind a C# API, driven by a single stdcall entry point that receives
 * two by-ref parameter blocks. Open fills both blocks (directory, file ids, open mode, table
 * name), and every later operation writes an operation code and key or record bytes into the
 * blocks, calls the native routine through DoIsamAccess, and reads the status and record bytes
 * back out of them. Read helpers layer Start, Next and Previous calls into keyed lookups,
 * neighbour reads and full scans, while Create, Update and Delete copy record bytes into the block
 * before writing. Native calls are marshalled to the main thread through a callback unless the
 * process is flagged as the Lmg process. The entry point is resolved once into a static delegate
 * shared by all instances, and Open must succeed before any access method is called.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CSharpMethodT0ExecuteInMainThread = DALTETEC.OneClick.Contracts.Tor.Contracts.CSharpMethodT0ExecuteInMainThread;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Tor;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO;
using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using System.Runtime.InteropServices.ComTypes;


namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Each instance owns its own pair of parameter blocks and cursor state, so separate open files
    /// need separate instances; only the resolved native entry point is shared through the static
    /// Daltetec760Cw property.
    /// </summary>
    internal sealed class Daltetec760CwWrapper : IDisposable
    {
        #region private constants

        /// <summary>
        /// Number of bytes copied out of DK_Rest for each record read; that buffer must be at least
        /// this long or BlockCopy throws.
        /// </summary>
        private const int RECORD_BYTE_COUNT = 9800;
        private const string OBJECT_DISPOSED_STRING = "Daltetec760Wrapper";
        private const string IsamAccessDll = "DALTETEC760CW.DLL";
        private const string IsamAccessEntryPoint = "DALTETEC760CW";

        #endregion

        #region private fields

        /// <summary>
        /// Statically bound entry point, used directly when the DLL is not found among the loaded
        /// modules; both blocks go by reference, so the native side fills in status and record data
        /// in place.
        /// </summary>
        [DllImport(IsamAccessDll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = IsamAccessEntryPoint)]
        private static extern void LmgDALTETEC760CW(ref CobolFileAccessParam param, ref CobolFileAccessRightsParam rechteParam);

        private readonly IsamKeyComparer _keyComparer;
        private readonly IsamTableDefinition _tableDefinition;
        private string _directory;
        /// <summary>
        /// Mutated by every operation: the caller writes keys, operation code and flags here, and
        /// the native routine writes back status, record count and record bytes.
        /// </summary>
        private CobolFileAccessParam _cobolFileAccessParam = CobolFileAccessParam.GetInitializedParam();
        private CobolFileAccessRightsParam _cobolFileAccessRightsParam = CobolFileAccessRightsParam.GetInitializedParam();
        private bool _disposed;
        private int _fileId;
        private string _filename;
        /// <summary>
        /// Set by Open from the record count and by each read from its status code (OnRecord on Ok,
        /// otherwise Unknown).
        /// </summary>
        private RecordPositions _recordPosition;
        private int _secondFileID;
        /// <summary>
        /// Read once at construction; decides whether native calls are marshalled through the
        /// callback or run on the calling thread.
        /// </summary>
        private readonly bool _isLmgProcess;


        #endregion

        #region C'tor

        internal Daltetec760CwWrapper(IsamTableDefinition tableDefinition)
        {
            if (tableDefinition == null)
            {
                throw new ArgumentNullException("tableDefinition");
            }
            _tableDefinition = tableDefinition;
            _keyComparer = new IsamKeyComparer(tableDefinition);

            // Delegate equality compares target and method, so resolution runs whenever the shared
            // delegate is null or bound to anything other than the static import, including an
            // entry point already resolved by an earlier instance.
            if (Daltetec760Cw != new TFuncDaltetec760Cw(LmgDALTETEC760CW))
            {
                Daltetec760Cw = DALTETEC760CWIntPtrToFunc();
            }

            // Captured here rather than per call, so later changes to the helper flag do not
            // affect this instance.
            _isLmgProcess = DaltetecLohnHelper.IsLmgProcess;
        }
        #endregion

        #region public properties
        public bool IsOpen { get; private set; }
        /// <summary>
        /// Static, so the last constructor to resolve it decides which function every instance
        /// calls.
        /// </summary>
        internal static TFuncDaltetec760Cw Daltetec760Cw { get; set; }

        public string TableName
        {
            get
            {
                if (_tableDefinition == null)
                {
                    return "";
                }
                return _tableDefinition.TableName;
            }
        }

        #endregion

        #region IDisposable methods

        /// <summary>
        /// Closes only when open, so disposing twice or disposing an unopened wrapper does not
        /// throw; any failure from Close propagates and leaves the disposed flag unset.
        /// </summary>
        public void Dispose()
        {
            if (IsOpen)
            {
                Close();
            }
            _disposed = true;
        }

        #endregion

        #region private static method

        /// <summary>
        /// Prefers the function pointer exported by an already loaded copy of the DLL; otherwise
        /// falls back to the P/Invoke method, which loads the DLL on its first call.
        /// </summary>
        private static TFuncDaltetec760Cw DALTETEC760CWIntPtrToFunc()
        {
            TFuncDaltetec760Cw result = null;
            if (Kernel32Extension.IsDllLoaded(IsamAccessDll))
            {
                result = Marshal.GetDelegateForFunctionPointer<TFuncDaltetec760Cw>(Kernel32Extension.GetFunctionByNameFromUnmanagedDll(Kernel32Extension.GetLoadedModuleHandle(IsamAccessDll), IsamAccessEntryPoint));
            } else
            {
                result = LmgDALTETEC760CW;
            }
            return result;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Öffnet die Datei.
        /// </summary>
        /// <param name="filePath">Pfad zur Datei</param>
        /// <param name="fileOpenMode">Dateioperationsmodus</param>
        /// <returns>Rückmeldungscode</returns>
        public MistCodes Open(string filePath, FileOpenModes fileOpenMode)
        {
            // Opening twice is rejected, so the wrapper must be closed before it can be reopened
            // on another file.
            if (IsOpen)
            {
                throw new InvalidOperationException("Es ist bereits eine Datei geöffnet");
            }
            if (string.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentOutOfRangeException("filePath");
            }
            bool isRootOnly = false;
            // For a rooted path the directory is compared with its root, for example "C:\FILE"
            // gives directory "C:\" and root "C:\", so isRootOnly is true and no extra separator
            // is appended.
            if (System.IO.Path.IsPathRooted(filePath))
            {
                isRootOnly = System.IO.Path.GetDirectoryName(filePath) == System.IO.Path.GetPathRoot(filePath) ? true : false;
            }
            // "C:\data\FILE" yields "C:\data" plus the separator, "C:\data\"; the root case
            // already ends in a separator, so appending would double it.
            _directory = !isRootOnly ? System.IO.Path.GetDirectoryName(filePath) + System.IO.Path.DirectorySeparatorChar : System.IO.Path.GetDirectoryName(filePath);
            _filename = System.IO.Path.GetFileName(filePath);
            // The file ids must be parsed before InitializeCobolFileAccessParam, which writes them
            // into the parameter block.
            IsamIdParser.Parse(filePath, out _fileId, out _secondFileID);
            InitializeCobolFileAccessParam(fileOpenMode);
            InitCobolFileAccessRightsParam();

            // The record count is read back even when Open fails, so the cursor position is set
            // regardless of the status code.
            MistCodes mistCodeByOpen = DoIsamAccess(FileOperations.Open);
            int recordCount = CobolConvert.ConvertPic9CompToInt(_cobolFileAccessParam.DK_Anz_Ds);
            _recordPosition = (recordCount > 0) ? RecordPositions.Bof : RecordPositions.Eof;
            // IsOpen becomes true only on Ok; any other code is returned to the caller, and the
            // file counts as not open.
            IsOpen = mistCodeByOpen == MistCodes.Ok;
            return mistCodeByOpen;
        }

        public void Close()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("Es ist keine Datei geöffnet");
            }
            // A failed close throws with the status name and leaves IsOpen true, so a later
            // Dispose will try to close again.
            MistCodes mistCodeByClose = DoIsamAccess(FileOperations.Close);
            if (mistCodeByClose != MistCodes.Ok)
            {
                throw new Exception(mistCodeByClose.ToString());
            }
            IsOpen = false;
        }

        /// <summary>
        /// Resets every field of the access block to its starting value, so it relies on
        /// _directory, _fileId and _secondFileID being set first; append is never passed in the
        /// shown code, so DK_S_Strt is always written empty.
        /// </summary>
        private void InitializeCobolFileAccessParam(FileOpenModes fileMode, bool append = false)
        {
            switch (fileMode)
            {
                case FileOpenModes.Read:
                    CobolConvert.ConvertToPicX("I", _cobolFileAccessParam.DK_Open);
                    break;
                case FileOpenModes.Create:
                    CobolConvert.ConvertToPicX("O", _cobolFileAccessParam.DK_Open);
                    break;
                case FileOpenModes.ReadWrite:
                    CobolConvert.ConvertToPicX("V", _cobolFileAccessParam.DK_Open);
                    break;
                default:
                    // Any open mode other than the three mapped ones aborts Open before the native
                    // routine is called.
                    throw new NotSupportedException("fileMode not supported");
            }
            CobolConvert.ConvertToPicX(_directory, _cobolFileAccessParam.DK_Stat);
            CobolConvert.ConvertToPic9Comp(0, _cobolFileAccessParam.DK_Larahm);
            CobolConvert.ConvertToPic9Comp(0, _cobolFileAccessParam.DK_Jahr);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessParam.DK_Fnr);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessParam.DK_Mist);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessParam.DK_S_Lock);
            CobolConvert.ConvertToPicX(append ? "E" : string.Empty, _cobolFileAccessParam.DK_S_Strt);
            CobolConvert.ConvertToPic9(195583, _cobolFileAccessParam.DK_KD_Meu);
            CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessParam.Filler);
            CobolConvert.ConvertToPic9(1, _cobolFileAccessParam.DK_Sdmeu);
            CobolConvert.ConvertToPic9(2, _cobolFileAccessParam.DK_Wdmeu);
            CobolConvert.ConvertToPic9(9002, _cobolFileAccessParam.DK_Menpos);
            CobolConvert.ConvertToPicX("NEO", _cobolFileAccessParam.DK_Prognr);
            CobolConvert.ConvertToPicX(_tableDefinition.TableName, _cobolFileAccessParam.DK_Datei);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessParam.DK_Lfd);
            CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessParam.DK_Name3);
            CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessParam.DK_Name5);
            CobolConvert.ConvertToPic9Comp(0, _cobolFileAccessParam.DK_Anz_Ds);
            CobolConvert.ConvertToPic9Comp(0, _cobolFileAccessParam.DK_Gesperrt);
            CobolConvert.ConvertToPicX("D", _cobolFileAccessParam.DK_Vonwo);
            CobolConvert.ConvertToPic9Comp(0, _cobolFileAccessParam.DK_Asort);
            CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessParam.DK_Reserve);
            CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessParam.DK_Rest);
            // Only the LOJJ table also carries the second id in DK_Jahr; for every other table
            // DK_Jahr keeps the zero written above.
            if (_tableDefinition.TableName.Equals("LOJJ", StringComparison.InvariantCultureIgnoreCase))
            {
                // Tabelle jahrbezogen, muss zwingend über beide Identifier (FileId,SecondFileId) angesprochen werden
                CobolConvert.ConvertToPic9(_fileId, _cobolFileAccessParam.DK_Fnr);
                CobolConvert.ConvertToPic9Comp(_secondFileID, _cobolFileAccessParam.DK_Jahr);
            }
            else
            {
                CobolConvert.ConvertToPic9(_fileId, _cobolFileAccessParam.DK_Fnr);
            }
        }

        /// <summary>
        /// Fills the rights block with the same directory used for the access block and fixed zero
        /// or constant values; it is called only from Open.
        /// </summary>
        private void InitCobolFileAccessRightsParam()
        {
            CobolConvert.ConvertToPicX(_directory, _cobolFileAccessRightsParam.RDA_Pfad_Konfig);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessRightsParam.RDA_Team);
            CobolConvert.ConvertToPic9(9002, _cobolFileAccessRightsParam.RDA_Prognr);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessRightsParam.RDA_Sollgru);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessRightsParam.RDA_RZ_Mand);
            CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessRightsParam.RDA_Pgfehl);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessRightsParam.RDA_Ret);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessRightsParam.RDA_Asp_Modus);
            CobolConvert.ConvertToPic9(0, _cobolFileAccessRightsParam.RDA_Asp_Anw);
        }

        /// <summary>
        /// Writes the operation code, runs the native call and maps the status bytes to a MistCodes
        /// value; every public file operation funnels through here.
        /// </summary>
        private MistCodes DoIsamAccess(FileOperations fileOperation)
        {
            CobolConvert.ConvertToPic9((int)fileOperation, _cobolFileAccessParam.DK_Art);
            // Captured outside the lambda so the inner code can log when the callback ran the call
            // on a different thread.
            int threadIdOuter = System.Threading.Thread.CurrentThread.ManagedThreadId;

            if (Daltetec760Cw != null)
            {
                // siehe Bemerkung im aufgerufenen Event
                CSharpMethodT0ExecuteInMainThread internal1 = () =>
                {
                    int threadIdInner = System.Threading.Thread.CurrentThread.ManagedThreadId;
                    if (threadIdOuter != threadIdInner)
                    {
                        Log4NetLogger.GetLog4NetLogger(Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.LogFileTypes.Log).Debug($"ISAM-Zugriff aus Nebenthread {threadIdOuter} in Hauptthread {threadIdInner} ausgeführt");
                    }
                    // The call mutates the instance fields directly through ref, so results are
                    // visible to the code after ThreadSynchronization or the direct call returns.
                    Daltetec760Cw(ref _cobolFileAccessParam, ref _cobolFileAccessRightsParam);
                };

                // Outside the Lmg process the delegate is handed to the main-thread callback;
                // inside it, the call runs synchronously on the current thread.
                if (!_isLmgProcess)
                {
                    CDelphiCBack.ThreadSynchronization(internal1);
                }
                else
                {
                    internal1();
                }
            }
            else
            {
                // Reached only when the static delegate is null.
                throw new InvalidOperationException("Der Datenzugriff ist nicht geöffnet!");
            }
            MistCodes mistCode = MistCodes.Ok;
            // DK_Art is read after the native call; when it comes back zero the status bytes are
            // ignored and Ok is returned.
            if (CobolConvert.ConvertPic9ToInt(_cobolFileAccessParam.DK_Art) != 0)
            {
                // The first status byte is compared as an ASCII character: 48 to 56 are the digits
                // '0' to '8'; any byte outside 48 to 57 leaves the result Ok.
                switch (_cobolFileAccessParam.DK_Mist[0])
                {
                    // fast alle Zahlen, bis auf '9'
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                        // The whole status field is parsed as a number and cast to MistCodes, so
                        // the numeric status value must match an enum value.
                        mistCode = (MistCodes)CobolConvert.ConvertPic9ToInt(_cobolFileAccessParam.DK_Mist);
                        break;
                    // ASCII 57 is '9'.
                    case 57:
                        {
                            // 9 = erweiterter COBOL-Fehler
                            if (_cobolFileAccessParam.DK_Mist[1] == 9)
                            {
                                // also Ordner nicht gefunden
                                mistCode = MistCodes.DirectoryNotExists;
                            }
                            else
                            {
                                // Returned directly rather than via break; the result is the same
                                // ExtendedCobolError either way.
                                return MistCodes.ExtendedCobolError;
                            }
                            break;
                        }
                }
            }
            return mistCode;
        }

        /// <summary>
        /// Positions with a partial primary key and reads the next record, then succeeds only if
        /// every key the caller supplied equals the matching field of that record.
        /// </summary>
        public bool TrySelect(IDictionary<string, Object> keys, out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            bytes = null;
            byte[] tempByteArray = null;
            // Missing keys are allowed here; their positions stay zero because SetPrimaryKeys
            // clears DK_Rest first.
            SetPrimaryKeys(keys, false);
            if (TryPerformReadFileOperation(FileOperations.Start, out tempByteArray) != MistCodes.Ok)
            {
                return false;
            }
            if (TryScroll(ScrollDirections.Next, out tempByteArray) != MistCodes.Ok)
            {
                return false;
            }
            foreach (IsamFieldDefinition primaryKeyFieldDef in _tableDefinition.PrimaryKeyFieldDefs)
            {
                byte[] fieldBytes = IsamByteConverter.GetFieldBytes(primaryKeyFieldDef, tempByteArray);
                object obj = IsamByteConverter.ToObject(primaryKeyFieldDef, fieldBytes);
                object obj2 = null;
                // object.Equals also compares boxed types, so a key passed as a different numeric
                // type than ToObject returns counts as a mismatch; keys the caller did not supply
                // are not checked.
                if (keys.TryGetValue(primaryKeyFieldDef.Name, out obj2) && !object.Equals(obj2, obj))
                {
                    return false;
                }
            }
            bytes = tempByteArray;
            return true;
        }

        public bool TryReadFirst(out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            // The nested overload repeats the access check, so the check here only changes which
            // exception is seen first.
            return TryReadFirst(SortingModes.Default, out bytes);
        }

        public bool TryReadFirst(SortingModes sortingMode, out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            bytes = null;
            // An all-zero key area makes the start operation position on the lowest key of the
            // chosen index, and the following Next returns the first record.
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            if (DoIsamAccess(SortingModeConverter.ConvertToFileOperation(sortingMode)) != MistCodes.Ok)
            {
                return false;
            }
            return TryPerformReadFileOperation(FileOperations.Next, out bytes) == MistCodes.Ok;
        }

        public bool TryReadLast(out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            return TryReadLast(SortingModes.Default, out bytes);
        }

        /// <summary>
        /// Like TryReadFirst, but starts with the "E" flag in DK_Open and returns whatever the
        /// following Next delivers.
        /// </summary>
        public bool TryReadLast(SortingModes sortingMode, out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            bytes = null;
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            CobolConvert.ConvertToPicX("E", _cobolFileAccessParam.DK_Open);
            bool success = DoIsamAccess(SortingModeConverter.ConvertToFileOperation(sortingMode)) == MistCodes.Ok;
            // DK_Open is cleared even on failure so later start operations do not inherit the "E"
            // flag; it does not restore the open mode that Open wrote.
            CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessParam.DK_Open);
            if (!success)
            {
                return false;
            }
            return TryPerformReadFileOperation(FileOperations.Next, out bytes) == MistCodes.Ok;
        }

        /// <summary>
        /// Ausführung einer Leseoperation:
        /// Ermittelt den Zeilenstand <see cref="_recordPosition"/> aus der Rückgabe der Operation.<para/>
        /// Steht der Zeiger auf einem Datensatz, werden <see cref="RECORD_BYTE_COUNT"/> Bytes kopiert und zurückgegeben.
        /// </summary>
        /// <param name="fileOperation">die File-Operation</param>
        /// <param name="bytes">Die gelesenen Bytes des Datensatzes.</param>
        /// <returns>Rückgabecode der Cobol-Operation</returns>
        MistCodes TryPerformReadFileOperation(FileOperations fileOperation, out byte[] bytes)
        {
            bytes = null;
            MistCodes mistCode = this.DoIsamAccess(fileOperation);
            this._recordPosition = (mistCode != MistCodes.Ok) ? RecordPositions.Unknown : RecordPositions.OnRecord;
            if (_recordPosition == RecordPositions.OnRecord)
            {
                // A fresh array is returned so later calls that overwrite DK_Rest do not change
                // bytes already handed to the caller.
                bytes = new byte[RECORD_BYTE_COUNT];
                System.Buffer.BlockCopy(System.Linq.Enumerable.ToArray(_cobolFileAccessParam.DK_Rest), 0, bytes, 0, RECORD_BYTE_COUNT);
            }
            return mistCode;
        }

        /// <summary>
        /// Liest einen Datensatz direkt über den vollständigen Primärschlüssel.<para/>
        /// Der Rückgabecode der Cobol-Operation wird zurückgeliefert.
        /// </summary>
        public MistCodes TryRead(IDictionary<string, Object> keys, out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            bytes = null;
            // Every primary key field is required; a missing one throws ArgumentException before
            // any native call.
            SetPrimaryKeys(keys, true);
            return TryPerformReadFileOperation(FileOperations.DirectRead, out bytes);
        }

        public bool TryReadNext(IDictionary<string, Object> keys, SortingModes sortingMode, out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            return TryReadNeighbor(keys, sortingMode, ScrollDirections.Next, out bytes);
        }

        /// <summary>
        /// Finds the record that follows a given raw record in the chosen sort order by starting
        /// the index at that record's keys and scanning forward to it.
        /// </summary>
        public bool TryReadNext(byte[] rawBytes, SortingModes sortingMode, out byte[] nextRawBytes)
        {
            CheckIfCanPerformFileAccess();
            if (rawBytes == null)
            {
                throw new ArgumentNullException("rawBytes");
            }
            nextRawBytes = null;
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            // Copies the whole raw record into the key area, so the start operation sees all key
            // fields of every index in place; BlockCopy throws if rawBytes is longer than DK_Rest.
            System.Buffer.BlockCopy(rawBytes, 0, _cobolFileAccessParam.DK_Rest, 0, rawBytes.Length);
            if (DoIsamAccess(SortingModeConverter.ConvertToFileOperation(sortingMode)) != MistCodes.Ok)
            {
                return false;
            }
            byte[] tempByteArray = null;
            if (TryScroll(ScrollDirections.Next, out tempByteArray) != MistCodes.Ok)
            {
                return false;
            }
            // Linear scan: records are read with Next until one has the same primary key as
            // rawBytes, then one more Next yields the successor; false when the scan runs off the
            // end.
            do
            {
                if (_keyComparer.AreEqual(rawBytes, tempByteArray, SortingModes.Default))
                {
                    return TryScroll(ScrollDirections.Next, out nextRawBytes) == MistCodes.Ok;
                }
            } while (TryScroll(ScrollDirections.Next, out tempByteArray) == MistCodes.Ok);
            return false;
        }

        public bool TryReadPrevious(IDictionary<string, Object> keys, SortingModes sortingMode, out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            return TryReadNeighbor(keys, sortingMode, ScrollDirections.Previous, out bytes);
        }

        /// <summary>
        /// Stores the sort mode in DK_Asort before branching, so the write happens even when the
        /// mode is unsupported and NotImplementedException follows.
        /// </summary>
        bool TryReadNeighbor(IDictionary<string, Object> keys, SortingModes sortingMode, ScrollDirections direction, out byte[] bytes)
        {
            CobolConvert.ConvertToPic9Comp((int) sortingMode, _cobolFileAccessParam.DK_Asort);
            switch (sortingMode)
            {
                case SortingModes.Default:
                {
                    return this.TryReadNeighborWithDefaultSorting(keys, direction, out bytes);
                }
                case SortingModes.Alternative1:
                case SortingModes.Alternative2:
                {
                    return this.TryReadNeighborWithAlternativeSorting(keys, direction, sortingMode, out bytes);
                }
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same positioning as TrySelect but without the key check, so it returns the record the
        /// first Next delivers after Start, whether or not its keys match.
        /// </summary>
        public bool TrySelectNext(IDictionary<string, Object> keys, out byte[] bytes)
        {
            CheckIfCanPerformFileAccess();
            bytes = null;
            byte[] tempByteArray = null;
            SetPrimaryKeys(keys, false);
            if (TryPerformReadFileOperation(FileOperations.Start, out tempByteArray) != MistCodes.Ok)
            {
                return false;
            }
            if (TryScroll(ScrollDirections.Next, out tempByteArray) != MistCodes.Ok)
            {
                return false;
            }
            bytes = tempByteArray;
            return true;
        }

        public bool TrySelectPrevious(IDictionary<string, Object> keys, out byte[] bytes)
        {
            bytes = null;
            byte[] tempByteArray = null;
            // If a record exists at or after the keys, steps back one from it; otherwise, when
            // nothing is found, the last record of the file is returned instead.
            return TrySelectNext(keys, out tempByteArray) ? TryScroll(ScrollDirections.Previous, out bytes) == MistCodes.Ok : TryReadLast(out bytes);
        }


        private bool TryReadNeighborWithDefaultSorting(IDictionary<string, Object> keys, ScrollDirections direction, out byte[] bytes)
        {
            bytes = null;
            byte[] tempByteArray = null;
            // With an exact match the cursor is already on the record, so one scroll in the
            // requested direction suffices; without one, the nearest record is found by select:
            // e.g. Next with a missing key returns the first record after the key position.
            return TryRead(keys, out tempByteArray) != MistCodes.Ok ? (direction == ScrollDirections.Next ? TrySelectNext(keys, out bytes) : TrySelectPrevious(keys, out bytes)) : TryScroll(direction, out bytes) == MistCodes.Ok;
        }

        /// <summary>
        /// Moves to the neighbour in an alternative index: the primary key locates the record, its
        /// alternative key starts that index, and a forward scan finds the same record there before
        /// stepping in the requested direction.
        /// </summary>
        private bool TryReadNeighborWithAlternativeSorting(IDictionary<string, Object> keys, ScrollDirections direction, SortingModes sortingMode, out byte[] bytes)
        {
            bytes = null;
            byte[] tempByteArray = null;
            if (TryRead(keys, out tempByteArray) != MistCodes.Ok)
            {
                return false;
            }
            // Only the alternative key fields from the record just read are placed in the key
            // area, so Start positions at the first record with that alternative key.
            SetAlternativeKeys(sortingMode, tempByteArray);
            if (DoIsamAccess(SortingModeConverter.ConvertToFileOperation(sortingMode)) != MistCodes.Ok)
            {
                return false;
            }
            byte[] tempByteArray2 = null;
            if (TryScroll(ScrollDirections.Next, out tempByteArray2) != MistCodes.Ok)
            {
                return false;
            }
            do
            {
                // Several records can share an alternative key, so the scan compares primary keys
                // to land on exactly the record read above.
                if (_keyComparer.AreEqual(tempByteArray, tempByteArray2, SortingModes.Default))
                {
                    return TryScroll(direction, out bytes) == MistCodes.Ok;
                }
            } while (TryScroll(ScrollDirections.Next, out tempByteArray2) == MistCodes.Ok);
            return false;
        }

        /// <summary>
        /// Copies each key field of the given sort mode from a raw record into DK_Rest, offset past
        /// the primary key area, at the same position in both buffers.
        /// </summary>
        private void SetAlternativeKeys(SortingModes sortingMode, byte[] rawBytes)
        {
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            foreach (IsamFieldDefinition current in this.GetKeyFieldDefs(sortingMode))
            {
                // Alternative key fields are addressed relative to the end of the primary key
                // area, for example RawDataPosition 4 with RawPrimaryKeySize 10 gives byte 14.
                int num = current.RawDataPosition + this._tableDefinition.RawPrimaryKeySize;
                System.Buffer.BlockCopy(rawBytes, num, _cobolFileAccessParam.DK_Rest, num, current.RawSize);
            }
        }

        /// <summary>
        /// Builds an alternative key from named values using the same offset rule as the raw-record
        /// overload; missing values stay zero unless allKeysRequired is true.
        /// </summary>
        private void SetAlternativeKeys(IDictionary<string, object> values, bool allKeysRequired, SortingModes keySortType)
        {
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            foreach (var currentKeyFieldDef in GetKeyFieldDefs(keySortType))
            {
                object valueObject;
                if (values.TryGetValue(currentKeyFieldDef.Name, out valueObject))
                {
                    var valueBytes = IsamByteConverter.ToBytes(currentKeyFieldDef, valueObject);
                    int writeIndex = currentKeyFieldDef.RawDataPosition + this._tableDefinition.RawPrimaryKeySize;
                    System.Buffer.BlockCopy(valueBytes, 0, _cobolFileAccessParam.DK_Rest, writeIndex, valueBytes.Length);
                }
                else if (allKeysRequired)
                {
                    throw new ArgumentException(string.Format("Kein Wert für Schlüssel '{0}' übergeben", currentKeyFieldDef.Name));
                }
            }
        }

        /// <summary>
        /// Maps a sort mode to the field list that forms its key; a mode outside the three listed
        /// throws NotImplementedException.
        /// </summary>
        private IEnumerable<IsamFieldDefinition> GetKeyFieldDefs(SortingModes sortingMode)
        {
            switch (sortingMode)
            {
                case SortingModes.Default:
                {
                    return _tableDefinition.PrimaryKeyFieldDefs;
                }
                case SortingModes.Alternative1:
                {
                    return _tableDefinition.ASort1FieldDefs;
                }
                case SortingModes.Alternative2:
                {
                    return _tableDefinition.ASort2FieldDefs;
                }
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Translates a direction into a Previous or Next read, so every scroll also updates
        /// _recordPosition and returns a fresh copy of the record.
        /// </summary>
        private MistCodes TryScroll(ScrollDirections direction, out byte[] bytes)
        {
            switch (direction)
            {
                case ScrollDirections.Previous:
                {
                    return TryPerformReadFileOperation(FileOperations.Previous, out bytes);
                }
                case ScrollDirections.Next:
                {
                    return TryPerformReadFileOperation(FileOperations.Next, out bytes);
                }
            }
            throw new NotImplementedException(direction.ToString());
        }

        /// <summary>
        /// Collects every record in default order until the first non-Ok read; an empty file or a
        /// failed first read gives an empty list rather than null.
        /// </summary>
        public IEnumerable<byte[]> ReadAll()
        {
            CheckIfCanPerformFileAccess();
            byte[] bytes;
            var result = new List<byte[]>();
            if (TryReadFirst(out bytes))
            {
                do
                {
                    // die C++alike Array.clone-Entsprechung in C#: http://stackoverflow.com/a/1538468
                    result.Add((byte[]) bytes.Clone());
                } while (TryPerformReadFileOperation(FileOperations.Next, out bytes) == MistCodes.Ok);
            }
            return result;
        }

        /// <summary>
        /// Sends the full record bytes with the Write operation; the key fields inside those bytes
        /// identify the record on the native side.
        /// </summary>
        public MistCodes Update(IDictionary<string, Object> keys, byte[] bytes)
        {
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }

            // Clearing first leaves zeros after the copied bytes when the record is shorter than
            // DK_Rest; a longer one makes BlockCopy throw.
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            System.Buffer.BlockCopy(bytes, 0, _cobolFileAccessParam.DK_Rest, 0, bytes.Length);
            return DoIsamAccess(FileOperations.Write);
        }

        /// <summary>
        /// Versucht die Zeile zu löschen.
        /// </summary>
        public MistCodes Delete(IDictionary<string, Object> keys)
        {
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            byte[] bytes = null;
            // All primary keys are required by TryRead, so a missing key throws instead of
            // returning this status.
            if (TryRead(keys, out bytes) != MistCodes.Ok)
            {
                return MistCodes.UnsuccessfulReadBeforeRewriteOrDelete;
            }
            return DoIsamAccess(FileOperations.Delete);
        }

        /// <summary>
        /// Refuses to insert when a direct read by the given keys succeeds; otherwise replaces
        /// DK_Rest with the new record bytes and sends WriteNew.
        /// </summary>
        public MistCodes Create(IDictionary<string, Object> keys, byte[] bytes)
        {
            if (keys == null)
            {
                throw new ArgumentNullException("keys");
            }
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }
            byte[] tempByteArray = null;
            if (TryRead(keys, out tempByteArray) == MistCodes.Ok)
            {
                return MistCodes.DuplicateKeyByWriteRecord;
            }
            // The failed read may have left data in DK_Rest, so the buffer is cleared before the
            // new record goes in.
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            System.Buffer.BlockCopy(bytes, 0, _cobolFileAccessParam.DK_Rest, 0, bytes.Length);
            return DoIsamAccess(FileOperations.WriteNew);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Disposal is tested before the open state, so a disposed wrapper reports
        /// ObjectDisposedException even when it was never opened.
        /// </summary>
        private void CheckIfCanPerformFileAccess()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(OBJECT_DISPOSED_STRING);
            }
            if (!IsOpen)
            {
                throw new InvalidOperationException("Es ist keine Datei geöffnet");
            }
        }

        /// <summary>
        /// Clears DK_Rest, then writes each supplied primary key at its RawDataPosition; with
        /// allKeysRequired false, absent keys stay zero, which positions on the lowest value for
        /// that field.
        /// </summary>
        private void SetPrimaryKeys(IDictionary<string, Object> values, bool allKeysRequired)
        {
            System.Array.Clear(_cobolFileAccessParam.DK_Rest, 0, _cobolFileAccessParam.DK_Rest.Length);
            foreach (var currentKeyFieldDef in _tableDefinition.PrimaryKeyFieldDefs)
            {
                object valueObject;
                if (values.TryGetValue(currentKeyFieldDef.Name, out valueObject))
                {
                    var valueBytes = IsamByteConverter.ToBytes(currentKeyFieldDef, valueObject);
                    System.Buffer.BlockCopy(valueBytes, 0, _cobolFileAccessParam.DK_Rest, currentKeyFieldDef.RawDataPosition, valueBytes.Length);
                }
                else if (allKeysRequired)
                {
                    throw new ArgumentException(string.Format("Kein Wert für Schlüssel '{0}' übergeben", currentKeyFieldDef.Name));
                }
            }
        }

        /// <summary>
        /// Positions the cursor on the index for sortMode by the given keys and returns the status;
        /// the record read is discarded, and with positioningOnEnd the "E" flag is set only for
        /// this one call.
        /// </summary>
        public MistCodes TryPositioning(IDictionary<string, Object> keys, bool positioningOnEnd, SortingModes sortMode)
        {
            CheckIfCanPerformFileAccess();
            if (positioningOnEnd)
            {
                CobolConvert.ConvertToPicX("E", _cobolFileAccessParam.DK_Open);
            }

            FileOperations fileOperation = SortingModeConverter.ConvertToFileOperation(sortMode);

            if (sortMode == SortingModes.Default)
            {
                // Alternative modes place the keys after the primary key area; the default mode
                // writes them at their own positions.
                SetPrimaryKeys(keys, false);
            } else
            {
                SetAlternativeKeys(keys, false, sortMode);
            }

            byte[] tempByteArray = null;
            MistCodes statusCode = TryPerformReadFileOperation(fileOperation, out tempByteArray);
            if (positioningOnEnd)
            {
                CobolConvert.ConvertToPicX(string.Empty, _cobolFileAccessParam.DK_Open);
            }
            return statusCode;
        }

        /// <summary>
        /// Continues from the current cursor, so it relies on an earlier positioning or read call
        /// having placed it.
        /// </summary>
        public MistCodes TryReadSequential(out byte[] bytes, bool backwards)
        {
            CheckIfCanPerformFileAccess();
            return TryScroll((backwards ? ScrollDirections.Previous : ScrollDirections.Next), out bytes);
        }
        #endregion

        enum ScrollDirections
        {
            Previous,
            Next
        }

        /// <summary>
        /// Must match the DllImport signature above, since the delegate may wrap either the
        /// imported method or a raw function pointer from the loaded module.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate void TFuncDaltetec760Cw(ref CobolFileAccessParam param, ref CobolFileAccessRightsParam rechteParam);
    }
}
