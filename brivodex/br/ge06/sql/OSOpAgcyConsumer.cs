/*
 * Maps a two-column select of terrakey and op_agcy onto OSOpAgcyData rows, reading from the given
 * offset and trimming the agency text.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
public class OSOpAgcyConsumer : ReaderConsumer<OSOpAgcyData>
{
public override string FieldsForSQL {
get {
	return " t.terrakey " + 
	" , " + " t.op_agcy ";
}
}
public override int FieldCount {
get {
	return 2;
}
}

public override void AddRow(IDataReader rdr, int offset) {
OSOpAgcyData row;
row = new OSOpAgcyData();
row.terrakey = (int)rdr.GetValue(offset);
row.op_agcy = ((String)rdr.GetValue(1 + offset)).Trim();
rows.Add(row);
}

}
}
