/*
 * Turns data-reader rows into GE06MaestroData objects. FieldsForSQL names six columns, and AddRow
 * reads them back by position from offset and appends each object to rows. The d_start and
 * d_complete columns may be null; each one yields both a DateTime and a text copy.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace  brivodex.br.ge06.sql {

  /** Auto-generated add method for class GE06MaestroCollection. Costumized for class GE06MaestroData */  
  
  public class GE06MaestroConsumer : ReaderConsumer<GE06MaestroData>,IReaderConsumer<GE06MaestroData> {
	public override string FieldsForSQL {
		get{ return " t.terrakey , " +
 " t.guid , " +
 " t.exam_type , " +
 " t.d_request , " +
 " t.d_start , " +
 " t.d_complete "; } 
	}
	public override int FieldCount	{
		get{ return 6; }
	}
	public override void AddRow(IDataReader rdr, int offset) {
			GE06MaestroData row = new GE06MaestroData();
		    	
		    	// These first four columns must be non-null values of exactly the cast types, in
		    	// the same order as FieldsForSQL.
		    	row.terrakey = (int) rdr.GetValue( offset );
			    	
		    	row.guid = ((string)rdr.GetValue( 1 + offset)).Trim();
			    	
		    	row.exam_type = ((string)rdr.GetValue( 2 + offset)).Trim();
			    	
		    	row.d_request = (DateTime) rdr.GetValue( 3 + offset );
			    	
			{
				object obj = rdr.GetValue( 4 + offset);
		    	// When IsNull reports a value, the DateTime becomes DateTime.MinValue and the text
		    	// becomes empty. The d_start comparers therefore sort such rows before all real
		    	// dates.
		    	if( ! IsNull(obj) ) {
					row.d_start = (DateTime) obj;
		    		// ToShortDateString formats the date with the current culture's short date
		    		// pattern.
		    		row.d_start_noNull	=	row.d_start.ToShortDateString();
		    	} else {
					row.d_start = default(DateTime);
		    		row.d_start_noNull	=	"";
				}
			}
			    	
			{
				object obj = rdr.GetValue( 5 + offset);
		    	if( ! IsNull(obj) ) {
					row.d_complete = (DateTime) obj;
		    		row.d_complete_noNull	=	row.d_complete.ToShortDateString();
		    	} else {
					row.d_complete = default(DateTime);
		    		row.d_complete_noNull	=	"";
				}
			}
			rows.Add( row );
	} 
  }
}
