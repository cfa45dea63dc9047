/*
 * Holds one operating-agency row and registers a table of sort comparers for its type in
 * GenericComparer.comparersByType, keyed by property name. A bare or '+'-prefixed key selects
 * ascending order and a '-' prefix selects descending. The table starts as a copy of the base
 * type's table when one is registered under the base type's full name.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
/// <summary>OSOpAgcyData</summary>
public class OSOpAgcyData : ITerrakeyable, ISelectFlaggable
{
protected bool _sel_flag;
protected int _id;
protected int _terrakey;
protected String _op_agcy;

/// <summary>Default constructor, for OSOpAgcyData</summary>
public OSOpAgcyData() : base() {
}

/// <summary>Initialization constructor, for OSOpAgcyData</summary>
public OSOpAgcyData(
bool __sel_flag
, int __id
, int __terrakey
, String __op_agcy
) : base() {
	this.sel_flag = __sel_flag;
	this.id = __id;
	this.terrakey = __terrakey;
	this.op_agcy = __op_agcy;
}

/// <summary>
/// Runs once, before the type is first used. The table is stored under the full type name before it
/// is filled, and aux exists only to reach the base type's name.
/// </summary>
static OSOpAgcyData() {
	Hashtable tab = new Hashtable();
	GenericComparer.comparersByType["brivodex.br.ge06.sql.OSOpAgcyData"] = tab;
	OSOpAgcyData aux = new OSOpAgcyData();
	Hashtable parentTab = (Hashtable)GenericComparer.comparersByType[aux.GetType().BaseType.FullName];
	if (parentTab != null) {
		IDictionaryEnumerator e = parentTab.GetEnumerator();
		while (e.MoveNext()) {
			tab[e.Key] = e.Value;
		}
	}
	// Own keys are written after the inherited copy, so they replace any parent entry with the
	// same name.
	tab["sel_flag"] = new OSOpAgcyData_sel_flag_ASC_Comparer();
	tab["+sel_flag"] = new OSOpAgcyData_sel_flag_ASC_Comparer();
	tab["-sel_flag"] = new OSOpAgcyData_sel_flag_DESC_Comparer();
	tab["id"] = new OSOpAgcyData_id_ASC_Comparer();
	tab["+id"] = new OSOpAgcyData_id_ASC_Comparer();
	tab["-id"] = new OSOpAgcyData_id_DESC_Comparer();
	tab["terrakey"] = new OSOpAgcyData_terrakey_ASC_Comparer();
	tab["+terrakey"] = new OSOpAgcyData_terrakey_ASC_Comparer();
	tab["-terrakey"] = new OSOpAgcyData_terrakey_DESC_Comparer();
	tab["op_agcy"] = new OSOpAgcyData_op_agcy_ASC_Comparer();
	tab["+op_agcy"] = new OSOpAgcyData_op_agcy_ASC_Comparer();
	tab["-op_agcy"] = new OSOpAgcyData_op_agcy_DESC_Comparer();
}

public bool sel_flag {
get {
	return _sel_flag;
}
set {
	_sel_flag = value;
}
}
public int id {
get {
	return _id;
}
set {
	_id = value;
}
}
public int terrakey {
get {
	return _terrakey;
}
set {
	_terrakey = value;
}
}
public String op_agcy {
get {
	return _op_agcy;
}
set {
	_op_agcy = value;
}
}
}

public class OSOpAgcyData_sel_flag_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
return ((OSOpAgcyData)x).sel_flag.CompareTo(((OSOpAgcyData)y).sel_flag);
}
}

/// <summary>
/// Negates the ascending result. bool sorts false before true, so here true comes first.
/// </summary>
public class OSOpAgcyData_sel_flag_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
return -((OSOpAgcyData)x).sel_flag.CompareTo(((OSOpAgcyData)y).sel_flag);
}
}

public class OSOpAgcyData_id_ASC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
return ((OSOpAgcyData)x).id.CompareTo(((OSOpAgcyData)y).id);
}
}

public class OSOpAgcyData_id_DESC_Comparer : IComparer
{
public int Compare(Object x, Object y) {
return -((OSOpAgcyData)x).id.CompareTo(((OSOpAgcyData)y).id);
}
}
}
