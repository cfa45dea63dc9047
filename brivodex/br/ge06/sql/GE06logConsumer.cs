/*
 * Turns data-reader rows into GE06logData objects. FieldsForSQL lists five columns, and AddRow
 * reads them by position from offset, trims the two strings and appends each object to rows.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace  brivodex.br.ge06.sql {

  /** Auto-generated add method for class GE06logCollection. Costumized for class GE06logData */  
  
  public class GE06logConsumer : ReaderConsumer<GE06logData>,IReaderConsumer<GE06logData> {
	public override string FieldsForSQL {
		get{ return " t.terrakey , " +
 " t.id , " +
 " t.username , " +
 " t.operation , " +
 " t.date_op "; } 
	}
	public override int FieldCount	{
		get{ return 5; }
	}
	public override void AddRow(IDataReader rdr, int offset) {
			GE06logData row = new GE06logData();
		    	
		    	// The column indices must match the order in FieldsForSQL. Each direct cast needs
		    	// a non-null value of exactly that type.
		    	row.terrakey = (int) rdr.GetValue( offset );
			    	
		    	row.id = (int) rdr.GetValue( 1 + offset );
			    	
		    	row.username = ((string)rdr.GetValue( 2 + offset)).Trim();
			    	
		    	row.operation = ((string)rdr.GetValue( 3 + offset)).Trim();
			    	
		    	row.date_op = (DateTime) rdr.GetValue( 4 + offset );
			rows.Add( row );
	} 
  }
}
