/*
 * Turns each reader row into a NoticeFmtvTargetData: FieldsForSQL gives the select list,
 * FieldCount its width, and AddRow reads those columns from a caller-given offset and appends the
 * object to rows.
 */
using brivodex.br.ge06.utils;
using System;
using System.Data;

/// <summary>
///This is Consumer class file for NoticeFmtvTarget
///</summary>
namespace brivodex.br.ge06.sql
{
	public class NoticeFmtvTargetConsumer : ReaderConsumer<NoticeFmtvTargetData>
	{
		public override string FieldsForSQL
		{
			get 
			{
				return " t.terrakey " 
						+ ",  t.target " 
						+ ",  t.action " 
						;
			}
		}
		public override int FieldCount
		{
			get 
			{
				return 3;
			}
		}
		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeFmtvTargetData rowData = new NoticeFmtvTargetData();

			rowData.terrakey = (int)rdr.GetValue(0 + offset);

			rowData.target = (int)rdr.GetValue(1 + offset);

			rowData.action = ((string)rdr.GetValue(2 + offset)).Trim();

			rows.Add(rowData);
		}
	}
}
