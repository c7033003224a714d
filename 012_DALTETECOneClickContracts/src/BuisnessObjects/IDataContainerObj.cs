/*
 * Mirrors the interface-pointer container but carries elements as VARIANT values, since object
 * parameters and results marked Struct marshal as VARIANT; indexes and Add's result stay 32-bit
 * integers.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects;

[ComVisible(true)]
[Guid("77148528-0C95-4679-A5F4-0BCBD043C06C")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDataContainerObj : IDataContainerBase
{
    [return: MarshalAs(UnmanagedType.I4)]
    int Add([MarshalAs(UnmanagedType.Struct)] object value);

    [return: MarshalAs(UnmanagedType.Struct)]
    object GetAtIndex([MarshalAs(UnmanagedType.I4)] int index);

    void Remove([MarshalAs(UnmanagedType.Struct)] object value);
}
