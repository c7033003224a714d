/// <summary>
/// Statuswert für die Auswertungsversendung 
/// </summary>
public class LohnPortalDataState
{
    public LohnPortalDataState()
    {
        // Starts empty rather than null, so readers of LohnUser need no null check.
        this.LohnUser = string.Empty;
    }

    public string LohnUser { get; set; }

    /// <summary>
    /// Id der Nachricht für die Initiierung des Vorgangs
    /// </summary>
    public string MsgId { get; set; }
}
