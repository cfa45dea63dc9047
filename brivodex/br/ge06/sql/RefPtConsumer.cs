/*
 * Turns each reader row into a RefPtData, reading groupkey, lat_dec and lon_dec from offset onward
 * in FieldsForSQL order, and storing the string cf.FormatCoordinate returns for each coordinate.
 */
using System.Data;

namespace brivodex.br.ge06.sql
{
	public class RefPtConsumer : brivodex.br.ge06.utils.ReaderConsumer<RefPtData>{
		public override string FieldsForSQL {
			get {
				return " t.groupkey ,  t.lat_dec ,  t.lon_dec ";
			}
		}
		
		public override int FieldCount {
			get {
				return 3;
			}
		}
		
		public override void AddRow(IDataReader rdr, int offset){
			var row = new RefPtData();
			row.groupkey    = 	(int)rdr.GetValue(      offset);
			// A DBNull coordinate fails the double cast.
			row.lat_dec     = 	(double)rdr.GetValue(1 + offset);
			row.lat_dec_noNull = 	cf.FormatCoordinate(row.lat_dec,false);
			row.lon_dec     = 	(double)rdr.GetValue(2 + offset);
			row.lon_dec_noNull = 	cf.FormatCoordinate(row.lon_dec,true);
			rows.Add(row);
		}
	}
}
