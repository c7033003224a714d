/*
 * Declares a COM-visible collection contract reached through IUnknown. Elements cross the boundary
 * as IUnknown pointers, indices and the count as 32-bit integers, and GetAllElements returns a
 * managed object array.
 */
using System.Runtime.InteropServices;


namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
    [ComVisible(true)]
    [Guid("6D2F7481-24DC-4CD5-BD8A-8DCFDDFE5A5E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataContainer
    {
        int Add([MarshalAs(UnmanagedType.IUnknown)] object value);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetAtIndex([MarshalAs(UnmanagedType.I4)] int index);
        void Remove([MarshalAs(UnmanagedType.IUnknown)] object value);
        void RemoveAt([MarshalAs(UnmanagedType.I4)] int index);
        void Clear();
        /// <summary>
        /// UnmanagedType.Struct on an object return marshals the result to COM callers as a
        /// VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllElementsAsObject();
        int Count
        {
            [return: MarshalAs(UnmanagedType.I4)]
            get;
        }

        /// <summary>
        /// Returns an Array of all contained elements
        /// </summary>
        /// <returns>Array of Elements</returns>
        object[] GetAllElements();
    }
}
