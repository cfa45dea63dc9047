/*
 * Writes coverage results into a database table that is dropped and recreated on each run. Txt2db
 * first calls PrepareDatabase. It then selects from the empty table to get its schema and key,
 * lets a subclass add rows through GetAreasAndCopyToDataTable, and saves those rows with a command
 * builder. isMSDE picks the provider: SqlClient when set, and OLE DB over an Access file
 * otherwise. A subclass must set LAYER and PK, and may replace the static query parts, before
 * either public method runs; LAYER index 1 is used for UHF and index 0 for VHF.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06 {
    public abstract class ResultFileReader_Coverage : ResultFileReader
    {
        protected static char[] BLANK = new char[] { ' ' };
        private string connectionStringRoot = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";
        /// <summary>
        /// Built once in the constructor and used both by the table preparation calls and by the
        /// connection Txt2db opens.
        /// </summary>
        protected string connectionStr;
        protected bool isMSDE;
        protected bool isUHF;
        public string[] LAYER = null;
        protected string PK;
        /// <summary>
        /// Kept for subclasses; Txt2db does not use it and opens its own connection from
        /// connectionStr.
        /// </summary>
        protected IDbConnection m_ConnectionIn;
        protected string dbName;
        //terrakey int, shp_obj image
        protected static string SHP_OBJ_CREATE_QUERY_1 = "CREATE TABLE ";
        /// <summary>
        /// The query parts are joined around a table name. They are static, so a subclass that
        /// assigns them changes the text every later query is built from.
        /// </summary>
        protected static string SHP_OBJ_CREATE_QUERY_2 = " (terrakey int, shp_obj image) ";
        protected static string SHP_OBJ_SELECT_QUERY_1 = "SELECT terrakey, shp_obj FROM  ";
        
        public ResultFileReader_Coverage(string _dbName, bool _isMSDE, bool _isUHF, IDbConnection _ConnectionIn)
        {
            this.dbName = _dbName;
            this.isMSDE = _isMSDE;
            this.isUHF = _isUHF;
            this.m_ConnectionIn = _ConnectionIn;
            if (isMSDE)
            {
                // SQL Server connections go to the fixed rrc06display2 database, and dbName is
                // used as the server name; the login comes from the program's settings. Otherwise
                // dbName is the path of the Access file.
                this.connectionStr = "Server=" + dbName + "; Database=rrc06display2; Integrated Security=false; User ID=" + System.Configuration.ConfigurationManager.AppSettings["rrc06display2.User"] + "; Pwd=" + System.Configuration.ConfigurationManager.AppSettings["rrc06display2.Password"];
            }
            else
            {
                this.connectionStr = this.connectionStringRoot + dbName;
            }
        }

        /// <summary>
        /// Replaces the whole table with rows built from sourceFiles. For example, with isUHF true
        /// every statement targets LAYER[1]. The connection is opened before Fill so it stays open
        /// through Update, and the finally block closes it even when reading or saving throws.
        /// </summary>
        public void Txt2db(string[] sourceFiles) {
            PrepareDatabase();
            IDbConnection Connection = null;
            try {
                
                if(!isMSDE)
                    Connection = new OleDbConnection(connectionStr);
                else
                    Connection = new SqlConnection(connectionStr);
                DataSet DataSet = new DataSet();
                DbDataAdapter DataAdapter;
                if (!isMSDE)
                    DataAdapter = new OleDbDataAdapter();
                else
                    DataAdapter = new SqlDataAdapter();
                // AddWithKey copies the key created by PrepareDatabase into the DataTable, which
                // the command builder needs to match rows by key.
                DataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey; // Add primary key to DataTable
                String selectQuery = SHP_OBJ_SELECT_QUERY_1 + LAYER[isUHF ? 1 : 0];

                if (isMSDE)
                    ((SqlDataAdapter)DataAdapter).SelectCommand = new SqlCommand(selectQuery, (SqlConnection)Connection);
                else
                    ((OleDbDataAdapter)DataAdapter).SelectCommand = new OleDbCommand(selectQuery, (OleDbConnection)Connection);

                if (Connection.State != System.Data.ConnectionState.Open) Connection.Open();
                //Read the DataTable from Database.
                DataAdapter.Fill(DataSet, LAYER[isUHF ? 1 : 0]);
                // The table is empty after PrepareDatabase, so this DataTable carries only columns
                // and key; each row the subclass adds is in Added state and becomes an INSERT on
                // Update.
                DataTable dt = DataSet.Tables[0];
                GetAreasAndCopyToDataTable(sourceFiles, dt);
                // The builder needs no variable: creating it attaches it to the adapter, which
                // then derives its insert command from the select statement.
                if (isMSDE)
                    new SqlCommandBuilder((SqlDataAdapter)DataAdapter);
                else
                    new OleDbCommandBuilder((OleDbDataAdapter)DataAdapter);
                DataAdapter.Update(DataSet, LAYER[isUHF ? 1 : 0]);
            }
            finally {
                if (Connection != null) {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// Drops the layer table, creates it from the static column list, then adds a primary key
        /// on PK. The order matters because the ALTER needs the table to exist, and rows from any
        /// earlier run are lost.
        /// </summary>
        public void PrepareDatabase()
        {
            DBUtil.deleteTable(LAYER[isUHF ? 1 : 0], connectionStr, isMSDE);
            String createTableQuery = SHP_OBJ_CREATE_QUERY_1 + LAYER[isUHF ? 1 : 0] + SHP_OBJ_CREATE_QUERY_2;
            DBUtil.createTable(createTableQuery, connectionStr, isMSDE);
            createTableQuery = ("ALTER TABLE " + LAYER[isUHF ? 1 : 0] + " ADD CONSTRAINT PrimaryKey PRIMARY KEY(" + PK + ")");
            DBUtil.createTable(createTableQuery, connectionStr, isMSDE);
        }

        /// <summary>
        /// Implementations add new rows to dt whose columns match SHP_OBJ_CREATE_QUERY_2; calling
        /// AcceptChanges on them would leave Update nothing to insert.
        /// </summary>
        protected abstract void GetAreasAndCopyToDataTable(string[] sourceFiles, DataTable dt);
    }
}
