/*
 * Builds OSRxTxAntGeoPtData rows from a joined query over aliases a, g and p. AddRow reads the 31
 * selected columns by position from offset, so they must appear in exactly this order. A null
 * numeric column gets a marker value, negative infinity for doubles and Int32.MinValue for ints,
 * plus empty display text; a non-null value also keeps its ToString text. Latitude and longitude
 * are each read from a group of five columns and become formatted text plus a number.
 */
using System;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
public class OSRxTxAntGeoPtConsumer : ReaderConsumer<OSRxTxAntGeoPtData>
{
/// <summary>
/// This column order fixes the positions used in AddRow. Adding or reordering a column means
/// updating FieldCount and every offset there.
/// </summary>
public override string FieldsForSQL {
get {
	return " a.terrakey " + 
	" , " + " a.ant_key " + 
	" , " + " a.pwr_xyz " + 
	" , " + " a.pwr_ant " + 
	" , " + " a.pwr_dbw " + 
	" , " + " a.pwr_dens " + 
	" , " + " a.ant_dir " + 
	" , " + " a.azm_max_e " + 
	" , " + " a.bmwdth " + 
	" , " + " a.gain_max " + 
	" , " + " a.gain_max_horizon " + 
	" , " + " a.polar " + 
	" , " + " a.hgt_agl " + 
	" , " + " a.eff_hgtmax " + 
	" , " + " g.geo_key " + 
	" , " + " g.geo_type " + 
	" , " + " g.ctry " + 
	" , " + " g.site_name " + 
	" , " + " g.zone_id " + 
	" , " + " g.radius " + 
	" , " + " p.lat_deg " + 
	" , " + " p.lat_ns " + 
	" , " + " p.lat_min " + 
	" , " + " p.lat_sec " + 
	" , " + " p.lat_rdn " + 
	" , " + " p.long_deg " + 
	" , " + " p.long_ew " + 
	" , " + " p.long_min " + 
	" , " + " p.long_sec " + 
	" , " + " p.long_rdn " + 
	" , " + " p.site_alt ";
}
}
/// <summary>
/// Must equal the number of columns listed in FieldsForSQL.
/// </summary>
public override int FieldCount {
get {
	return 31;
}
}

/// <summary>
/// offset is the reader position of terrakey, which lets this block sit after other columns in a
/// wider select. terrakey and ant_key are cast without a null check.
/// </summary>
public override void AddRow(IDataReader rdr, int offset) {
OSRxTxAntGeoPtData row;
row = new OSRxTxAntGeoPtData();
row.terrakey = (int)rdr.GetValue(offset);
row.ant_key = (int)rdr.GetValue(1 + offset);
{
// A null string column leaves the property unset rather than storing empty text.
object val = rdr.GetValue(2 + offset);
if (!IsNull(val))
{
	row.pwr_xyz = ((String)val).Trim();
}
}
{
object val = rdr.GetValue(3 + offset);
if (!IsNull(val))
{
	row.pwr_ant = (double)val;
row.pwr_ant_noNull = row.pwr_ant.ToString();
} else {
	// NegativeInfinity marks a null double, so the value still compares as a number, below every
	// real one. The _noNull text stays empty.
	row.pwr_ant = Double.NegativeInfinity;
row.pwr_ant_noNull = "";
}
}
{
object val = rdr.GetValue(4 + offset);
if (!IsNull(val))
{
	row.pwr_dbw = (double)val;
row.pwr_dbw_noNull = row.pwr_dbw.ToString();
} else {
	row.pwr_dbw = Double.NegativeInfinity;
row.pwr_dbw_noNull = "";
}
}
{
object val = rdr.GetValue(5 + offset);
if (!IsNull(val))
{
	row.pwr_dens = (double)val;
row.pwr_dens_noNull = row.pwr_dens.ToString();
} else {
	row.pwr_dens = Double.NegativeInfinity;
row.pwr_dens_noNull = "";
}
}
{
object val = rdr.GetValue(6 + offset);
if (!IsNull(val))
{
	row.ant_dir = ((String)val).Trim();
}
}
{
object val = rdr.GetValue(7 + offset);
if (!IsNull(val))
{
	row.azm_max_e = (double)val;
row.azm_max_e_noNull = row.azm_max_e.ToString();
} else {
	row.azm_max_e = Double.NegativeInfinity;
row.azm_max_e_noNull = "";
}
}
{
object val = rdr.GetValue(8 + offset);
if (!IsNull(val))
{
	row.bmwdth = (double)val;
row.bmwdth_noNull = row.bmwdth.ToString();
} else {
	row.bmwdth = Double.NegativeInfinity;
row.bmwdth_noNull = "";
}
}
{
object val = rdr.GetValue(9 + offset);
if (!IsNull(val))
{
	row.gain_max = (double)val;
row.gain_max_noNull = row.gain_max.ToString();
} else {
	row.gain_max = Double.NegativeInfinity;
row.gain_max_noNull = "";
}
}
{
object val = rdr.GetValue(10 + offset);
if (!IsNull(val))
{
	row.gain_max_horizon = (double)val;
row.gain_max_horizon_noNull = row.gain_max_horizon.ToString();
} else {
	row.gain_max_horizon = Double.NegativeInfinity;
row.gain_max_horizon_noNull = "";
}
}
{
object val = rdr.GetValue(11 + offset);
if (!IsNull(val))
{
	row.polar = ((String)val).Trim();
}
}
{
object val = rdr.GetValue(12 + offset);
if (!IsNull(val))
{
	row.hgt_agl = (double)val;
row.hgt_agl_noNull = row.hgt_agl.ToString();
} else {
	row.hgt_agl = Double.NegativeInfinity;
row.hgt_agl_noNull = "";
}
}
{
object val = rdr.GetValue(13 + offset);
if (!IsNull(val))
{
	row.eff_hgtmax = (int)val;
row.eff_hgtmax_noNull = row.eff_hgtmax.ToString();
} else {
	// Int32.MinValue plays the same null-marker role for integer columns.
	row.eff_hgtmax = Int32.MinValue;
row.eff_hgtmax_noNull = "";
}
}
{
object val = rdr.GetValue(14 + offset);
if (!IsNull(val))
{
	row.geo_key = (int)val;
row.geo_key_noNull = row.geo_key.ToString();
} else {
	row.geo_key = Int32.MinValue;
row.geo_key_noNull = "";
}
}
{
object val = rdr.GetValue(15 + offset);
if (!IsNull(val))
{
	row.geo_type = ((String)val).Trim();
}
}
{
object val = rdr.GetValue(16 + offset);
if (!IsNull(val))
{
	row.ctry = ((String)val).Trim();
}
}
{
object val = rdr.GetValue(17 + offset);
if (!IsNull(val))
{
	row.site_name = ((String)val).Trim();
}
}
{
object val = rdr.GetValue(18 + offset);
if (!IsNull(val))
{
	row.zone_id = ((String)val).Trim();
}
}
{
object val = rdr.GetValue(19 + offset);
if (!IsNull(val))
{
	row.radius = (double)val;
row.radius_noNull = row.radius.ToString();
} else {
	row.radius = Double.NegativeInfinity;
row.radius_noNull = "";
}
}
{
// Latitude spans five columns: lat_deg at 20, lat_ns at 21, lat_min at 22, lat_sec at 23 and
// lat_rdn at 24. Only lat_deg decides whether the group counts as null.
object val = rdr.GetValue(20 + offset);
if (!IsNull(val))
{
	// Ingres has VARCHAR's size FIXED, so the strings have trailing blanks, I have to trim 'em! :-(
object min = rdr.GetValue(20 + offset + 3);
// A null lat_sec becomes 0. lat_ns, lat_min and lat_rdn are cast without a null check.
int min_int = IsNull(min) ? 0 : (int)min;
// The last argument is false for latitude and true for longitude. lat_rdn becomes the numeric
// latitude.
row.latitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(20 + offset), ((String)rdr.GetValue(20 + offset + 1)).Trim(), (int)rdr.GetValue(20 + offset + 2), min_int, false);
row.latitude = (double)rdr.GetValue(20 + offset + 4);
} else {
	// A null group stores 0, not the constructor's negative infinity, so such rows sort like a
	// latitude of 0.
	row.latitude_noNull = ""; row.latitude = 0;
}
}
{
// Same pattern on columns 25 to 29: long_deg, long_ew, long_min, long_sec (null taken as 0) and
// long_rdn.
object val = rdr.GetValue(25 + offset);
if (!IsNull(val))
{
	// Ingres has VARCHAR's size FIXED, so the strings have trailing blanks, I have to trim 'em! :-(
object min = rdr.GetValue(25 + offset + 3);
int min_int = IsNull(min) ? 0 : (int)min;
row.longitude_noNull = cf.FormatCoordinate((int)rdr.GetValue(25 + offset), ((String)rdr.GetValue(25 + offset + 1)).Trim(), (int)rdr.GetValue(25 + offset + 2), min_int, true);
row.longitude = (double)rdr.GetValue(25 + offset + 4);
} else {
	row.longitude_noNull = ""; row.longitude = 0;
}
}
{
// Column 30 is the last of the 31 counted by FieldCount.
object val = rdr.GetValue(30 + offset);
if (!IsNull(val))
{
	row.site_alt = (int)val;
row.site_alt_noNull = row.site_alt.ToString();
} else {
	row.site_alt = Int32.MinValue;
row.site_alt_noNull = "";
}
}
// The finished row is appended to rows, the list inherited from ReaderConsumer.
rows.Add(row);
}

}
}
