/*
 * Keeps two per-user lists of database connection parameters, one for SQL Server and one for
 * Ingres, each stored as a single serialized string under its own file-name key through
 * PreferencesUtil. Each Get method reads its string. When the read returns null, it builds three
 * default entries, serializes them and writes them back before continuing, so the defaults are
 * created once and later reads find the stored copy. Each Set method serializes the given list and
 * replaces the stored string wholesale.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils
{
    public class ServerPreferences
    {
        /// <summary>
        /// These are the storage keys for the two lists; Get and Set for one server type share a
        /// key, so whatever Set writes is what the next Get reads.
        /// </summary>
        static String SERVERS_SQL = "ServerPreferences_SERVERS_SQL.bin";
        static String SERVERS_Ingres = "ServerPreferences_SERVERS_Ingres.bin";

        public static List<brivodex.br.ge06.data.SQLServerConnectionParams> GetConnectionParamsForSQLServer()
        {
            String serverlist = PreferencesUtil.ReadProtectedStringForUser(SERVERS_SQL);

            // Defaults are built only when the read returns null; a stored list, including one
            // saved through SetConnectionParamsForSQLServer, is returned in their place.
            if (serverlist == null)
            {
                // default content here
                List<brivodex.br.ge06.data.SQLServerConnectionParams> l = new List<brivodex.br.ge06.data.SQLServerConnectionParams>();

                brivodex.br.ge06.data.SQLServerConnectionParams param;
                {
                    // Each block assigns a new object to param before filling it; setting fields
                    // on the old object instead would leave the list holding the same reference
                    // three times, all showing the last block's values.
                    param = new brivodex.br.ge06.data.SQLServerConnectionParams();

                    param.database = "BR_GE06";
                    param.description = "GE06 DEVL readonly";
                    param.host = "sqldev.example";
                    param.pwd = "<PASSWORD>";
                    param.user = "readonlyuser";
                    param.useWindowsAuthentication = false;

                    l.Add(param);
                }
                {
                    param = new brivodex.br.ge06.data.SQLServerConnectionParams();

                    param.database = "BR_GE06_Beta";
                    param.description = "GE06 BETA readonly";
                    param.host = "sqldev.example";
                    param.pwd = "<PASSWORD>";
                    param.user = "readonlyuser";
                    param.useWindowsAuthentication = false;

                    l.Add(param);
                }
                {
                    param = new brivodex.br.ge06.data.SQLServerConnectionParams();

                    param.database = "BR_GE06";
                    param.description = "GE06 PROD readonly";
                    param.host = "sqlprod.example";
                    param.pwd = "<PASSWORD>";
                    param.user = "readonlyuser";
                    param.useWindowsAuthentication = false;

                    l.Add(param);
                }

                // The defaults are written back here so the next call reads them instead of
                // rebuilding them.
                serverlist = brivodex.br.ge06.Serializer.Serialize(l);

                PreferencesUtil.WriteProtectedStringForUser(SERVERS_SQL, serverlist);
            }

            // Both paths end by deserializing serverlist, so even on the default path the caller
            // receives a list rebuilt from the string rather than the local list l.
            List<brivodex.br.ge06.data.SQLServerConnectionParams> ret = brivodex.br.ge06.Serializer.Deserialize<List<brivodex.br.ge06.data.SQLServerConnectionParams>>(serverlist);

            return ret;
        }

        /// <summary>
        /// Replaces the whole stored SQL Server list with data, so entries not in data are gone
        /// from storage afterwards.
        /// </summary>
        public static void SetConnectionParamsForSQLServer(List<brivodex.br.ge06.data.SQLServerConnectionParams> data)
        {
            String serverlist = brivodex.br.ge06.Serializer.Serialize(data);

            PreferencesUtil.WriteProtectedStringForUser(SERVERS_SQL, serverlist);
        }


        public static List<brivodex.br.ge06.data.IngresConnectionParams> GetConnectionParamsForIngres()
        {
            String serverlist = PreferencesUtil.ReadProtectedStringForUser(SERVERS_Ingres);

            // This follows the same flow as the SQL Server case, with Ingres entries identified by
            // host_and_port and nodename instead of host and authentication mode.
            if (serverlist == null)
            {
                // default content here
                List<brivodex.br.ge06.data.IngresConnectionParams> l = new List<brivodex.br.ge06.data.IngresConnectionParams>();

                brivodex.br.ge06.data.IngresConnectionParams param;
                {
                    param = new brivodex.br.ge06.data.IngresConnectionParams();

                    param.database = "trsdb";
                    param.description = "TAS DEVL readonly";
                    param.host_and_port = "ingreshost.example:W67";
                    param.nodename = "brdevl";
                    param.pwd = "<PASSWORD>";
                    param.user = "ingresreader";

                    l.Add(param);
                }
                {
                    param = new brivodex.br.ge06.data.IngresConnectionParams();

                    param.database = "trsdb";
                    param.description = "TAS BETA readonly";
                    param.host_and_port = "ingreshost.example:W67";
                    param.nodename = "brbeta";
                    param.pwd = "<PASSWORD>";
                    param.user = "ingresreader";

                    l.Add(param);
                }
                {
                    param = new brivodex.br.ge06.data.IngresConnectionParams();

                    param.database = "trsdb";
                    param.description = "TAS PROD readonly";
                    param.host_and_port = "ingreshost.example:W67";
                    param.nodename = "brprod";
                    param.pwd = "<PASSWORD>";
                    param.user = "ingresreader";

                    l.Add(param);
                }

                serverlist = brivodex.br.ge06.Serializer.Serialize(l);

                PreferencesUtil.WriteProtectedStringForUser(SERVERS_Ingres, serverlist);
            }

            List<brivodex.br.ge06.data.IngresConnectionParams> ret = brivodex.br.ge06.Serializer.Deserialize<List<brivodex.br.ge06.data.IngresConnectionParams>>(serverlist);

            return ret;
        }

        /// <summary>
        /// Overwrites the stored Ingres list, which GetConnectionParamsForIngres then returns
        /// instead of its defaults.
        /// </summary>
        public static void SetConnectionParamsForIngres(List<brivodex.br.ge06.data.IngresConnectionParams> data)
        {
            String serverlist = brivodex.br.ge06.Serializer.Serialize(data);

            PreferencesUtil.WriteProtectedStringForUser(SERVERS_Ingres, serverlist);
        }  
    }
}
