/*
 * Declares the COM contract both container interfaces share: remove by index, clear, count and
 * bulk reads, in an IUnknown-only vtable whose member order fixes each native caller's slot.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
    [ComVisible(true)]
    [Guid("76A90807-B48B-45DD-8B10-1EAE21E638AB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataContainerBase
    {
        void RemoveAt([MarshalAs(UnmanagedType.I4)] int index);
        void Clear();
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAllElementsAsObject();
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }
        object[] GetAllElements();
    }
}
