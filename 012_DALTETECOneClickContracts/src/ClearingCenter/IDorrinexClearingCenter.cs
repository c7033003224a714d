/*
 * Clearing-center operations that send files and process results, reporting each outcome as a
 * ClearingCenterErrorCode. The send methods take an IClearingCenterProtocol argument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DALTETEC.OneClick.ClearingCenter.Domain;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    public interface IDorrinexClearingCenter
    {
        /// <summary>
        /// sentCompanies is an out list, so an implementation must assign it on every return path,
        /// failures included.
        /// </summary>
        ClearingCenterErrorCode SendSvFiles(string filepath, long customerNo, string customerName, bool isDaltetec, bool sendAsTest, string senderName, IClearingCenterProtocol protocol, out List<int> sentCompanies);

        /// <summary>
        /// Takes file infos instead of a path, and also reports unsupportedVersion through a second
        /// out value.
        /// </summary>
        ClearingCenterErrorCode SendSvFilesEUBP(IEnumerable<FileInfo> fileInfos, long customerNo, string customerName, bool isDaltetec, bool sendAsTest, string senderName, IClearingCenterProtocol protocol, out List<int> sentCompanies, out bool unsupportedVersion);

        ClearingCenterErrorCode ProcessSingleData(string method, string data, long customerNo, Guid messageId, Guid dataId, long companyNo, long employeeNo);
        
        int CreateAsciiExtensionFile(string asciiDateiName, string tempPath);

        int GetInvoiceDetailMessages();

        ClearingCenterErrorCode SendElsterFile(string xmlFileData, long customerNo, string customerName, string senderName, List<Guid> resultGuids);

        /// <summary>
        /// The three IntPtr arguments are raw values with no marshaling. resultCode is passed by
        /// ref, so the implementation sees its incoming value.
        /// </summary>
        ClearingCenterErrorCode ProcessSteuerResults(uint Subject, IntPtr CallAdsUpdateLohnsteueranmeldungStatus, IntPtr CallAdsUpdateLohnsteuerbescheinigungStatus, IntPtr CallAdsUpdateElstamStatus, ref int resultCode);

        List<SVRecord> GetProcessedSvResults();

        ClearingCenterErrorCode ProcessSvResults();
    }
}
