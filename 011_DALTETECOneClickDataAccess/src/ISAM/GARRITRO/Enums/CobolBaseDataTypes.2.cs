namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Storage format of a field in the record layout. The numbers are explicit; keep them fixed
    /// when adding members.
    /// </summary>
    public enum CobolBaseDataTypes
    {
        // alphanumeric
        PicX = 0,

        // numeric - Display
        Pic9 = 1,

        // numeric - packed decimal
        Pic9Comp3 = 2,

        // numeric - binary
        Binary = 3,

        // numeric - color
        Color = 4,

        // numeric - binary, 4-bytig, nur Input-Felder im EA-Framework!
        Pointer = 5,

        Guid = 6
    }
}
