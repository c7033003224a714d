/*
 * Enumerates share kinds as int flags; Special occupies only the sign bit.
 */
using System;

namespace DALTETEC.OneClick.Contracts.UncPathResolve
{
    [Flags]
    public enum ShareType : int
    {
        Disk = 0x0,
        Printer = 0x1,
        Device = 0x2,
        IPC = 0x3,
        Special = int.MinValue
    }
}
