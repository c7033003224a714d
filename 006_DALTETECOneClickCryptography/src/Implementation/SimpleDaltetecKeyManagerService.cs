namespace DALTETEC.OneClick.Cryptography.Implementation;

/// <summary>
/// Kapselt Klasse SimpleDaltetecKeyManagerService.
/// </summary>
public class SimpleDaltetecKeyManagerService : DaltetecKeyManagerServiceBase
{
}
