/*
 * Extends OSAntData with site and point fields from the joined query. Each nullable number is held
 * as a value with a marker for null, plus display text. Its static constructor copies the comparer
 * table registered under the base type's full name, adds ascending and descending comparers for
 * the fields declared here, and stores the result in GenericComparer.comparersByType under this
 * type's name. Numeric comparers compare stored values directly, so marker values sort as the
 * smallest. String comparers put null before any text when ascending and after it when descending.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
/// <summary>OSRxTxAntGeoPtData</summary>
public class OSRxTxAntGeoPtData : OSAntData
{
/// <summary>
/// The consumer sets this to empty text when geo_key is null. The default constructor leaves it
/// null.
/// </summary>
protected String _geo_key_noNull;
protected int _geo_key; // -2147483648 if null data
protected String _geo_type;
protected String _ctry;
protected String _site_name;
protected String _zone_id;
protected String _radius_noNull;
protected double _radius; // -Infinity if null data
/// <summary>
/// _longitude and _latitude carry no null comment. The default constructor sets them to negative
/// infinity, but the consumer stores 0 when a coordinate group is null.
/// </summary>
protected String _longitude_noNull;
protected double _longitude;
protected String _latitude_noNull;
protected double _latitude;
protected String _site_alt_noNull;
protected int _site_alt; // -2147483648 if null data

/// <summary>Default constructor, for OSRxTxAntGeoPtData</summary>
public OSRxTxAntGeoPtData() : base() {
	// These defaults mark the numeric fields as null data. The _noNull strings and the string
	// fields stay null.
	this.geo_key = -2147483648;
	this.radius = Double.NegativeInfinity;
	this.longitude = Double.NegativeInfinity;
	this.latitude = Double.NegativeInfinity;
	this.site_alt = -2147483648;
}

/// <summary>Initialization constructor, for OSRxTxAntGeoPtData</summary>
public OSRxTxAntGeoPtData(
int __geo_key
, String __geo_key_noNull
, String __geo_type
, String __ctry
, String __site_name
, String __zone_id
, Double __radius
, String __radius_noNull
, Double __longitude
, String __longitude_noNull
, Double __latitude
, String __latitude_noNull
, int __site_alt
, String __site_alt_noNull
, bool __sel_flag
, int __id
, int __terrakey
, int __ant_key
, String __pwr_xyz
, Double __pwr_ant
, String __pwr_ant_noNull
, Double __pwr_dbw
, String __pwr_dbw_noNull
, Double __pwr_dens
, String __pwr_dens_noNull
, String __ant_dir
, Double __azm_max_e
, String __azm_max_e_noNull
, Double __bmwdth
, String __bmwdth_noNull
, Double __gain_max
, String __gain_max_noNull
, Double __gain_max_horizon
, String __gain_max_horizon_noNull
, String __polar
, Double __hgt_agl
, String __hgt_agl_noNull
, int __eff_hgtmax
, String __eff_hgtmax_noNull
) : base() {
	// Own properties go through their setters, while inherited values are written straight to
	// OSAntData's protected fields. The parameter order differs from the field order, so callers
	// must match it by position.
	this.geo_key = __geo_key;
	this.geo_key_noNull = __geo_key_noNull;
	this.geo_type = __geo_type;
	this.ctry = __ctry;
	this.site_name = __site_name;
	this.zone_id = __zone_id;
	this.radius = __radius;
	this.radius_noNull = __radius_noNull;
	this.longitude = __longitude;
	this.longitude_noNull = __longitude_noNull;
	this.latitude = __latitude;
	this.latitude_noNull = __latitude_noNull;
	this.site_alt = __site_alt;
	this.site_alt_noNull = __site_alt_noNull;
	this._sel_flag = __sel_flag;
	this._id = __id;
	this._terrakey = __terrakey;
	this._ant_key = __ant_key;
	this._pwr_xyz = __pwr_xyz;
	this._pwr_ant = __pwr_ant;
	this._pwr_ant_noNull = __pwr_ant_noNull;
	this._pwr_dbw = __pwr_dbw;
	this._pwr_dbw_noNull = __pwr_dbw_noNull;
	this._pwr_dens = __pwr_dens;
	this._pwr_dens_noNull = __pwr_dens_noNull;
	this._ant_dir = __ant_dir;
	this._azm_max_e = __azm_max_e;
	this._azm_max_e_noNull = __azm_max_e_noNull;
	this._bmwdth = __bmwdth;
	this._bmwdth_noNull = __bmwdth_noNull;
	this._gain_max = __gain_max;
	this._gain_max_noNull = __gain_max_noNull;
	this._gain_max_horizon = __gain_max_horizon;
	this._gain_max_horizon_noNull = __gain_max_horizon_noNull;
	this._polar = __polar;
	this._hgt_agl = __hgt_agl;
	this._hgt_agl_noNull = __hgt_agl_noNull;
	this._eff_hgtmax = __eff_hgtmax;
	this._eff_hgtmax_noNull = __eff_hgtmax_noNull;
}

/// <summary>
/// Runs once, before first use. It stores the table under this type's full name before filling it.
/// </summary>
static OSRxTxAntGeoPtData() {
	Hashtable tab = new Hashtable();
	GenericComparer.comparersByType["brivodex.br.ge06.sql.OSRxTxAntGeoPtData"] = tab;
	// Constructing aux runs OSAntData's instance constructor, which triggers any static
	// constructor of OSAntData, so its comparer table is registered before the lookup below.
	OSRxTxAntGeoPtData aux = new OSRxTxAntGeoPtData();
	Hashtable parentTab = (Hashtable)GenericComparer.comparersByType[aux.GetType().BaseType.FullName];
	if (parentTab != null) {
		IDictionaryEnumerator e = parentTab.GetEnumerator();
		while (e.MoveNext()) {
			tab[e.Key] = e.Value;
		}
	}
	// Bare and '+' keys get the ascending comparer and '-' keys the descending one. Same-named
	// parent keys are replaced.
	tab["geo_key"] = new OSRxTxAntGeoPtData_geo_key_ASC_Comparer();
	tab["+geo_key"] = new OSRxTxAntGeoPtData_geo_key_ASC_Comparer();
	tab["-geo_key"] = new OSRxTxAntGeoPtData_geo_key_DESC_Comparer();
	tab["geo_type"] = new OSRxTxAntGeoPtData_geo_type_ASC_Comparer();
	tab["+geo_type"] = new OSRxTxAntGeoPtData_geo_type_ASC_Comparer();
	tab["-geo_type"] = new OSRxTxAntGeoPtData_geo_type_DESC_Comparer();
	tab["ctry"] = new OSRxTxAntGeoPtData_ctry_ASC_Comparer();
	tab["+ctry"] = new OSRxTxAntGeoPtData_ctry_ASC_Comparer();
	tab["-ctry"] = new OSRxTxAntGeoPtData_ctry_DESC_Comparer();
	tab["site_name"] = new OSRxTxAntGeoPtData_site_name_ASC_Comparer();
	tab["+site_name"] = new OSRxTxAntGeoPtData_site_name_ASC_Comparer();
	tab["-site_name"] = new OSRxTxAntGeoPtData_site_name_DESC_Comparer();
	tab["zone_id"] = new OSRxTxAntGeoPtData_zone_id_ASC_Comparer();
	tab["+zone_id"] = new OSRxTxAntGeoPtData_zone_id_ASC_Comparer();
	tab["-zone_id"] = new OSRxTxAntGeoPtData_zone_id_DESC_Comparer();
	tab["radius"] = new OSRxTxAntGeoPtData_radius_ASC_Comparer();
	tab["+radius"] = new OSRxTxAntGeoPtData_radius_ASC_Comparer();
	tab["-radius"] = new OSRxTxAntGeoPtData_radius_DESC_Comparer();
	tab["longitude"] = new OSRxTxAntGeoPtData_longitude_ASC_Comparer();
	tab["+longitude"] = new OSRxTxAntGeoPtData_longitude_ASC_Comparer();
	tab["-longitude"] = new OSRxTxAntGeoPtData_longitude_DESC_Comparer();
	tab["latitude"] = new OSRxTxAntGeoPtData_latitude_ASC_Comparer();
	tab["+latitude"] = new OSRxTxAntGeoPtData_latitude_ASC_Comparer();
	tab["-latitude"] = new OSRxTxAntGeoPtData_latitude_DESC_Comparer();
	tab["site_alt"] = new OSRxTxAntGeoPtData_site_alt_ASC_Comparer();
	tab["+site_alt"] = new OSRxTxAntGeoPtData_site_alt_ASC_Comparer();
	tab["-site_alt"] = new OSRxTxAntGeoPtData_site_alt_DESC_Comparer();
}
public String geo_key_noNull {
get {
	return _geo_key_noNull;
}
set {
	_geo_key_noNull = value;
}
}
public int geo_key {
get {
	return _geo_key;
}
set {
	_geo_key = value;
}
}
public String geo_type {
get {
	return _geo_type;
}
set {
	_geo_type = value;
}
}
public String ctry {
get {
	return _ctry;
}
set {
	_ctry = value;
}
}
public String site_name {
get {
	return _site_name;
}
set {
	_site_name = value;
}
}
public String zone_id {
get {
	return _zone_id;
}
set {
	_zone_id = value;
}
}
public String radius_noNull {
get {
	return _radius_noNull;
}
set {
	_radius_noNull = value;
}
}
public double radius {
get {
	return _radius;
}
set {
	_radius = value;
}
}
public String longitude_noNull {
get {
	return _longitude_noNull;
}
set {
	_longitude_noNull = value;
}
}
public double longitude {
get {
	return _longitude;
}
set {
	_longitude = value;
}
}
public String latitude_noNull {
get {
	return _latitude_noNull;
}
set {
	_latitude_noNull = value;
}
}
public double latitude {
get {
	return _latitude;
}
set {
	_latitude = value;
}
}
public String site_alt_noNull {
get {
	return _site_alt_noNull;
}
set {
	_site_alt_noNull = value;
}
}
public int site_alt {
get {
	return _site_alt;
}
set {
	_site_alt = value;
}
}
}

public class OSRxTxAntGeoPtData_geo_key_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// int.CompareTo keeps Int32.MinValue, the null marker, below every real key.
return ((OSRxTxAntGeoPtData)x).geo_key.CompareTo(((OSRxTxAntGeoPtData)y).geo_key);
}
}

public class OSRxTxAntGeoPtData_geo_key_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// Negation reverses the order, putting null-marked keys last.
return -((OSRxTxAntGeoPtData)x).geo_key.CompareTo(((OSRxTxAntGeoPtData)y).geo_key);
}
}

public class OSRxTxAntGeoPtData_geo_type_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// Nulls come first and two nulls compare equal. Non-null text uses String.CompareTo, which
// compares by the current culture.
if ((x1.geo_type == null) && (y1.geo_type == null))
	return 0;
else if (x1.geo_type == null)
	return -1;
else if (y1.geo_type == null)
	return 1;
else
	return x1.geo_type.CompareTo(y1.geo_type);
}
}

public class OSRxTxAntGeoPtData_geo_type_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// Mirror of the ascending rule: nulls last, other text in reverse order.
if ((x1.geo_type == null) && (y1.geo_type == null))
	return 0;
else if (x1.geo_type == null)
	return 1;
else if (y1.geo_type == null)
	return -1;
else
	return -x1.geo_type.CompareTo(y1.geo_type);
}
}

public class OSRxTxAntGeoPtData_ctry_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// Same null-first rule as geo_type, applied to ctry.
if ((x1.ctry == null) && (y1.ctry == null))
	return 0;
else if (x1.ctry == null)
	return -1;
else if (y1.ctry == null)
	return 1;
else
	return x1.ctry.CompareTo(y1.ctry);
}
}

public class OSRxTxAntGeoPtData_ctry_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// Reverse of the ctry ascending order, with nulls last.
if ((x1.ctry == null) && (y1.ctry == null))
	return 0;
else if (x1.ctry == null)
	return 1;
else if (y1.ctry == null)
	return -1;
else
	return -x1.ctry.CompareTo(y1.ctry);
}
}

public class OSRxTxAntGeoPtData_site_name_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// Example: site names "B", null and "A" sort ascending as null, "A", "B".
if ((x1.site_name == null) && (y1.site_name == null))
	return 0;
else if (x1.site_name == null)
	return -1;
else if (y1.site_name == null)
	return 1;
else
	return x1.site_name.CompareTo(y1.site_name);
}
}

public class OSRxTxAntGeoPtData_site_name_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// The same three names sort descending as "B", "A", null.
if ((x1.site_name == null) && (y1.site_name == null))
	return 0;
else if (x1.site_name == null)
	return 1;
else if (y1.site_name == null)
	return -1;
else
	return -x1.site_name.CompareTo(y1.site_name);
}
}

public class OSRxTxAntGeoPtData_zone_id_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// Null zone_id values come first, then text in culture order.
if ((x1.zone_id == null) && (y1.zone_id == null))
	return 0;
else if (x1.zone_id == null)
	return -1;
else if (y1.zone_id == null)
	return 1;
else
	return x1.zone_id.CompareTo(y1.zone_id);
}
}

public class OSRxTxAntGeoPtData_zone_id_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
OSRxTxAntGeoPtData x1 = (OSRxTxAntGeoPtData)x;
OSRxTxAntGeoPtData y1 = (OSRxTxAntGeoPtData)y;
// Null zone_id values come last, then text in reverse order.
if ((x1.zone_id == null) && (y1.zone_id == null))
	return 0;
else if (x1.zone_id == null)
	return 1;
else if (y1.zone_id == null)
	return -1;
else
	return -x1.zone_id.CompareTo(y1.zone_id);
}
}

public class OSRxTxAntGeoPtData_radius_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// double.CompareTo puts NegativeInfinity, the null marker, below every real radius, and puts NaN
// below even that.
return ((OSRxTxAntGeoPtData)x).radius.CompareTo(((OSRxTxAntGeoPtData)y).radius);
}
}

public class OSRxTxAntGeoPtData_radius_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
return -((OSRxTxAntGeoPtData)x).radius.CompareTo(((OSRxTxAntGeoPtData)y).radius);
}
}

public class OSRxTxAntGeoPtData_longitude_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// A null coordinate group was stored as 0 by the consumer, so it sorts among real values near 0
// rather than at either end.
return ((OSRxTxAntGeoPtData)x).longitude.CompareTo(((OSRxTxAntGeoPtData)y).longitude);
}
}

public class OSRxTxAntGeoPtData_longitude_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
return -((OSRxTxAntGeoPtData)x).longitude.CompareTo(((OSRxTxAntGeoPtData)y).longitude);
}
}

public class OSRxTxAntGeoPtData_latitude_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// Example: latitudes -10.5, 0 (from a null group) and 20 sort ascending in that order.
return ((OSRxTxAntGeoPtData)x).latitude.CompareTo(((OSRxTxAntGeoPtData)y).latitude);
}
}

public class OSRxTxAntGeoPtData_latitude_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// Descending, the same values give 20, 0, -10.5.
return -((OSRxTxAntGeoPtData)x).latitude.CompareTo(((OSRxTxAntGeoPtData)y).latitude);
}
}

public class OSRxTxAntGeoPtData_site_alt_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// Int32.MinValue, used for a null altitude, puts those rows first when ascending.
return ((OSRxTxAntGeoPtData)x).site_alt.CompareTo(((OSRxTxAntGeoPtData)y).site_alt);
}
}

public class OSRxTxAntGeoPtData_site_alt_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
// Negation puts null altitudes last.
return -((OSRxTxAntGeoPtData)x).site_alt.CompareTo(((OSRxTxAntGeoPtData)y).site_alt);
}
}
}
