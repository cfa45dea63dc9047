/*
 * Turns data-reader rows into FmtvStatusData objects. FieldsForSQL supplies the four columns to
 * select, and AddRow reads them back by position starting at offset, then appends each new object
 * to rows.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace  brivodex.br.ge06.sql {

  /** Auto-generated add method for class FmtvStatusCollection. Costumized for class FmtvStatusData */  
  
  public class FmtvStatusConsumer : ReaderConsumer<FmtvStatusData>,IReaderConsumer<FmtvStatusData> {
	public override string FieldsForSQL {
		get{ return " t.terrakey , " +
 " t.status_typ , " +
 " t.status , " +
 " t.d_status_eff "; } 
	}
	public override int FieldCount	{
		get{ return 4; }
	}
	public override void AddRow(IDataReader rdr, int offset) {
			FmtvStatusData row = new FmtvStatusData();
		    	
		    	// The indices must follow the column order in FieldsForSQL. Each direct cast needs
		    	// a non-null value of exactly that type, and the strings are trimmed of
		    	// surrounding whitespace.
		    	row.terrakey = (int) rdr.GetValue( offset );
			    	
		    	row.status_typ = ((string)rdr.GetValue( 1 + offset)).Trim();
			    	
		    	row.status = ((string)rdr.GetValue( 2 + offset)).Trim();
			    	
		    	row.d_status_eff = (DateTime) rdr.GetValue( 3 + offset );
			rows.Add( row );
	} 
  }
}
