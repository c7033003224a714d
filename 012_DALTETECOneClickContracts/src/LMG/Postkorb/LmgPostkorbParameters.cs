/*
 * Declares flat records with 1-byte packing that carry job, import, upload and print-service data
 * across a marshaling boundary. Every string is a BSTR, so no CharSet is needed. Dates appear
 * either as Int64 or as double, and these two 8-byte forms are not interchangeable.
 */
using System;
using System.Runtime.InteropServices;

namespace DALTETEC.OneClick.Contracts.LMG.Postkorb;

/// <summary>
/// On 64-bit this struct marshals to 104 bytes, with 8-byte pointers and no padding; on 32-bit it
/// marshals to 88. For example, CreationDate sits at offset 56 on 64-bit versus 40 on 32-bit.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct LeistungsstatistikDruckserviceParam
{
    [MarshalAs(UnmanagedType.I4)]
    public Int32 CompanyNo;
    [MarshalAs(UnmanagedType.BStr)]
    public string JobId;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 ReceiverNr;
    [MarshalAs(UnmanagedType.BStr)]
    public string NetworkMemberId;
    [MarshalAs(UnmanagedType.BStr)]
    public string OrganziationId;
    [MarshalAs(UnmanagedType.I4)]
    public int PagesCount;
    [MarshalAs(UnmanagedType.I4)]
    public int TransmittedPagesCount;
    [MarshalAs(UnmanagedType.I4)]
    public int PagesBW;
    [MarshalAs(UnmanagedType.I4)]
    public int PagesColored;
    [MarshalAs(UnmanagedType.BStr)]
    public string EnvelopStyle;
    [MarshalAs(UnmanagedType.I8)]
    public Int64 CreationDate;
    [MarshalAs(UnmanagedType.I8)]
    public Int64 ReceivingDate;
    [MarshalAs(UnmanagedType.I8)]
    public Int64 ProcessedDate;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 LetterType;
    /// <summary>
    /// These fields are 32-bit integers rather than bool, so each takes exactly 4 bytes in the
    /// native layout.
    /// </summary>
    [MarshalAs(UnmanagedType.I4)]
    public Int32 Colored;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 Duplex;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 Delayed;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 CreationSoftware;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 ForeignCountry;
}

/// <summary>
/// Pack=1 matters here: on 64-bit, OrganizationId starts at 12 and CreationDate at 20, where
/// natural alignment would give 16 and 24; the total is 52 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PersonalUndZeitImportParam
{
    [MarshalAs(UnmanagedType.BStr)]
    public string MonatsabschlussId;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 AbschlussMonat;
    [MarshalAs(UnmanagedType.BStr)]
    public string OrganizationId;
    /// <summary>
    /// This date is a double, unlike the Int64 dates in LeistungsstatistikDruckserviceParam.
    /// </summary>
    [MarshalAs(UnmanagedType.R8)]
    public double CreationDate;
    [MarshalAs(UnmanagedType.BStr)]
    public string MessageId;
    [MarshalAs(UnmanagedType.BStr)]
    public string NetworkmemberId;
    [MarshalAs(UnmanagedType.BStr)]
    public string InfoText;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PersonalUndZeitSofortmeldungParam
{
    [MarshalAs(UnmanagedType.BStr)]
    public string SofortmeldungId;
    [MarshalAs(UnmanagedType.BStr)]
    public string OrganizationId;
    [MarshalAs(UnmanagedType.R8)]
    public double CreationDate;
    [MarshalAs(UnmanagedType.BStr)]
    public string MessageId;
    [MarshalAs(UnmanagedType.BStr)]
    public string NetworkmemberId;
    [MarshalAs(UnmanagedType.BStr)]
    public string InfoText;
}

/// <summary>
/// On 64-bit: MessageId 0–7, CompanyNo 8–11, OrganizationId 12–19, then the two doubles at 20 and
/// 28, for 36 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PersonalUndZeitUploadParam
{
    [MarshalAs(UnmanagedType.BStr)]
    public string MessageId;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 CompanyNo;
    [MarshalAs(UnmanagedType.BStr)]
    public string OrganizationId;
    [MarshalAs(UnmanagedType.R8)]
    public double CreationDate;
    [MarshalAs(UnmanagedType.R8)]
    public double UploadDate;
}

/// <summary>
/// Status is a plain Int32 with no enum attached, so any value passes through unchanged.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PrintservicePostkorbParam
{
    [MarshalAs(UnmanagedType.BStr)]
    public string JobId;
    [MarshalAs(UnmanagedType.BStr)]
    public string MessageId;
    [MarshalAs(UnmanagedType.BStr)]
    public string ReceiverId;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 CompanyNo;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 DataNo;
    [MarshalAs(UnmanagedType.R8)]
    public double Sent;
    [MarshalAs(UnmanagedType.R8)]
    public double Received;
    [MarshalAs(UnmanagedType.R8)]
    public double SentPrintservice;
    [MarshalAs(UnmanagedType.R8)]
    public double Processed;
    [MarshalAs(UnmanagedType.I4)]
    public Int32 Status;
    [MarshalAs(UnmanagedType.BStr)]
    public string Infotext;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PuZMeldeInfoParam
{
    [MarshalAs(UnmanagedType.BStr)]
    public string SofortmeldeId;
    [MarshalAs(UnmanagedType.BStr)]
    public string EVSAName;
}
