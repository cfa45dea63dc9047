/*
 * Builds one OSAntData object from one antenna row of a database reader and appends it to the
 * inherited rows collection. FieldsForSQL gives the select-list fragment for table alias a.
 * FieldCount says how many columns that fragment takes. AddRow reads those columns by position,
 * starting at an offset the caller passes in, so all three members must stay in step. A null
 * numeric column becomes a sentinel value with an empty text twin, and a null text column stays
 * null.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class OSAntConsumer : ReaderConsumer<OSAntData> 
	{
		/// <summary>
		/// The column order here is the ordinal order AddRow reads: terrakey at offset, ant_key at
		/// offset+1, and so on through eff_hgtmax at offset+13.
		/// </summary>
		public override String FieldsForSQL {
          get { return " a.terrakey , " +
                       " a.ant_key , " +
                       " a.pwr_xyz , " +
                       " a.pwr_ant , " +
                       " a.pwr_dbw , " +
                       " a.pwr_dens , " +
                       " a.ant_dir , " +
                       " a.azm_max_e , " +
                       " a.bmwdth , " +
                       " a.gain_max , " +
                       " a.gain_max_horizon , " +
                       " a.polar , " +
                       " a.hgt_agl , " +
                       " a.eff_hgtmax ";}}

		/// <summary>
		/// Must equal the fourteen columns listed in FieldsForSQL, because AddRow reads ordinals
		/// offset through offset+13.
		/// </summary>
		public override int FieldCount { get { return 14; } }

		public override void AddRow(IDataReader rdr, int offset) 
		{
			OSAntData r = new OSAntData();
			
			// The two key columns are cast with no null check, so they must come back as non-null
			// int values or the cast throws InvalidCastException.
			r.terrakey = (int)rdr.GetValue(offset);
			r.ant_key = (int)rdr.GetValue(1 + offset);
			
			Object val2 = rdr.GetValue(2 + offset);
			// Text columns are trimmed; when the column is null the property is not assigned and
			// stays null.
			if (!IsNull(val2)) r.pwr_xyz = ((String)val2).Trim();

			Object val3 = rdr.GetValue(3 + offset);
			// A present value also fills the text twin through ToString, which uses the current
			// culture. A null gives NegativeInfinity and an empty string; for example, a null
			// pwr_ant yields pwr_ant = -Infinity and pwr_ant_noNull = "".
			if (!IsNull(val3)) { r.pwr_ant = (double)val3; r.pwr_ant_noNull = r.pwr_ant.ToString(); }
			else { r.pwr_ant = Double.NegativeInfinity; r.pwr_ant_noNull = ""; }

			Object val4 = rdr.GetValue(4 + offset);
			if (!IsNull(val4)) { r.pwr_dbw = (double)val4; r.pwr_dbw_noNull = r.pwr_dbw.ToString(); }
			else { r.pwr_dbw = Double.NegativeInfinity; r.pwr_dbw_noNull = ""; }

			Object val5 = rdr.GetValue(5 + offset);
			if (!IsNull(val5)) { r.pwr_dens = (double)val5; r.pwr_dens_noNull = r.pwr_dens.ToString(); }
			else { r.pwr_dens = Double.NegativeInfinity; r.pwr_dens_noNull = ""; }

			Object val6 = rdr.GetValue(6 + offset);
			if (!IsNull(val6)) r.ant_dir = ((String)val6).Trim();

			Object val7 = rdr.GetValue(7 + offset);
			if (!IsNull(val7)) { r.azm_max_e = (double)val7; r.azm_max_e_noNull = r.azm_max_e.ToString(); }
			else { r.azm_max_e = Double.NegativeInfinity; r.azm_max_e_noNull = ""; }

			Object val8 = rdr.GetValue(8 + offset);
			if (!IsNull(val8)) { r.bmwdth = (double)val8; r.bmwdth_noNull = r.bmwdth.ToString(); }
			else { r.bmwdth = Double.NegativeInfinity; r.bmwdth_noNull = ""; }

			Object val9 = rdr.GetValue(9 + offset);
			if (!IsNull(val9)) { r.gain_max = (double)val9; r.gain_max_noNull = r.gain_max.ToString(); }
			else { r.gain_max = Double.NegativeInfinity; r.gain_max_noNull = ""; }

			Object val10 = rdr.GetValue(10 + offset);
			if (!IsNull(val10)) { r.gain_max_horizon = (double)val10; r.gain_max_horizon_noNull = r.gain_max_horizon.ToString(); }
			else { r.gain_max_horizon = Double.NegativeInfinity; r.gain_max_horizon_noNull = ""; }

			Object val11 = rdr.GetValue(11 + offset);
			if (!IsNull(val11)) r.polar = ((String)val11).Trim();

			Object val12 = rdr.GetValue(12 + offset);
			if (!IsNull(val12)) { r.hgt_agl = (double)val12; r.hgt_agl_noNull = r.hgt_agl.ToString(); }
			else { r.hgt_agl = Double.NegativeInfinity; r.hgt_agl_noNull = ""; }

			Object val13 = rdr.GetValue(13 + offset);
			// This is the only nullable integer column, so its missing-value sentinel is
			// int.MinValue instead of NegativeInfinity.
			if (!IsNull(val13)) { r.eff_hgtmax = (int)val13; r.eff_hgtmax_noNull = r.eff_hgtmax.ToString(); }
			else { r.eff_hgtmax = int.MinValue; r.eff_hgtmax_noNull = ""; }

			rows.Add(r);
		}
	}
}
