/*
 * Plain settable holder for SQL server, database, user name and password; nothing validates them.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public class SqlConnectionData
    {
        public string Server { get; set; }
        public string DataBase { get; set; }
        public string UserName { get; set; }
        public string Passwort { get; set; }
    }
}
