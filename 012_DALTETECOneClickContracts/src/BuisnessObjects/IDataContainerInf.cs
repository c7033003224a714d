/*
 * Extends the shared container contract for elements held as COM interface pointers: each object
 * passing through Add, GetAtIndex or Remove marshals as IUnknown, and indexes and Add's result as
 * 32-bit integers.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
    [ComVisible(true)]
    [Guid("6D2F7481-24DC-4CD5-BD8A-8DCFDDFE5A5E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataContainerInf : IDataContainerBase
    {
        [return: MarshalAs(UnmanagedType.I4)]
        int Add([MarshalAs(UnmanagedType.IUnknown)] object value);

        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetAtIndex([MarshalAs(UnmanagedType.I4)] int index);

        void Remove([MarshalAs(UnmanagedType.IUnknown)] object value);
    }
}
