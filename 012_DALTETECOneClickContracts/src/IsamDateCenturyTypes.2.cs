/*
 * Five implicit values, from Default = 0 to Century20Xx = 4.
 */
namespace DALTETEC.OneClick.Contracts;

public enum IsamDateCenturyTypes
{
    Default,
    BirthDate,
    EntryDate,
    Century19Xx,
    Century20Xx
}
