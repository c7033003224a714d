/*
 * Static interop helpers. UnMarshal obtains and then releases an IUnknown pointer for a non-null
 * object. GCExecute forces a full collection and waits for pending finalizers, but only when force
 * is true. LogDestroy is called from finalizers such as DataContainer's.
 */
using System;
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.Tor
{
    public static  class DisposeHelper
    {
        /// <summary>
        /// Releases the IUnknown reference that GetIUnknownForObject added, leaving references
        /// held by others intact.
        /// </summary>
        static public void UnMarshal(object obj)
        {
            if (obj != null)
            {
                IntPtr punk = Marshal.GetIUnknownForObject(obj);
                Marshal.Release(punk);
            }
        }

        static public void GCExecute(bool force)
        {
            if (force)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        static public void LogDestroy(object o, string m = null)
        {
            if (o != null)
            {
                var s = o.ToString()+"->Destroy";
                if(m!=null)
                {
                    s+=": "+m;
                }
            }
        }
    }
}
