/*
 * Pairs a description string with a connection-parameter object of a type derived from
 * ConnectionParams, and exposes both through read-only properties over public fields. SQLListEntry
 * and IngresListEntry fix the type argument to the SQL Server and Ingres parameter classes and
 * only pass their arguments to the base constructor.
 */
using System;

namespace brivodex.br.ge06.utils
{
    /// <summary>
    /// Generic 
    /// </summary>
    public class ConnectionParamsListEntry<T> where T : brivodex.br.ge06.data.ConnectionParams
    {
        public String _Desc;
        public T _Params;

        /// <summary>
        /// Stores both arguments as given; neither is checked for null, so Desc and Params may
        /// return null.
        /// </summary>
        public ConnectionParamsListEntry(String __Desc, T __Params)
        {
            this._Desc = __Desc;
            this._Params = __Params;
        }
     
        public String Desc
        {
            get
            {
                return _Desc;
            }
        }

        public T Params
        {
            get
            {
                return _Params;
            }
        }
    }

    public class SQLListEntry : ConnectionParamsListEntry<brivodex.br.ge06.data.SQLServerConnectionParams>
    {
        public SQLListEntry(String __Desc, brivodex.br.ge06.data.SQLServerConnectionParams __Params)
            : base(__Desc, __Params)
        { }
    }

    public class IngresListEntry : ConnectionParamsListEntry<brivodex.br.ge06.data.IngresConnectionParams>
    {
        public IngresListEntry(String __Desc, brivodex.br.ge06.data.IngresConnectionParams __Params)
            : base(__Desc, __Params)
        { }
    } 


}
