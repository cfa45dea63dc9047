/*
 * Turns DataTable rows into ShpDataAnalog and ShpDataOS records. Nullable columns go through
 * GetString or GetByteArray, which map null and DBNull to an empty string or a null array.
 * Required columns are cast directly and throw InvalidCastException when they hold DBNull.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace brivodex.br.ge06.utils
{
	public class ShpDataUtil
	{
		public enum Query {
			DigitalInterfering = 1,
			DigitalAffected = 2,
			Normal = 3,
			AnalogIncompat = 4,
			OSIncompat = 5
		}

		public static ShpDataAnalog GetShpDataAnalog(int terrakey, string field, DataTable dt) {
			// With field "terrakey" and terrakey 42, the filter is "terrakey = 42". Only the first
			// matching row is used, and null is returned when no row matches.
			DataRow[] dra = dt.Select(field + " = " + terrakey);
			if (dra == null || dra.Length == 0) return null;
			return GetAnalogSummaryData(dra[0], field);
		}

		private static ShpDataAnalog GetAnalogSummaryData(DataRow dr, string field) {
			return new ShpDataAnalog(
				(int) dr[field],
				(string) dr["adm"],
				(string) dr["assgn_id"],
				GetString(dr["site_name"]),
				GetString(dr["tv_chan"]));
		}

		public static ArrayList GetOSSummaryData(DataTable dt, Query qType) {
			ArrayList lst = new ArrayList(dt.Rows.Count);
			foreach (DataRow dr in dt.Rows) {
				// One record per row, in the table's row order.
				lst.Add(GetOSSummaryData(dr, qType));
			}	
			return lst;
		}

		private static ShpDataOS GetOSSummaryData(DataRow dr, Query qType) {
			// Query.Normal reads the key from the terrakey column; every other query type reads
			// terrakey_os.
			return new ShpDataOS(
				(int) dr[ qType == Query.Normal ? "terrakey" : "terrakey_os"],
				(double) dr["freq_min"],
				(double) dr["freq_max"],
				GetByteArray(dr["common_tx_pts_obj"]),
				GetByteArray(dr["common_tx_shps_obj"]),
				GetByteArray(dr["calculated_tx_pts_obj"]),
				GetByteArray(dr["calculated_tx_shps_obj"]),
				GetByteArray(dr["notice_tx_shps_obj"]),
				GetByteArray(dr["common_rx_pts_obj"]),
				GetByteArray(dr["common_rx_shps_obj"]),
				GetByteArray(dr["calculated_rx_pts_obj"]),
				GetByteArray(dr["calculated_rx_shps_obj"]),
				GetByteArray(dr["notice_rx_shps_obj"]),
				(string) dr["adm"],
				(string) dr["assgn_id"],
				GetString(dr["site_name"]),
				(double) dr["freq_assgn"]);
		}

		private static byte[] GetByteArray(object o) {
			if (o == null || o == System.DBNull.Value) return null;
			return (byte[]) o;
		}

		public static string GetString(object o) {
			if (o == null || o == System.DBNull.Value) return "";
			return (string) o;
		}

		/// <summary>
		/// Returns dflt_val for null or DBNull and otherwise unboxes; a value that is not an int
		/// throws.
		/// </summary>
		private static int GetInt(object o, int dflt_val) {
			if (o == null || o == System.DBNull.Value) return dflt_val;
			return (int) o;
		}
	}
}
