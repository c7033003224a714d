/*
 * Defines packed records and interfaces for a clearing-center client. The two SV send methods
 * receive an IClearingCenterProtocol, whose write methods take these records by value, and most
 * client methods return a ClearingCenterErrorCode; AENr and AEType are separate numeric code sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DALTETEC.OneClick.ClearingCenter.Domain;

namespace DALTETEC.OneClick.Contracts.ClearingCenter;

#region structs
/// <summary>
/// Pack=1 lays the fields back to back, and each BStr is a pointer-sized BSTR handle. On 64-bit,
/// Pid takes bytes 0–3, MessageID 4–11, MeldungID 12–19 and Bereitgestellt 20–27. CharSet.Unicode
/// changes nothing here, since every string already has an explicit BStr.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
public struct DorrinexProtBaseDataset
{
    [MarshalAs(UnmanagedType.I4)]
    public int Pid;
    [MarshalAs(UnmanagedType.BStr)]
    public string MessageID;
    [MarshalAs(UnmanagedType.BStr)]
    public string MeldungID;
    [MarshalAs(UnmanagedType.R8)]
    public double Bereitgestellt;
    [MarshalAs(UnmanagedType.BStr)]
    public string SendeVerfahren;
    /// <summary>
    /// KundenNr is I8 here, but ADSElsterProtokollDataset marshals its KundenNr as I4, so each
    /// native definition must use its own record's width.
    /// </summary>
    [MarshalAs(UnmanagedType.I8)]
    public long KundenNr;
    [MarshalAs(UnmanagedType.I4)]
    public int FirmenNr;
    [MarshalAs(UnmanagedType.I4)]
    public int ArbeitnehmerNr;
    [MarshalAs(UnmanagedType.R8)]
    public double ZeitraumVon;
    [MarshalAs(UnmanagedType.R8)]
    public double ZeitraumBis;
    [MarshalAs(UnmanagedType.BStr)]
    public string Sendedateinamen;
    [MarshalAs(UnmanagedType.R8)]
    public double Betrag;
    [MarshalAs(UnmanagedType.BStr)]
    public string Empfaenger;
    [MarshalAs(UnmanagedType.BStr)]
    public string Identifikation;
    [MarshalAs(UnmanagedType.I4)]
    public int Abgabegrund;
    [MarshalAs(UnmanagedType.I4)]
    public int AbsenderSystem;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
public struct ADSElsterProtokollDataset
{
    [MarshalAs(UnmanagedType.BStr)]
    public string DataId;
    [MarshalAs(UnmanagedType.BStr)]
    public string MessageId;
    [MarshalAs(UnmanagedType.I4)]
    public int Typ;
    [MarshalAs(UnmanagedType.I4)]
    public int KundenNr;
    [MarshalAs(UnmanagedType.I4)]
    public int FirmenNr;
    [MarshalAs(UnmanagedType.I4)]
    public int ArbeitnehmerNr;
    [MarshalAs(UnmanagedType.BStr)]
    public string EmpfaengerTyp;
    [MarshalAs(UnmanagedType.BStr)]
    public string Empfaenger;
    [MarshalAs(UnmanagedType.I8)]
    public long Steuernummer;
}

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
public struct ADSElsterProtokollStatusDataset
{
    [MarshalAs(UnmanagedType.BStr)]
    public string DataId;
    [MarshalAs(UnmanagedType.I4)]
    public int Status;
    [MarshalAs(UnmanagedType.R8)]
    public double Date;
    [MarshalAs(UnmanagedType.R8)]
    public double Send;
    [MarshalAs(UnmanagedType.BStr)]
    public string Transferticket;
    [MarshalAs(UnmanagedType.BStr)]
    public string Info;
}
#endregion

public interface IClearingCenterProtocol : IDisposable
{
    void WriteElsterProtocolEntry(ADSElsterProtokollDataset param);

    void WriteElsterStatusUpdate(ADSElsterProtokollStatusDataset param);

    void WriteSvProtocolEntry(DorrinexProtBaseDataset param);

    void WriteSvProtocolStatusUpdate(DorrinexProtStatusDataset param);
}

public interface IDorrinexClearingCenter
{
    /// <summary>
    /// An implementation must assign sentCompanies on every return path, as C# requires for out
    /// parameters.
    /// </summary>
    ClearingCenterErrorCode SendSvFiles(string filepath, long customerNo, string customerName, bool isDaltetec, bool sendAsTest, string senderName, IClearingCenterProtocol protocol, out List<int> sentCompanies);

    /// <summary>
    /// Takes FileInfo objects instead of a path and adds unsupportedVersion, another out value that
    /// must be set on every return.
    /// </summary>
    ClearingCenterErrorCode SendSvFilesEUBP(IEnumerable<FileInfo> fileInfos, long customerNo, string customerName, bool isDaltetec, bool sendAsTest, string senderName, IClearingCenterProtocol protocol, out List<int> sentCompanies, out bool unsupportedVersion);

    ClearingCenterErrorCode ProcessSingleData(string method, string data, long customerNo, Guid messageId, Guid dataId, long companyNo, long employeeNo);

    int CreateAsciiExtensionFile(string asciiDateiName, string tempPath);

    int GetInvoiceDetailMessages();

    ClearingCenterErrorCode SendElsterFile(string xmlFileData, long customerNo, string customerName, string senderName, List<Guid> resultGuids);

    /// <summary>
    /// The three IntPtr values carry no type, so caller and implementation must agree on what they
    /// point to; resultCode is passed by ref, so its incoming value reaches the implementation.
    /// </summary>
    ClearingCenterErrorCode ProcessSteuerResults(uint Subject, IntPtr CallAdsUpdateLohnsteueranmeldungStatus, IntPtr CallAdsUpdateLohnsteuerbescheinigungStatus, IntPtr CallAdsUpdateElstamStatus, ref int resultCode);

    List<SVRecord> GetProcessedSvResults();

    ClearingCenterErrorCode ProcessSvResults();
}

/// <summary>
/// Values after Ok = 0 are implicit: DatenVerz is 1 and WrapperNotInitialized is 18, so inserting a
/// member shifts all later values.
/// </summary>
public enum AENr
{
    Ok = 0,
    DatenVerz,
    ZusatzinfodateienVerz,
    LohnVerz,
    WebException,
    Exception,
    Parameter,
    Speichern,
    XmlDatei,
    AsciDatei,
    CreateMsg,
    GetMsgContent,
    KeineZusatzInfoDat,
    DeleteMsg,
    SetMessageState,
    NichtAlleDateien,
    InfoDateiVerz,
    WrapperException,
    WrapperNotInitialized
}

public enum AEType
{
    Ok = 0,
    Error
}

/// <summary>
/// No member has value 0, so default(AbsenderSystem) has no name.
/// </summary>
public enum AbsenderSystem
{
    DALTETECLohn = 1,
    PUZ = 2
}
