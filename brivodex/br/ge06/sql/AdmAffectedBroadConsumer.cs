/*
 * Turns each reader row into an AdmAffectedBroadData, reading the two columns named in
 * FieldsForSQL in that same order, starting at offset.
 */
using System;
using System.Data;

namespace brivodex.br.ge06.sql
{
	public class AdmAffectedBroadConsumer : brivodex.br.ge06.utils.ReaderConsumer<AdmAffectedBroadData>{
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
			var row = new AdmAffectedBroadData();
			row.groupkey    = 	(int)rdr.GetValue(      offset);
			// A DBNull in this column fails the string cast.
			row.adm         = 	((string)rdr.GetValue(1 + offset)).Trim();
			rows.Add(row);
		}
	}
}
