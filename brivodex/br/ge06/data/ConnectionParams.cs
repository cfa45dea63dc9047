/*
 * Plain connection settings: a shared description plus one subclass each for SQL Server and
 * Ingres, holding host, credentials and database as public fields.
 */
namespace brivodex.br.ge06.data
{
    public class ConnectionParams
    {
        public string description;

        public ConnectionParams()
        {
        }
    }

    public class SQLServerConnectionParams : ConnectionParams
    {
        public string host, user, pwd, database;
        /// <summary>
        /// isReadOnly starts true in both subclasses unless a caller sets it false.
        /// </summary>
        public bool isReadOnly = true;
        public bool useWindowsAuthentication;
    }

    public class IngresConnectionParams : ConnectionParams
    {
        public string host_and_port, user, pwd, nodename, database;
        public bool isReadOnly = true;
        public bool forceNullStringToSpace;
    }
}
