namespace DALTETEC.OneClick.DataAccess.Sql
{
    /// <summary>
    /// Marker passed with the column-definition query; the query takes no values from it.
    /// </summary>
    public sealed class ColumnQueryParameter
    {
    }
}
