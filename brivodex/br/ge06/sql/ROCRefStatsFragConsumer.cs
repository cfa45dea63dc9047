/*
 * Reads two columns, id and then stats_frag, into a ROCRefStatsFragData starting at the given
 * offset. stats_frag is trimmed, and since it is cast without a null check, that column must hold
 * a value.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{

	/// <summary>
	/// Reads ROCRefStatsFrag rows from a data reader.
	/// </summary>
	public class ROCRefStatsFragConsumer:ReaderConsumer<ROCRefStatsFragData>
	{
		public override string FieldsForSQL
		{
			get
			{
				return " t.id " + 
				  " , " + " t.stats_frag ";
			}
		}

		public override int FieldCount
		{
			get
			{
				return 2;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			ROCRefStatsFragData d = new ROCRefStatsFragData();
			d.id = (int) rdr.GetValue(0 + offset);
			d.stats_frag = ((string) rdr.GetValue(0 + 1 + offset)).Trim();
			rows.Add(d);
		}
	}
}
