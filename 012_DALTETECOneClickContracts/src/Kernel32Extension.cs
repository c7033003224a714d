using System;
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Loads native libraries and resolves their exports through kernel32. Where kernel32 is absent
    /// (not Windows), no library counts as loaded and loading fails with DllNotFoundException.
    /// </summary>
    public static class Kernel32Extension
    {
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        public static IntPtr LoadUnmanagedLibrary(string dllName)
        {
            IntPtr handle;
            try
            {
                handle = LoadLibrary(dllName);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                throw new DllNotFoundException(dllName, e);
            }
            if (handle == IntPtr.Zero)
                throw new DllNotFoundException(dllName);
            return handle;
        }

        public static IntPtr GetFunctionByNameFromUnmanagedDll(IntPtr dllHandle, string functionName)
        {
            var function = GetProcAddress(dllHandle, functionName);
            if (function == IntPtr.Zero)
                throw new EntryPointNotFoundException(functionName);
            return function;
        }

        public static T GetFunctionByNameFromUnmanagedDll<T>(IntPtr dllHandle, string functionName) where T : class
        {
            return Marshal.GetDelegateForFunctionPointer(GetFunctionByNameFromUnmanagedDll(dllHandle, functionName), typeof(T)) as T;
        }

        public static void FreeUnmanagedLibrary(IntPtr dllHandle)
        {
            FreeLibrary(dllHandle);
        }

        public static IntPtr GetLoadedModuleHandle(string dllName)
        {
            try
            {
                return GetModuleHandle(dllName);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

        public static bool IsDllLoaded(string dllName) => GetLoadedModuleHandle(dllName) != IntPtr.Zero;
    }
}
