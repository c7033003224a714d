/*
 * Holds one status entry with a sequential, one-byte-packed Unicode layout for interop: the
 * strings marshal as BSTR, the integers as 4-byte values and the date as an 8-byte double.
 */
using System;
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.ClearingCenter;

[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
public struct DorrinexProtStatusDataset
{
    [MarshalAs(UnmanagedType.I4)]
    public int Pid;

    [MarshalAs(UnmanagedType.BStr)]
    public string MeldungID;

    [MarshalAs(UnmanagedType.I4)]
    public int Status;

    [MarshalAs(UnmanagedType.R8)]
    public double Datum;


    [MarshalAs(UnmanagedType.BStr)]
    public string Infotext;

    public DorrinexProtStatusDataset(int pid, string meldungId, int status, double date, string infoText) 
    {
       // An empty message ID throws ArgumentNullException just as a null one does; infoText may be
       // null.
       if (string.IsNullOrEmpty(meldungId))
            throw new ArgumentNullException("meldungID");
       
        Pid = pid;
        MeldungID = meldungId;
        Status = status;
        Datum = date;
        Infotext = infoText;
    }
}
