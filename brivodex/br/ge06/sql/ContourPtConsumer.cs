using System;
using System.Data;
using System.Data.OleDb;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;

namespace brivodex.br.ge06.sql
{
	// project 'GE06 v3.0.1r3', file 'ContourPtConsumer.cs':

	/// <summary> 
	/// The consumer for the <c>Contour_pt</c> table from <c>DigitalPlanQueryGroup</c>.
	/// </summary>
	public class ContourPtConsumer : ReaderConsumer<ContourPtData>
	{ 
		/// <summary> Gets the Infrormix Fields collection to be used on the SQL SELECT statement.</summary>
		public override string FieldsForSQL
		{ 
		  get 
		  { 
		    // The column order defines the ordinals used in AddRow. Latitude occupies ordinals
		    // 2..5 and longitude 6..9, each as deg, hemisphere, min, sec.
		    return  " t.contourkey "
				+ ", "  + " t.test_pt "
				+ ", "  + " t.lat_deg "
				+ ", "  + " t.lat_ns "
				+ ", "  + " t.lat_min "
				+ ", "  + " t.lat_sec "
				+ ", "  + " t.long_deg "
				+ ", "  + " t.long_ew "
				+ ", "  + " t.long_min "
				+ ", "  + " t.long_sec "
				;
		  }
		} // end fields_get

		/// <summary> Gets the quantity of fields contained in the Infrormix Fields collection.</summary>
		public override int FieldCount
		{ 
		  get 
		  { 
		    // This must match the ten columns in FieldsForSQL so that the offset for any following
		    // consumer stays correct.
		    return 10; 
		  }
		} // end fieldCount_get

		/// <summary> Reads one result set from datasource to append into the current instance.</summary>
		public override void AddRow(IDataReader rdr, int offset)
		{ 
			ContourPtData contourPt = new ContourPtData();

			// contourkey and test_pt are cast without a null check, so a database null throws
			// InvalidCastException.
			contourPt.contourkey = (System.Int32) rdr.GetValue(0 + offset);
			contourPt.test_pt  = (System.Int32) rdr.GetValue(1 + offset);

			System.Object result_lat_deg = rdr.GetValue(2 + offset);
			// Only the degrees column is null-checked. When it is present, the hemisphere, minutes
			// and seconds columns are assumed to be non-null.
			if (!IsNull(result_lat_deg))
			{
				int lat_deg = (System.Int32) rdr.GetValue(2 + offset);
				string lat_ns = ((string) rdr.GetValue(2 + offset + 1)).Trim();
				int lat_min = (System.Int32) rdr.GetValue(2 + offset + 2);
				int lat_sec = (System.Int32) rdr.GetValue(2 + offset + 3);						
				
				contourPt.lat_dec_noNull = UtilsGIS.FormatCoordinate(lat_deg, lat_ns, lat_min, lat_sec, false);
				contourPt.lat_dec = UtilsGIS.GetDegreesDecimal(lat_deg, lat_ns, lat_min, lat_sec);
			}
			else 
			{ 
				contourPt.lat_dec_noNull = ""; 
				// A missing coordinate becomes 0.0 with an empty display string, so it cannot be
				// told apart from a real 0 degrees by the numeric value alone.
				contourPt.lat_dec = 0.0;
			}
			
			System.Object result_long_deg = rdr.GetValue(6 + offset);
			if (!IsNull(result_long_deg))
			{
				int long_deg = (System.Int32) rdr.GetValue(6 + offset);
				string long_ew = ((string) rdr.GetValue(6 + offset + 1)).Trim();
				int long_min = (System.Int32) rdr.GetValue(6 + offset + 2);
				int long_sec = (System.Int32) rdr.GetValue(6 + offset + 3);

				// true selects the longitude format. Unlike the plan consumer, the decimal value
				// here is computed from deg/min/sec rather than read from a radian column.
				contourPt.lon_dec_noNull = UtilsGIS.FormatCoordinate(long_deg, long_ew, long_min, long_sec, true);
				contourPt.lon_dec = UtilsGIS.GetDegreesDecimal(long_deg, long_ew, long_min, long_sec);
			}
			else 
			{ 
				contourPt.lon_dec_noNull = ""; 
				contourPt.lon_dec = 0.0;
			}

			// Adiciona o Ponto de Contorno na coleção de saída
			this.rows.Add(contourPt);

		} // end addRow
	} // end class ContourPtConsumer
} // end namespace brivodex.br.ge06.sql
