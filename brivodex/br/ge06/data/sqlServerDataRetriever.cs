/*
 * Connects to SQL Server in one of two ways: from a caller's connection string or connection, or
 * by mapping a host type to a server and database. In the host-type case it logs in as a read-only
 * or update user depending on whether a password is given. Besides the forwarded provider calls,
 * it adds stored-procedure helpers that fill a DataSet, a per-user authorization lookup, a routine
 * that claims the next job in a test scheduling queue, and a bulk copy of a fixed list of tables
 * from a database file. Each stored-procedure helper follows the base rule: enlist in the
 * provider's open transaction if there is one, otherwise open and close the connection itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using brivodex.br.ge06;

namespace brivodex.br.ge06.data
{
	public class sqlServerDataRetriever : LocalDataRetriever
	{
		/// <summary>
		/// Starts as true. Only the constructors taking a flag, and Init when given a password, can
		/// set it to false.
		/// </summary>
		private bool m_isReadOnly = true;
		/// <summary>
		/// Schema prefix for table names; unlike the base class, it can be replaced.
		/// </summary>
		private string prefix  = "dbo.";

        public override string TablePrefix
		{
			get { return prefix; }
			set { prefix = value; }
		}

        /// <summary>
        /// Timeout in seconds. The value 30 leaves the connection string without a timeout clause.
        /// </summary>
        private int timeout = 30;
        public int TimeOut
        {
            get { return timeout; }
            set { timeout = value; }
        }
        
		/// <summary>
		/// Leaves ReadOnly at its initial true.
		/// </summary>
		public sqlServerDataRetriever(string connString)
		{
			m_Connection = new SqlConnection(connString);
			gdp = new DataProviderForSQLServer((SqlConnection) m_Connection);
		}

		public override bool ReadOnly
		{
			get { return m_isReadOnly; }
		}

		/// <summary>
		/// Grants access only when the current Windows user name appears in the users table. Single
		/// quotes are doubled, so a'b is sent as 'a''b'. A null or empty result, or any exception
		/// such as a failed connection, yields false.
		/// </summary>
		public override bool IsAuthorizedUserForAssignCirc()
		{
			try
			{
				System.Data.DataTable tab = gdp.GetDataTable(
					"SELECT * FROM dbo.aux_windows_authentication_users WHERE windows_userid = '" + Environment.UserName.Replace("'", "''") + "'");
				if(tab == null || tab.Rows == null || tab.Rows.Count == 0)
					return false;
				return true;
			}
			catch
			{
				return false;
			}
		}
		public sqlServerDataRetriever(string connString, bool readOnly)
		{
			m_isReadOnly = readOnly;
			m_Connection = new SqlConnection(connString);
			gdp = new DataProviderForSQLServer((SqlConnection) m_Connection);
		}

		public sqlServerDataRetriever(SqlConnection conn, bool readOnly)
		{
			m_isReadOnly = readOnly;
			m_Connection = conn;
			gdp = new DataProviderForSQLServer(conn);
		}

		public sqlServerDataRetriever(DBHost.HostType hostType)
		{
			Init(hostType, null);
		}

		public sqlServerDataRetriever(DBHost.HostType hostType, string pwdForUpdate2)
		{
			Init(hostType, pwdForUpdate2);
		}

        /// <summary>
        /// TimeOut must be set before Init because the connection string built inside Init reads
        /// it. Reversing the order would drop the timeout clause for any value other than 30.
        /// </summary>
        public sqlServerDataRetriever(DBHost.HostType hostType, string pwdForUpdate2, int timeout)
        {
            TimeOut = timeout;
            Init(hostType, pwdForUpdate2);
        }

		/// <summary>
		/// Picks the host by type, then the database. For example, test2 gives the alternate host
		/// and BR_GE06_tests, and prilatro2 keeps the default host with BR_GE06_Beta. PROD and
		/// unlisted types use BR_GE06. A null password gives a read-only login; any other value
		/// gives a writable one.
		/// </summary>
		private void Init(DBHost.HostType hostType, string pwdForUpdate2)
		{
			string hostName = "sql-dev.example";
			if(hostType == DBHost.HostType.prilatro_tathy ||
				hostType == DBHost.HostType.prilatro3 ||
				hostType == DBHost.HostType.prilatro_sdsu ||
				hostType == DBHost.HostType.prilatro_sdsu_habsburgo ||
				hostType == DBHost.HostType.test2 ||
				hostType == DBHost.HostType.PROD)
				hostName = "sql-main.example";

			string dbName = "BR_GE06";
			if(hostType == DBHost.HostType.prilatro2)
				dbName = "BR_GE06_Beta";
                else if (hostType == DBHost.HostType.prilatro_sdsu_habsburgo)
                    dbName = "BR_BCBT_ROC";
                else if (hostType == DBHost.HostType.prilatro_sdsu)
                    dbName = "BR_GE06_Pub2";
                else if (hostType == DBHost.HostType.prilatro_tathy)
                    dbName = "BR_BCD_Pub";
                else if (hostType == DBHost.HostType.test2)
                    dbName = "BR_GE06_tests";
            
            if (pwdForUpdate2 == null)
			{
				m_isReadOnly = true;
				ConnectAsReadOnly(hostName, dbName, hostType);
			}
			else
			{
				m_isReadOnly = false;
				ConnectAsWritable(hostName, dbName, hostType, pwdForUpdate2);
			}
		}

		/// <summary>
		/// Closes any existing connection before replacing it, and rebuilds the provider on the new
		/// connection so the two stay paired. With TimeOut 60 the string ends in ;Connection
		/// Timeout=60.
		/// </summary>
		private void ConnectAsReadOnly(string hostName, string dbName, DBHost.HostType hostType)
		{
			if(m_Connection != null)
			{
				m_Connection.Close();
				m_Connection = null;
			}
			string user_idSql = "readonly_user";
			string cs = "Data Source=" + hostName + ";Initial Catalog=" + dbName + ";Persist Security Info=False;User ID=" + user_idSql + ";Password=<password>";
            string temp = "";
            if (TimeOut != 30) { temp = ";Connection Timeout=" + TimeOut; cs += temp;}

            m_Connection = new SqlConnection(cs);
			gdp = new DataProviderForSQLServer((SqlConnection) m_Connection);
		}


		/// <summary>
		/// Same steps as ConnectAsReadOnly, but logs in as the update user with the caller's
		/// password appended as given.
		/// </summary>
		private void ConnectAsWritable(string hostName, string dbName, DBHost.HostType hostType, string pwd)
		{
			if(m_Connection != null)
			{
				m_Connection.Close();
				m_Connection = null;
			}
			string user_idSql = "update_user";
			string cs = "Data Source=" + hostName + ";Initial Catalog=" + dbName + ";Persist Security Info=False;User ID=" + user_idSql + ";Password=" + pwd;
            string temp = "";
            if (TimeOut != 30) { temp = ";Connection Timeout=" + TimeOut; cs += temp; }



            m_Connection = new SqlConnection(cs);
			gdp = new DataProviderForSQLServer((SqlConnection) m_Connection);
		}
		#region SQLSTORE
		/*
		 * http://msdn2.microsoft.com/pt-br/library/system.data.sqlclient.sqlconnection.connectionstring(vs.80).aspx
		 */

		/*----------------------
		 * Calling the SQL Stored Procedure
		 *----------------------
		 */

		/// <summary>
		/// call a stored procedure in the SQL SERVER
		/// </summary>
		/// <param name="storedProcedure">the name of a Stored Procedure</param>
		public void executeStoredProcedure(string storedProcedure)
		{
			// Errors are passed on to the caller; the connection is still closed when no
			// transaction is active.
			try
			{
				SqlCommand cmd = new SqlCommand(storedProcedure,
					(SqlConnection) m_Connection);
				// call a stored procedure in the database
				cmd.CommandType = CommandType.StoredProcedure;
				// Either enlists the command in the provider's transaction or opens the connection
				// here, so ExecuteNonQuery always runs on an open connection.
				if (HasTransaction)
					gdp.SetTransaction(cmd);
				else
					m_Connection.Open();
                
				cmd.ExecuteNonQuery();
			}
			catch (Exception)
			{
				
				throw;
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
		}


        public int GetNextClientJobHandlingConcurrency()
        {
            string jobCond = " job_status = " + ((int)brivodex.br.ge06.utils.JobStatus.ClientCompleteAev) + " and job_type = " + ((int)brivodex.br.ge06.utils.JobType.Normal);
            string qJob = "  select top 1 Id from GE06compat_tests_schedule_x_ref where TestPackageId = " +
            " (select TestPackageId from GE06_tests_schedule  where " + jobCond + " and d_request = ( select min(d_request) from GE06_tests_schedule where  " + jobCond + "  )" +
            ")";
            qJob += " and Status = " + 0; // 0 is started

            return -1;



        }
        /// <summary>
        /// Server mode selects every pending schedule row (job_status 0) that shares the earliest
        /// d_request. Client mode selects one cross-reference row with Status 0 for the package
        /// whose schedule entry is ClientCompleteAev and Normal and has the earliest request among
        /// those. If several entries tie on that time, the scalar subquery returns more than one
        /// value and SQL Server raises an error.
        /// </summary>
        private string GetNextJobHandlingConcurrencyQuery(bool isServer)
        {
            string q = "";
            if (isServer)
            {
                q = "select * from GE06_tests_schedule  where job_status = 0   and d_request = ( select min(d_request) from GE06_tests_schedule where job_status = 0 )";
            }
            else
            {
                string jobCond = " job_status = " + ((int)brivodex.br.ge06.utils.JobStatus.ClientCompleteAev) + " and job_type = " + ((int)brivodex.br.ge06.utils.JobType.Normal);
                q = "  select top 1 * from GE06compat_tests_schedule_x_ref where TestPackageId = " +
                " (select TestPackageId from GE06_tests_schedule  where " + jobCond + " and d_request = ( select min(d_request) from GE06_tests_schedule where  " + jobCond + "  )" +
                ")";
                q += " and Status = " + 0; // 0 is started
            }
            return q;
        }

        /// <summary>
        /// get and set the next status in jobs/status control, which represents the next job that needs either to be executed 
        /// or evaluated.
        /// If is client, we need the priority. Take a look at the "...and job_type = " condition.
        /// </summary>
        /// <param name="isServer"></param>
        /// <returns></returns>
        public brivodex.br.ge06.utils.JobData GetNextJobHandlingConcurrency (bool isServer)
        {
            brivodex.br.ge06.utils.JobData data = new brivodex.br.ge06.utils.JobData();
            // int.MinValue means nothing was found and int.MaxValue means the claim failed, so
            // callers can tell both apart from a real id. JobId stays int.MinValue in server mode.
            int nextTestPacketId = int.MinValue;
            int nextJobId = int.MinValue;
            System.Data.DataSet ds = new System.Data.DataSet();
            // Opens the connection without checking HasTransaction, and finally always closes it.
            m_Connection.Open();
            System.Data.SqlClient.SqlCommand dCommand = new System.Data.SqlClient.SqlCommand();
            dCommand.Connection = (System.Data.SqlClient.SqlConnection)m_Connection;
            string q = this.GetNextJobHandlingConcurrencyQuery(isServer);
            try
            {
                dCommand.CommandText = q;
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(dCommand);
                da.Fill(ds);
                if (ds != null && ds.Tables.Count > 0)
                {
                    string st_fieldStatus = (isServer ? "job_status" : "Status");
                    // Only the first row is claimed, even when server mode returns several tied
                    // rows.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        nextTestPacketId = (int)ds.Tables[0].Rows[0]["TestPackageId"];
                        if (!isServer)
                            nextJobId = (int)ds.Tables[0].Rows[0]["Id"];
                        // The status column name differs by mode because the two queries read
                        // different tables; the row is marked Waiting in memory first.
                        ds.Tables[0].Rows[0][st_fieldStatus] = (int) brivodex.br.ge06.utils.JobStatus.Waiting;
                        // Never referenced again, but constructing it hooks it into da, so
                        // da.Update gets a generated UPDATE. By default that UPDATE matches on the
                        // values originally read. If another process changed the row first, no row
                        // is affected and Update throws DBConcurrencyException, which the catch
                        // below handles.
                        System.Data.SqlClient.SqlCommandBuilder cb1 = new System.Data.SqlClient.SqlCommandBuilder(da);
                        da.Update(ds);
                        ds.AcceptChanges();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including losing the race for a row, gives the caller int.MaxValue
                // instead of an id.
                nextTestPacketId = int.MaxValue; // do not allow anybody to work in anything.
            }
            finally
            {
                m_Connection.Close();
            }

            data.JobId = nextJobId;
            data.TestPacketId = nextTestPacketId;
            return data;
        }



		/// <summary>
		/// call a stored procedure in the SQL SERVER
		/// </summary>
		/// <param name="terrakey">"@tkey"</param>
		/// <param name="storedProcedure">the name of a Stored Procedure</param>
		public System.Data.DataSet executeStoredProcedure(int terrakey, string storedProcedure)
		{
			// Errors are passed on to the caller; the connection is still closed when no
			// transaction is active.
			System.Data.DataSet ds = new System.Data.DataSet();
			try
			{
				SqlCommand cmd = new SqlCommand(storedProcedure,
					(SqlConnection) m_Connection);
				// call a stored procedure in the database
				cmd.CommandType = CommandType.StoredProcedure;
				// Parameters[0] is the parameter just added, so the Int type override applies to
				// @tkey.
				cmd.Parameters.AddWithValue("@tkey",
					terrakey);
				cmd.Parameters[0].SqlDbType = System.Data.SqlDbType.Int;


				if (HasTransaction)
					SetTransaction(cmd);
				else
					m_Connection.Open();
				// The adapter fills one DataTable per result set the procedure returns; a
				// procedure with no result set leaves ds without tables.
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
			return ds;
		}


		/// <summary>
		/// call a stored procedure in the SQL SERVER
		/// </summary>
		/// <param name="myStringParam">"@tParam"</param>
		/// <param name="storedProcedure">the name of a Stored Procedure</param>
		public System.Data.DataSet executeStoredProcedure(string myStringParam, string storedProcedure)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			try
			{
				SqlCommand cmd = new SqlCommand(storedProcedure,
					(SqlConnection) m_Connection);
				// call a stored procedure in the database
				cmd.CommandType = CommandType.StoredProcedure;
				// Forces @tParam to NVarChar, so the value is sent as Unicode text.
				cmd.Parameters.AddWithValue("@tParam",
					myStringParam);
				cmd.Parameters[0].SqlDbType = System.Data.SqlDbType.NVarChar;

				if (HasTransaction)
					SetTransaction(cmd);
				else
					m_Connection.Open();
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
			return ds;
		}

		/// <summary>
		/// PlanId is sent as text, so 7 becomes "7". All four parameters are typed NVarChar by
		/// index, so indexes 0 to 3 must match the order in which the parameters are added.
		/// </summary>
		public System.Data.DataSet executeStoredProcedureForWebPub(string terrakey, string ss_no,
			string brific_no, string storedProcedure, int PlanId)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			try
			{
				SqlCommand cmd = new SqlCommand(storedProcedure,
					(SqlConnection) m_Connection);
				// call a stored procedure in the database
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddWithValue("@tkey",
					terrakey);
				cmd.Parameters.AddWithValue("@ss_no",
					ss_no);
				cmd.Parameters.AddWithValue("@brific_no",
					brific_no);
				cmd.Parameters.AddWithValue("@PlanId",
					Convert.ToString(PlanId));
				cmd.Parameters[0].SqlDbType = System.Data.SqlDbType.NVarChar;
				cmd.Parameters[1].SqlDbType = System.Data.SqlDbType.NVarChar;
				cmd.Parameters[2].SqlDbType = System.Data.SqlDbType.NVarChar;
				cmd.Parameters[3].SqlDbType = System.Data.SqlDbType.NVarChar;


				if (HasTransaction)
					SetTransaction(cmd);
				else
					m_Connection.Open();
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
			return ds;
		}

		public System.Data.DataSet executeStoredProcedureForGE06WebPub(string terrakey, string ss_no,
			string brific_no, string storedProcedure)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			try
			{
				SqlCommand cmd = new SqlCommand(storedProcedure,
					(SqlConnection) m_Connection);
				// call a stored procedure in the database
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddWithValue("@tkey",
					terrakey);
				cmd.Parameters.AddWithValue("@ss_no",
					ss_no);
				cmd.Parameters.AddWithValue("@brific_no",
					brific_no);
				cmd.Parameters[0].SqlDbType = System.Data.SqlDbType.NVarChar;
				cmd.Parameters[1].SqlDbType = System.Data.SqlDbType.NVarChar;
				cmd.Parameters[2].SqlDbType = System.Data.SqlDbType.NVarChar;


				if (HasTransaction)
					SetTransaction(cmd);
				else
					m_Connection.Open();
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
			return ds;
		}

		public System.Data.DataSet executeStoredProcedureForGE06TestDB(string terrakey, string TestPackageId, string storedProcedure)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			try
			{
				SqlCommand cmd = new SqlCommand(storedProcedure,
					(SqlConnection) m_Connection);
				// call a stored procedure in the database
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddWithValue("@tkey",
					terrakey);
				cmd.Parameters.AddWithValue("@TestPackageId",
					TestPackageId);
				cmd.Parameters[0].SqlDbType = System.Data.SqlDbType.NVarChar;
				cmd.Parameters[1].SqlDbType = System.Data.SqlDbType.NVarChar;


				if (HasTransaction)
					SetTransaction(cmd);
				else
					m_Connection.Open();
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(!HasTransaction)
					m_Connection.Close();
			}
			return ds;
		}
		#endregion

		#region IDataProvider Members

		/// <summary>
		/// Copies sixteen fixed tables from the database file and returns, keyed by table name, the
		/// value BulkImport_ reports for each. The transaction is started on the file's retriever,
		/// not on this connection. The first failing table rolls it back and rethrows, so no
		/// partial dictionary is returned.
		/// </summary>
		public Dictionary<string, int> BulkImport(string msAccessDBName)
		{
			msAccessDataRetriever mdb = new msAccessDataRetriever(msAccessDBName);
			mdb.StartTransaction();
			Dictionary<string, int> res = new Dictionary<string, int>();
			try
			{
				// Tables are imported in this order. Each name appears once, so Add never meets a
				// duplicate key.
				res.Add("fmtv_ant_hgt", BulkImport_(mdb, "fmtv_ant_hgt"));
				res.Add("fmtv_ant_diag", BulkImport_(mdb, "fmtv_ant_diag"));
				res.Add("fmtv_coord", BulkImport_(mdb, "fmtv_coord"));
				res.Add("fmtv_fdg", BulkImport_(mdb, "fmtv_fdg"));
				res.Add("fmtv_fdg_act", BulkImport_(mdb, "fmtv_fdg_act"));
				res.Add("fmtv_fdg_ref", BulkImport_(mdb, "fmtv_fdg_ref"));
				res.Add("fmtv_op_prd", BulkImport_(mdb, "fmtv_op_prd"));
				res.Add("fmtv_pub_hist", BulkImport_(mdb, "fmtv_pub_hist"));
				res.Add("fmtv_rmks", BulkImport_(mdb, "fmtv_rmks"));
				res.Add("fmtv_status", BulkImport_(mdb, "fmtv_status"));
				res.Add("fmtv_terra", BulkImport_(mdb, "fmtv_terra"));
				res.Add("pub_totals", BulkImport_(mdb, "pub_totals"));
				res.Add("rrc_allotment", BulkImport_(mdb, "rrc_allotment"));
				res.Add("rrc_contour", BulkImport_(mdb, "rrc_contour"));
				res.Add("rrc_contour_pt", BulkImport_(mdb, "rrc_contour_pt"));
				res.Add("rrc_sub_area", BulkImport_(mdb, "rrc_sub_area"));

				mdb.CommitTransaction();
			}
			catch (Exception e)
			{
				mdb.RollBackTransaction();
				throw e;
			}
			return res;
		}
		#endregion
	}
}
