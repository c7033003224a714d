/*
 * Five implicit states, from Sent = 0 to ReceivedPrintServiceUnknown = 4.
 */
namespace DALTETEC.OneClick.Contracts.LMG.Printservice;

public enum PrintserviceResultStatus
{
    Sent,
    Received,
    SentPrintService,
    ReceivedPrintService,
    ReceivedPrintServiceUnknown
}
