/*
 * Turns each reader row into an AdmIn1000Data, reading groupkey from offset and adm from offset
 * plus one, matching the order of FieldsForSQL.
 */
using System;
using System.Data;

namespace brivodex.br.ge06.sql
{
	public class AdmIn1000Consumer : brivodex.br.ge06.utils.ReaderConsumer<AdmIn1000Data>{
		public override string FieldsForSQL {
			get {
				return " t.groupkey ,  t.adm ";
			}
		}
		
		public override int FieldCount {
			get {
				return 2;
			}
		}
		
		public override void AddRow(IDataReader rdr, int offset){
			var row = new AdmIn1000Data();
			row.groupkey    = 	(int)rdr.GetValue(      offset);
			row.adm         = 	((string)rdr.GetValue(1 + offset)).Trim();
			rows.Add(row);
		}
	}
}
