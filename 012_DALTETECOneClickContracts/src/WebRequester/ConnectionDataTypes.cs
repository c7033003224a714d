/*
 * Kinds of connection data; the default value zero is WinDataConnection, not Undefined.
 */
namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public enum ConnectionDataTypes
    {
        WinDataConnection,
        WinDataConnectionNew,
        OneClick,
        Stotax,
        Undefined,
    }
}
