/*
 * Turns each row of a data reader into a ConformityCalcPtData and appends it to the inherited rows
 * list. FieldsForSQL supplies the select list, FieldCount reports how many columns it has, and
 * AddRow reads the same columns back by position starting at offset, so all three must change
 * together. The nine field-strength columns may be null: a null becomes negative infinity with an
 * empty text form. All other columns are cast directly.
 */
using System;
using System.Data;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.sql;

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// STS Consumer for table ConformityCalcPt.
	/// </summary>
	public class ConformityCalcPtConsumer : ReaderConsumer<ConformityCalcPtData> 
	{
		/// <summary>
		/// Each column is qualified with alias t, so the query this text is placed in must name the
		/// table t. AddRow reads the columns in exactly this order.
		/// </summary>
		public override string FieldsForSQL 
		{
			get 
			{
				return " t.groupkey " + 
							",  t.dist " + 
							",  t.azm " +
							",  t.lat_dec " + 
							",  t.lon_dec " + 
							",  t.impl_fs " + 
							",  t.envelope_fs " + 
							",  t.delta_fs " + 
							",  t.impl_fs_h " + 
							",  t.envelope_fs_h " + 
							",  t.delta_fs_h " + 
							",  t.impl_fs_v " + 
							",  t.envelope_fs_v " + 
							",  t.delta_fs_v " + 
							",  t.rx_ant_hgt " + 
							",  t.system_type "; 
			}
		}

		/// <summary>
		/// Must equal the number of columns listed in FieldsForSQL, which is 16.
		/// </summary>
		public override int FieldCount 
		{
			get 
			{
				return 16;
			}
		}

		/// <summary>
		/// offset shifts every ordinal. With offset 4, groupkey is read from column 4 and
		/// system_type from column 19. The id and sel_flag properties are never set here and keep
		/// their defaults of 0 and false.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset) 
		{
			ConformityCalcPtData row = new ConformityCalcPtData();

			// Unboxing needs the exact stored type, so a null or a value of another numeric type
			// in these columns throws InvalidCastException.
			row.groupkey = (int)rdr.GetValue(0 + offset);
			row.dist = (float)rdr.GetValue(1 + offset);
			row.azm = (float)rdr.GetValue(2 + offset);
			row.lat_dec = (float)rdr.GetValue(3 + offset);
			// The text form of each coordinate is built right after its float. The second argument
			// is false for latitude and true for longitude.
			row.lat_dec_noNull = cf.FormatCoordinate(row.lat_dec, false);
			row.lon_dec = (float)rdr.GetValue(4 + offset);
			row.lon_dec_noNull = cf.FormatCoordinate(row.lon_dec, true);
			// Example: a null in column 5 + offset leaves impl_fs at negative infinity and
			// impl_fs_noNull empty, while 12.5 gives 12.5 and its current-culture string.
			object val_5 = rdr.GetValue(5 + offset);
			{
				if (!IsNull(val_5))
				{
					row.impl_fs = (float)val_5;
					row.impl_fs_noNull = row.impl_fs.ToString();
				}
				else
				{
					row.impl_fs = Single.NegativeInfinity;
					row.impl_fs_noNull = "";
				}
			}

			object val_6 = rdr.GetValue(6 + offset);
			{
				if (!IsNull(val_6))
				{
					row.envelope_fs = (float)val_6;
					row.envelope_fs_noNull = row.envelope_fs.ToString();
				}
				else
				{
					row.envelope_fs = Single.NegativeInfinity;
					row.envelope_fs_noNull = "";
				}
			}

			object val_7 = rdr.GetValue(7 + offset);
			{
				if (!IsNull(val_7))
				{
					row.delta_fs = (float)val_7;
					row.delta_fs_noNull = row.delta_fs.ToString();
				}
				else
				{
					row.delta_fs = Single.NegativeInfinity;
					row.delta_fs_noNull = "";
				}
			}

			object val_8 = rdr.GetValue(8 + offset);
			{
				if (!IsNull(val_8))
				{
					row.impl_fs_h = (float)val_8;
					row.impl_fs_h_noNull = row.impl_fs_h.ToString();
				}
				else
				{
					row.impl_fs_h = Single.NegativeInfinity;
					row.impl_fs_h_noNull = "";
				}
			}

			object val_9 = rdr.GetValue(9 + offset);
			{
				if (!IsNull(val_9))
				{
					row.envelope_fs_h = (float)val_9;
					row.envelope_fs_h_noNull = row.envelope_fs_h.ToString();
				}
				else
				{
					row.envelope_fs_h = Single.NegativeInfinity;
					row.envelope_fs_h_noNull = "";
				}
			}

			object val_10 = rdr.GetValue(10 + offset);
			{
				if (!IsNull(val_10))
				{
					row.delta_fs_h = (float)val_10;
					row.delta_fs_h_noNull = row.delta_fs_h.ToString();
				}
				else
				{
					row.delta_fs_h = Single.NegativeInfinity;
					row.delta_fs_h_noNull = "";
				}
			}

			object val_11 = rdr.GetValue(11 + offset);
			{
				if (!IsNull(val_11))
				{
					row.impl_fs_v = (float)val_11;
					row.impl_fs_v_noNull = row.impl_fs_v.ToString();
				}
				else
				{
					row.impl_fs_v = Single.NegativeInfinity;
					row.impl_fs_v_noNull = "";
				}
			}

			object val_12 = rdr.GetValue(12 + offset);
			{
				if (!IsNull(val_12))
				{
					row.envelope_fs_v = (float)val_12;
					row.envelope_fs_v_noNull = row.envelope_fs_v.ToString();
				}
				else
				{
					row.envelope_fs_v = Single.NegativeInfinity;
					row.envelope_fs_v_noNull = "";
				}
			}

			object val_13 = rdr.GetValue(13 + offset);
			{
				if (!IsNull(val_13))
				{
					row.delta_fs_v = (float)val_13;
					row.delta_fs_v_noNull = row.delta_fs_v.ToString();
				}
				else
				{
					row.delta_fs_v = Single.NegativeInfinity;
					row.delta_fs_v_noNull = "";
				}
			}

			row.rx_ant_hgt = (float)rdr.GetValue(14 + offset);
			// Trim removes leading and trailing white space. A null column throws on the cast
			// before Trim is reached.
			row.system_type = ((string)rdr.GetValue(15 + offset)).Trim();

			// Each call appends exactly one row. Rows are not checked for duplicates.
			this.rows.Add(row);
		}
	}
}
