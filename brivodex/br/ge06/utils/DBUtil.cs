/*
 * Gives static database helpers: fixed table-name lists, checks that a database has them, table
 * create and drop on Jet (OleDb) or MSDE (SqlClient), running Access procedures through COM
 * automation, Jet compact-and-repair, list-to-string joining, null tests and identifier
 * delimiters. CheckSchema ties most of it together. It opens a Jet connection on a file, reads the
 * table names and compares them with the digital, 2630 and replanning lists through
 * AllPresentInArrayList. It probes the analog and OS tables directly with queries. Static fields
 * and the DB flags are only read here, so calls need no set order, except that any OleDbConnection
 * passed in for probing must be closed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using brivodex.br.ge06;
using RunTimeSettings;
using Iesi.Collections;
using brivodex.br.ge06.data;
using System.Reflection;
using Access;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Auxiliary methods for DataBase Operations (at client side).
	/// </summary>
	public class DBUtil
	{

		//constraints on schema verification
		private static string[] GRAPHICS_TABLES_V = new string[]{ 
																 "rrc_result_cov_digital_v",
																 "rrc_result_cov_linked_v",
																 "rrc_result_cov_OS01_v",
																 "rrc_result_linked_lookup_v"};
		/// <summary>
		/// HasReplanningTables needs only one of the U and V graphics sets; this one or
		/// GRAPHICS_TABLES_V is enough.
		/// </summary>
		private static string[] GRAPHICS_TABLES_U = new string[]{ 
																 "rrc_result_cov_digital_u",
																 "rrc_result_cov_linked_u",
																 "rrc_result_cov_OS01_u",
																 "rrc_result_linked_lookup_u"};
		/// <summary>
		/// HasReplanningTables requires every one of these whichever graphics set matched. This
		/// list holds both rrc_result_linked_lookup_u and _v, so in practice a database must have
		/// both lookup tables.
		/// </summary>
		private static string[] ANALYSIS_RESULTS_TABLES = new string[]{ 
																		   "rrc_result_avail_channels_u",
																		   "rrc_result_avail_channels_v",
																		   "rrc_result_dig_incompat_UHF",
																		   "rrc_result_dig_incompat_VHF",
																		   "rrc_result_os_incompat_UHF",
																		   "rrc_result_os_incompat_VHF",
																		   "rrc_result_avail_channels_linked_UHF",
																		   "rrc_result_avail_channels_linked_VHF",
																		   "rrc_result_linked_lookup_u",
																		   "rrc_result_linked_lookup_v"};
		/// <summary>
		/// Unlike the digital lists, these are checked by running a query on each table
		/// (AllPresentInStringArray), not by matching names.
		/// </summary>
		public static string[] INPUT_ANALOG_TABLES =  new string[] {
																	   "fmtv_ant_diag",
																	   "fmtv_ant_hgt",
																	   "fmtv_coord",	
																	   "fmtv_terra",																	
																	   "fmtv_rmks",
																	   "fmtv_pub_hist",
																	   "fmtv_fdg",
																	   "fmtv_fdg_ref",
																	   "fmtv_fdg_act",
																	   "pub",
																	   "pub_current_circ",
																	   "pub_totals",
																	   "circ",
																	   "fmtv_op_prd"
																   };
		/// <summary>
		/// Checked together with INPUT_ANALOG_TABLES in HasInputTablesA; the OS tables are probed
		/// only if every analog table passed.
		/// </summary>
		private static string[] INPUT_OS_TABLES =  new string[] {
																   "fxm_ant",
																   "fxm_ant_diag",
																   "fxm_ant_hgt",
																   "fxm_call_sign",
																   "fxm_coord",																  
																   "fxm_fdg",
																   "fxm_fdg_act",
																   "fxm_fdg_ref",
																   "fxm_geo",
																   "fxm_geo_pt",
																   "fxm_nat_serv",
																   "fxm_op_agcy",
																   "fxm_pub_hist",
																   "fxm_region",
																   "fxm_rmks",
																   "fxm_rot",
																   "fxm_rx",
																   "fxm_system_type",
																   "fxm_target",
																   "fxm_terra",	
																   "fxm_tx"
															   };
		//
		//TERRAFXM
		//

		public static string[] TERRAFXM1_TABLES = new string[]{
																  "ap25_affected",
																  "fxm_alt_site_name",
																  "fxm_ant",
																  "fxm_call_sign",
																  "fxm_coord",
																  "fxm_cst_stn",
																  "fxm_fdg",
																  "fxm_fdg_act",
																  "fxm_fdg_bss",
																  "fxm_fdg_downlink",
																  "fxm_fdg_ref",
																  "fxm_fdg_uplink",
																  "fxm_geo",
																  "fxm_geo_key",
																  "fxm_geo_pt",
																  "fxm_history",
																  "fxm_miss_contour",
																  "fxm_nat_serv",
																  "fxm_op_agcy",
																  "fxm_peak",
																  "fxm_pub_hist",
																  "fxm_ref_assgn",
																  "fxm_ref_entry",
																  "fxm_rrc06",
																  "fxm_target"};

		/// <summary>
		/// Exposed as a fresh list through TABLES_FOR_BRIFIC_EXPORT_TERRAFXM2.
		/// </summary>
		public static string[] TERRAFXM2_TABLES = new string[]{
																  "fxm_ant_diag",
																  "fxm_ant_hgt",
																  "fxm_region",
																  "fxm_rmks",
																  "fxm_rot",
																  "fxm_rx",
																  "fxm_status",
																  "fxm_system_type",
																  "fxm_tx"};

		/// <summary>
		/// A one-element list, exposed through TABLES_FOR_BRIFIC_EXPORT_TERRAFXM3.
		/// </summary>
		public static string[] TERRAFXM3_TABLES = new string[]{
																  "fxm_terra"};

		/// <summary>
		/// The getter runs only after all static initializers have finished, so it can use
		/// INPUT_DIGITAL_TABLES and BORDER_CONTOUR_TABLES even though they are declared further
		/// down.
		/// </summary>
		public static List<string> TABLES_FOR_BRIFIC_EXPORT
		{
			get
			{
				// Each get builds a new list, so a caller can add or remove names without changing
				// the shared static arrays.
				List<string> l = new List<string>();
				l.AddRange(INPUT_DIGITAL_TABLES);
				l.AddRange(BORDER_CONTOUR_TABLES);
				return l;
			}
		}		

		//
		//TERRABASE B2
		//
		public static string[] TERRABASEBETA_TABLES = new string[]{                                                                     
"circ",
"fmtv_ant_diag",
"fmtv_ant_hgt",
"fmtv_coord",
"fmtv_fdg",
"fmtv_fdg_act",
"fmtv_fdg_ref",
"fmtv_history",
"fmtv_op_prd",
"fmtv_pub_hist",
"fmtv_rmks",
"fmtv_rrc06",
"fmtv_sound",
"fmtv_status",
"fmtv_target",
"fmtv_terra",
"lfmf_augs",
"lfmf_coord",
"lfmf_fdg",
"lfmf_fdg_act",
"lfmf_fdg_ref",
"lfmf_gain",
"lfmf_history",
"lfmf_oper_r13",
"lfmf_oper_r2",
"lfmf_pub_hist",
"lfmf_ref",
"lfmf_rmks",
"lfmf_status",
"lfmf_terra",
"lfmf_top_qrm",
"lfmf_towers",
"pub",
"pub_current_circ",
"pub_totals",
"ref_adm",
"ref_ctry",
"ref_fm_emi_cls",
"ref_fm_tran_sys",
"ref_nat_srv",
"ref_stn_cls",
"ref_tv_tran_sys",
"ref_tv_tran_sys_color",
"ref_tv_tran_sys_fragment"
                                                             
                                                            };

		/// <summary>
		/// A new copy on each get, like the other export properties.
		/// </summary>
		public static List<string> TABLES_FOR_BRIFIC_EXPORT_TERRABASEBETA
		{
			get
			{
				List<string> l = new List<string>();
				l.AddRange(TERRABASEBETA_TABLES);				
				return l;
			}
		}

		//
		//TERRABASE 2630
		//
		public static string[] TERRABASEBETA_TABLES_2630 = new string[]{                                                                     
"circ",
"fmtv_ant_diag",
"fmtv_ant_hgt",
"fmtv_coord",
"fmtv_fdg",
"fmtv_fdg_act",
"fmtv_fdg_ref",
"fmtv_history",
"fmtv_op_prd",
"fmtv_pub_hist",
"fmtv_rmks",
"fmtv_rrc06",
"fmtv_sound",
"fmtv_status",
"fmtv_target",
"fmtv_terra",
"lfmf_augs",
"lfmf_coord",
"lfmf_fdg",
"lfmf_fdg_act",
"lfmf_fdg_ref",
"lfmf_gain",
"lfmf_history",
"lfmf_oper_r13",
"lfmf_oper_r2",
"lfmf_pub_hist",
"lfmf_ref",
"lfmf_rmks",
"lfmf_status",
"lfmf_terra",
"lfmf_top_qrm",
"lfmf_towers",
"pub",
"pub_current_circ",
"pub_totals",
"ref_adm",
"ref_ctry",
"ref_fm_emi_cls",
"ref_fm_tran_sys",
"ref_nat_srv",
"ref_stn_cls",
"ref_tv_tran_sys",
"ref_tv_tran_sys_color",
"ref_tv_tran_sys_fragment",
 "fmtv_ge06_plan_rmks",
 "ge06_allot_target",
 "ge06_allot_coord",
 "ge06_allot_pub_hist",
 "ge06_allot_plan_rmks",
 "ge06_sub_area_pt",
 "ge06_sub_area",
 "ge06_allot_sub_area_xref",
 "ge06_sub_area_adm",
 "ge06_sub_area_rmks",
 "ge06_allot_rmks",
 "ge06_allot_status",
 "ge06_allot_terra",
 "ge06_adm_affected_broad",
 "ge06_adm_in_1000",
 "ge06_conf_pot_affected_os",
 "ge06_conformity_calc_pt",
 "ge06_fs_contour",
 "ge06_fs_contour_pt",
 "ge06_geom_contour",
 "ge06_geom_contour_pt",
 "ge06_notice_group",
 "ge06_ref_pt",
 "ge06_affected_os",
 "ref_tv_chan",
 "ref_tv_chan_fragment"                                                            
                                                            };

		/// <summary>
		/// Returns a new copy of TERRABASEBETA_TABLES_2630 on each get.
		/// </summary>
		public static List<string> TABLES_FOR_BRIFIC_EXPORT_TERRABASEBETA_2630
		{
			get
			{
				List<string> l = new List<string>();
				l.AddRange(TERRABASEBETA_TABLES_2630);				
				return l;
			}
		}

		/// <summary>
		/// Used by HasInputTablesD, HasDigitalInputTables and TABLES_FOR_BRIFIC_EXPORT; matching is
		/// by exact name through a Hashtable.
		/// </summary>
		private static string[] INPUT_DIGITAL_TABLES =  new string[] {
																		 "fmtv_ant_diag",
																		 "fmtv_ant_hgt",
																		 "fmtv_coord",																								
																		 "fmtv_terra",
																		 "rrc_allotment",
																		 "rrc_contour",
																		 "rrc_contour_pt",
																		 "rrc_sub_area",
																		 "fmtv_rmks",																	
																		 "fmtv_pub_hist",
																		 "pub",
																		 "pub_current_circ",
																		 "pub_totals",
																		 "fmtv_fdg",
																		 "fmtv_fdg_act",
																		 "fmtv_fdg_ref",
																		 "ge06_adm_affected_broad",
																		 "ge06_adm_in_1000",
																		 "ge06_affected_os",
																		 "ge06_conformity_potentially_affected_os",
																		 "ge06_conformity_calc_pt",
																		 "ge06_fs_contour",
																		 "ge06_fs_contour_pt",
																		 "ge06_geom_contour",
																		 "ge06_geom_contour_pt",
																		 "ge06_notice_group",
																		 "ge06_ref_pt",
																		 "rrc_rmks",
																		 "circ",
																		 "fmtv_op_prd"
																	 };

		/// <summary>
		/// Each of the TERRAFXM export properties copies its own array into a new list.
		/// </summary>
		public static List<string> TABLES_FOR_BRIFIC_EXPORT_TERRAFXM1
		{
			get
			{
				List<string> l = new List<string>();
				l.AddRange(TERRAFXM1_TABLES);
				return l;
			}
		}

		public static List<string> TABLES_FOR_BRIFIC_EXPORT_TERRAFXM2
		{
			get
			{
				List<string> l = new List<string>();
				l.AddRange(TERRAFXM2_TABLES);
				return l;
			}
		}

		public static List<string> TABLES_FOR_BRIFIC_EXPORT_TERRAFXM3
		{
			get
			{
				List<string> l = new List<string>();
				l.AddRange(TERRAFXM3_TABLES);
				return l;
			}
		}

		/// <summary>
		/// HasInputTablesD_2630 checks only this list, without the border contour or contour shape
		/// tables.
		/// </summary>
		private static string[] INPUT_DIGITAL_TABLES_2630 =  new string[] {
																			  "fmtv_ant_diag",
																			  "fmtv_ant_hgt",
																			  "fmtv_coord",																								
																			  "fmtv_terra",
																			  "ge06_allot_terra",
																			  "ge06_sub_area",
																			  "ge06_sub_area_pt",
																			  "ge06_sub_area_adm",
																			  "ge06_sub_area_rmks",
																			  "ge06_allot_sub_area_xref",
																			  "ge06_allot_status",
																			  "ge06_allot_rmks",
																			  "ge06_allot_pub_hist",
																			  "ge06_allot_coord",																			 
																			  "ge06_allot_plan_rmks",																			  
																			  "ge06_allot_target",
																			  "fmtv_rmks",																																
																			  "fmtv_ge06_plan_rmks",
																			  "fmtv_pub_hist",
																			  "pub",
																			  "pub_current_circ",
																			  "pub_totals",
																			  "fmtv_fdg",
																			  "fmtv_fdg_act",
																			  "fmtv_fdg_ref",
																			  "ge06_adm_affected_broad",
																			  "ge06_adm_in_1000",
																			  "ge06_affected_os",
																			  "ge06_conf_pot_affected_os",
																			  "ge06_conformity_calc_pt",
																			  "ge06_fs_contour",
																			  "ge06_fs_contour_pt",
																			  "ge06_geom_contour",
																			  "ge06_geom_contour_pt",
																			  "ge06_notice_group",
																			  "ge06_ref_pt",																			  
																			  "circ",
																			  "fmtv_op_prd",
																			  "fmtv_target"
																		  };

		/// <summary>
		/// Needed by HasInputTablesD and included in the TABLES_FOR_BRIFIC_EXPORT list.
		/// </summary>
		private static string[] BORDER_CONTOUR_TABLES =  new string[] {
																		  "rrc_aux_border_contour",
																		  "rrc_aux_border_contour_pt"
																	  };

		/// <summary>
		/// Needed only by HasInputTablesD.
		/// </summary>
		private static string[] AUX_CONTOUR_SHAPE_TABLE =  new string[] {
																		   "rrc_aux_contour_shape"
																	   };

		//Drops from db the specified table.
		public static void deleteTable(string tableToDelete, string connectionString, bool isMSDE)
		{
			// The isMSDE flag picks the provider, OleDb for Access or SqlClient for MSDE; the
			// command below must be cast to the same provider's connection.
			IDbConnection connection = null;
			try 
			{
				// Connection and command are built from the same isMSDE value, so the casts
				// further down always match the connection type.
				if (!isMSDE)
				{
					//Access database
					connection = new System.Data.OleDb.OleDbConnection(connectionString);
				}
				else
				{
					//MSDE Database
					connection = new System.Data.SqlClient.SqlConnection(connectionString);; 
				}
				// The table name goes into the statement unquoted.
				string deleteQuery = "DROP TABLE " + tableToDelete;
				IDbCommand command; 
				if (!isMSDE)
				{
					//Access database
					command = new System.Data.OleDb.OleDbCommand(deleteQuery, (System.Data.OleDb.OleDbConnection) connection);
				}
				else
				{
					//MSDE Database
					command = new System.Data.SqlClient.SqlCommand(deleteQuery, (System.Data.SqlClient.SqlConnection) connection);
				}
				// Close here and in finally is harmless, since ADO.NET lets Close run on an
				// already closed connection.
				connection.Open();
				command.ExecuteNonQuery();
				connection.Close();
			} 
			catch (System.Data.OleDb.OleDbException exception)
			{
				// OleDb and Sql errors, such as dropping a table that does not exist, end here and
				// are not rethrown, so the method returns normally. Other exception types still
				// reach the caller.
				string message = exception.Message;
			}
			catch (System.Data.SqlClient.SqlException exception)
			{
				string message = exception.Message;
			}
			finally
			{
				if (connection != null)
					connection.Close();
			}
		}
		
		//Creates a table using a given query.
		public static void createTable(string query, string connectionString, bool isMSDE)
		{
			//IMPORTANT: special handling for MS Access data providers.
			IDbConnection connection = null;
			// Unlike deleteTable, this has no catch, so any failure of Open or ExecuteNonQuery
			// reaches the caller; finally still closes the connection.
			try
			{
				if (!isMSDE)
				{
					//Access database
					connection = new System.Data.OleDb.OleDbConnection(connectionString);
				}
				else
				{
					//MSDE Database
					connection = new System.Data.SqlClient.SqlConnection(connectionString);; 
				}
				IDbCommand command; 
				if (!isMSDE)
				{
					//Access database
					command = new System.Data.OleDb.OleDbCommand(query, (System.Data.OleDb.OleDbConnection) connection);
				}
				else
				{
					//MSDE Database
					command = new System.Data.SqlClient.SqlCommand(query, (System.Data.SqlClient.SqlConnection) connection);
				}
				connection.Open();
				command.ExecuteNonQuery();
			}
			finally
			{
				if (connection != null)
					connection.Close();
			}    
		}

		/// <summary>
		/// Loads the list into a Hashtable, then returns false at the first required name not
		/// found. Example: list {"a","b"} and all {"a","c"} gives false; an empty all gives true.
		/// Matching is case-sensitive. A duplicate name in list makes Hashtable.Add throw, and a
		/// non-string element fails the cast.
		/// </summary>
		public static bool AllPresentInArrayList (IList list, string[] all)
		{
			Hashtable h = new Hashtable(list.Count);
			foreach (string i in list)
				h.Add(i, 0);
			foreach (string s in all)
				if (h[s] == null)
					return false;
			return true;
		}

		/// <summary>
		/// Each table is probed with a query whose condition 0=1 returns no rows, so it only fails
		/// when the table or query cannot be resolved. Any exception counts as a missing table.
		/// </summary>
		public static bool AllPresentInStringArray (string[] list, OleDbConnection conn)
		{
			foreach (string t in list)
			{
				try 
				{
					string q = "SELECT * FROM " + t + " WHERE 0=1";
					IDbCommand command = new OleDbCommand(q, conn);
					// The connection is opened and closed once per table, so conn must be closed
					// on entry. An already open connection makes Open throw, and the table is then
					// reported missing.
					conn.Open();
					command.ExecuteScalar(); 
				}
				catch
				{
					// Returning from inside the catch still runs finally, so the connection is
					// closed on the false path too.
					return false;
				}
				finally 
				{
					conn.Close();
				}
			}
			return true;
		}
		
		/// <summary>
		/// checks if all needed digital input, border contour and contour shape tables are present in the current db.
		/// </summary>
		public static bool HasInputTablesD(IList tables)
		{
			// All three lists must be present; && stops at the first failing set.
			return AllPresentInArrayList(tables, INPUT_DIGITAL_TABLES) &&
				AllPresentInArrayList(tables, BORDER_CONTOUR_TABLES) &&
				AllPresentInArrayList(tables, AUX_CONTOUR_SHAPE_TABLE);			
		}

		/// <summary>
		/// A database can pass this check while failing HasInputTablesD, because the 2630 list
		/// names ge06_* allotment tables instead of the rrc_* ones.
		/// </summary>
		public static bool HasInputTablesD_2630(IList tables)
		{
			return AllPresentInArrayList(tables, INPUT_DIGITAL_TABLES_2630);			
		}

		public static bool HasInputTablesA(OleDbConnection conn)
		{
			// This opens the connection to the database through conn; the OS probes run only when
			// every analog table exists.
			return AllPresentInStringArray(INPUT_ANALOG_TABLES, conn) &&
				   AllPresentInStringArray(INPUT_OS_TABLES, conn);			
		}

		/// <summary>
		/// The same as the first clause of HasInputTablesD, without the border and contour shape
		/// checks.
		/// </summary>
		public static bool HasDigitalInputTables(ArrayList tables) 
		{
			return AllPresentInArrayList(tables, INPUT_DIGITAL_TABLES);
		}

		/// <summary>
		/// Checks if all graphic tables and result tables are present in the current db.
		/// </summary>
		public static bool HasReplanningTables (IList tables)
		{		
			// Example: a database with all four _u graphics tables and all analysis tables passes
			// even with no _v graphics tables.
			return (AllPresentInArrayList(tables, GRAPHICS_TABLES_U) || AllPresentInArrayList(tables, GRAPHICS_TABLES_V)) &&
				AllPresentInArrayList(tables, ANALYSIS_RESULTS_TABLES);
		}

		/// <summary>
		/// Runs the given module within the given database once per table,
		/// passing the spec name, table name and file name of that table.
		/// </summary>
		/// <param name="dbName">Name of the database.</param>
		/// <param name="moduleName">Name of the module to run.</param>
		/// <param name="sb">Receives the error message if running fails.</param>
		/// <returns>false if an error occurred.</returns>
		public static bool RunAccessModuleWithParams2(string dbName, string moduleName, string moduleCode, string[] specNames, string[] tableNames, string[] fileNames, AbstractStringBuilder sb)
		{
			// The same as the full overload with showAccess true, so the Access window stays
			// visible while the procedure runs.
			return RunAccessModuleWithParams2(dbName, moduleName, moduleCode, specNames, tableNames, fileNames, sb, true);
		}

		/// <summary>
		/// specNames, tableNames and fileNames are parallel arrays; the loop length comes from
		/// tableNames, so the other two must be at least as long. Otherwise an
		/// IndexOutOfRangeException escapes, since no catch handles it.
		/// </summary>
		public static bool RunAccessModuleWithParams2(string dbName, string moduleName, string moduleCode, string[] specNames, string[] tableNames, string[] fileNames, AbstractStringBuilder sb, bool showAccess)
		{
			Access.Application access = null;			
			// Made before the try, so if COM cannot start Access the exception reaches the caller
			// and finally does not run.
			access = new Access.ApplicationClass();			
	
			access.Visible = showAccess;

			try
			{				
				// The false argument opens the database in shared rather than exclusive mode.
				access.OpenCurrentDatabase (dbName, false);
				// Missing.Value fills every optional argument of Application.Run after the three
				// real ones, so Access treats them as left out.
				object nul = System.Reflection.Missing.Value;
				for(int j = 0; j<tableNames.Length; j++)
				{
					object o1 = specNames[j];
					object o2 = tableNames[j];
					object o3 = fileNames[j];

					// Calls moduleName once per table index, with arguments spec name, table name
					// and file name in that order.
					access.Application.Run(moduleName, ref o1, ref o2, ref o3, ref nul, ref nul,ref nul, ref nul,ref nul,ref nul,ref nul,ref nul, ref nul,ref nul,ref nul,ref nul,ref nul,ref nul, ref nul,ref nul,ref nul, ref nul, ref nul,ref nul, ref nul, ref nul, ref nul, ref nul, ref nul, ref nul, ref nul);
				}
				
			}
			catch (System.Data.OleDb.OleDbException exc)
			{
				// Only OleDb, COM and TargetInvocation errors are turned into a message plus
				// false; any other exception propagates after finally has quit Access.
				sb.Append(exc.Message);
				return false;
			}
			catch (System.Runtime.InteropServices.COMException comExc)
			{
				sb.Append(comExc.Message);
				return false;
			}
			catch (System.Reflection.TargetInvocationException targetExc)
			{
				sb.Append(targetExc.Message);
				return false;
			}
			finally
			{
				// Access quits without saving on both the success and error paths. The COM
				// reference is then released and dropped.
				if (access != null)
				{									
					access.Visible = false;
					access.UserControl = false;
					access.Quit(Access.AcQuitOption.acQuitSaveNone);	
					
					if (Marshal.IsComObject(access))
						Marshal.ReleaseComObject(access);
					access = null;
				}

				// Forces a collection after the reference is released, whether or not the run
				// succeeded.
				GC.Collect();
			}
					
			// Reached only when every table's call finished without a caught exception.
			return true;
		}

		public static RunTimeSettings.DB CheckSchema(string fileName)
		{
			RunTimeSettings.DB db = null;
			OleDbConnection conn = null;

			try
			{				
				// Throws if the file does not exist; nothing here catches it.
				FileAttributes facx = File.GetAttributes(fileName);
				// A read-only file adds Mode=Share Deny Write to the connection string, so Jet can
				// open it without asking for write access.
				bool readOnlyFacx = ((int)facx & (int)FileAttributes.ReadOnly) > 0;				
				
				string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + 
					fileName + ";User Id=admin;Password=;" + (readOnlyFacx?"; Mode=Share Deny Write":"");
				
				conn = new OleDbConnection (connectionString);
				IGenericDataProvider db1 = new DataProviderForAccess(conn);
				IList tables = db1.GetTableNames(true);
				ArrayList rDepoListForClient = new ArrayList();

				// The order of tests matters: the full digital schema is checked first, then the
				// 2630 schema, then the analog-only schema. Example: a file with every 2630 table
				// but no rrc_allotment skips the first branch, and the DB gets false then true as
				// its fourth and fifth flags.
				if (DBUtil.HasInputTablesD(tables))
				{					
					// HasInputTablesA opens and closes conn itself for each probe.
					db = new RunTimeSettings.DB(0, 0, 0, true, false, DBUtil.HasInputTablesA(conn), DBUtil.HasReplanningTables(tables));					
				}
				else if (DBUtil.HasInputTablesD_2630(tables))
				{
					db = new RunTimeSettings.DB(0, 0, 0, false, true, DBUtil.HasInputTablesA(conn), DBUtil.HasReplanningTables(tables));										
				}
				else if (DBUtil.HasInputTablesA(conn))
				{
					// Analog-only databases get false for the replanning flag without a check.
					db = new RunTimeSettings.DB(0, 0, 0, false, false, true, false);										
				}

				// The return inside try still runs finally, so the connection is closed before
				// null reaches the caller.
				if (db == null)
					return null;
			}
			finally
			{
				if (conn != null)
				{
					conn.Close();
				}
			}

			return db;
		}

		/// <summary>
		/// Example: [3, 7, 9] becomes "3,7,9"; an empty list gives "".
		/// </summary>
		public static string GetCommaDelimitedStr (List<int> tmp)
		{
			if (tmp.Count == 0)
				return "";
			StringBuilder sb = new StringBuilder();
			bool first = true;
			foreach (int i in tmp)
			{
				if (first)
					first = false;
				else
					sb.Append(",");
				sb.Append(i);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Items are joined in the order the Iesi SortedSet enumerates them.
		/// </summary>
		public static string GetCommaDelimitedStr (SortedSet ssOfString)
		{
			if (ssOfString.Count == 0)
				return "";
			StringBuilder sb = new StringBuilder();
			bool first = true;
			foreach (string s in ssOfString)
			{
				if (first)
					first = false;
				else
					sb.Append(",");
				sb.Append(s);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Unlike the other overloads, each item is wrapped in single quotes: ["a", "b"] becomes
		/// "'a','b'".
		/// </summary>
		public static string GetCommaDelimitedStr (List<string> ssOfString)
		{
			if (ssOfString.Count == 0)
				return "";
			StringBuilder sb = new StringBuilder();
			bool first = true;
			foreach (string s in ssOfString)
			{
				if (first)
					first = false;
				else
					sb.Append(",");
				sb.Append("'");
				sb.Append(s);
				sb.Append("'");
			}
			return sb.ToString();
		}

		/// <summary>
		/// True for null, DBNull.Value, or a DateTime equal to default(DateTime). Every other value
		/// returns false, including empty strings and zero.
		/// </summary>
		public static bool IsNull (Object o)
		{
			if (o == null || o == DBNull.Value)
				return true;
			if (o is DateTime)
				return ((DateTime) o) == default(DateTime);
			return false;
		}

		/// <summary>
		/// use IsNull
		/// </summary>
		[Obsolete("use IsNull")]
		public static bool IsNullDate (Object o)
		{
			// The same body as IsNull.
			if (o == null || o == DBNull.Value)
				return true;
			if (o is DateTime)
				return ((DateTime) o) == default(DateTime);
			return false;
		}

		public static void CompactAndRepair(string file)
		{
			// The compacted temporary copy is written next to the original file.
			string dir = Path.GetDirectoryName(file);
			CompactAndRepair(dir, file);
		}

		/// <summary>
		/// Jet is driven by late binding through InvokeMember; the first string is the source and
		/// the second is the target tempdb.mdb in dir.
		/// </summary>
		public static void CompactAndRepair(string dir, string file)
		{
			object o = null;
			try
			{
				// 1. compact the DB to a temp DB in the specified directory
				o = new JRO.JetEngineClass();
				object[] parameters = new Object[]
					{
						"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + file + ";User Id=admin;Password=;", 
						"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "tempdb.mdb") + ";Jet OLEDB:Engine Type=5" };

				// If compacting throws, the original file has not been deleted yet; finally
				// releases the COM object and the exception propagates.
				o.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null , o, parameters);

				if (o != null && Marshal.IsComObject(o))
				{
					// Releasing and setting o to null here stops the finally block from releasing
					// the same object a second time.
					Marshal.ReleaseComObject(o);
				}
				o = null;
					
				// 2. Since the DBs are different, delete original and 
				// set the name of the compacted
				// DB to the name of the original DB.
				File.Delete(file);
				// The original is deleted first, then util.MoveWithWait is called with the temp
				// path and the original path, so the compacted copy takes the original file name.
				util.MoveWithWait (Path.Combine(dir, "tempdb.mdb"), file);				
			}
			finally
			{
				if (o != null && Marshal.IsComObject(o))
					Marshal.ReleaseComObject(o);
				o = null;
			}
		}

		public static string GetDelimiterOpening (DBMS dbms)
		{
			// Access and Jet use square brackets and OPENOFFICE2 uses double quotes. Example: with
			// MSJET40 and GetDelimiterClosing, a name becomes "[" + name + "]".
			if (dbms == DBMS.MSACCESS2002 || dbms == DBMS.MSJET40)
				return "[";
			else if (dbms == DBMS.OPENOFFICE2)
				return "\"";
			else 
				throw new NotImplementedException();
		}

		public static string GetDelimiterClosing (DBMS dbms)
		{
			// This must stay in step with GetDelimiterOpening; any other DBMS value throws
			// NotImplementedException.
			if (dbms == DBMS.MSACCESS2002 || dbms == DBMS.MSJET40)
				return "]";
			else if (dbms == DBMS.OPENOFFICE2)
				return "\"";
			else 
				throw new NotImplementedException();
		}

	}
}
