using System;
using System.Collections.Generic;

public class KcDownloadInfo
{
    /// <summary>
    /// Date starts as DateTime.MinValue as an "unset" marker, and the list starts empty so callers
    /// can add users without a null check.
    /// </summary>
    public KcDownloadInfo()
    {
        this.DownloadedUser = new List<string>();
        this.Date = DateTime.MinValue;
    }
    public DateTime Date { get; set; }
    public string Description { get; set; }
    public Guid Guid { get; set; }
    public List<string> DownloadedUser { get; set; }
}
