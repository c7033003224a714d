/*
 * Implicit values run from Cpm1 = 0 to Cpm2ConversionApproved = 4.
 */
namespace DALTETEC.OneClick.Contracts.Cpm;

public enum CpmFullSyncStatus 
{ 
    Cpm1, 
    Cpm2LizenKauf, 
    Cpm2FullSynRequested, 
    Cpm2FullSyncCommandExecuted, 
    Cpm2ConversionApproved
}
