/*
 * COM-visible collection interfaces: a shared base for removal, clearing, counting and bulk reads,
 * plus two variants. In one variant elements cross the boundary as interface pointers, in the
 * other as VARIANTs. The interfaces are IUnknown-only, so native callers bind by vtable slot, and
 * the member order and Guids must stay fixed.
 */
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects
{
	[Guid("76A90807-B48B-45DD-8B10-1EAE21E638AB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IDataContainerBase
	{
		void RemoveAt([MarshalAs(UnmanagedType.I4)] int index);
		void Clear();
		/// <summary>
		/// UnmanagedType.Struct on an object parameter or return value marshals it as a VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAllElementsAsObject();

		int Count { [return: MarshalAs(UnmanagedType.I4)] get; }
    
		object[] GetAllElements();
	}

	[Guid("6D2F7481-24DC-4CD5-BD8A-8DCFDDFE5A5E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IDataContainerInf : IDataContainerBase
	{
		/// <summary>
		/// Elements travel as IUnknown pointers, so only COM-callable objects fit here; the Obj
		/// variant below takes VARIANTs instead.
		/// </summary>
		int Add([MarshalAs(UnmanagedType.IUnknown)] object value);
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetAtIndex([MarshalAs(UnmanagedType.I4)] int index);
		void Remove([MarshalAs(UnmanagedType.IUnknown)] object value);
	}

	[Guid("77148528-0C95-4679-A5F4-0BCBD043C06C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	public interface IDataContainerObj : IDataContainerBase
	{
		int Add([MarshalAs(UnmanagedType.Struct)] object value);
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAtIndex([MarshalAs(UnmanagedType.I4)] int index);
		void Remove([MarshalAs(UnmanagedType.Struct)] object value);
	}
}
