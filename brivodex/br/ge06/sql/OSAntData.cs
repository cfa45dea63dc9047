/*
 * Holds one antenna record as a set of mutable properties, and registers once per process the
 * named comparers that sort lists of these records. Each nullable numeric column is kept twice.
 * One copy is a number that defaults to a sentinel: negative infinity, or int.MinValue for
 * eff_hgtmax. The other is a string twin that is empty when the value is missing. The static
 * constructor fills a Hashtable of comparers under this type's full name in
 * GenericComparer.comparersByType, so sort keys such as "-gain_max" can be looked up there.
 * Setting a numeric property does not refresh its string twin, so code that writes one must keep
 * both in step.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	public class OSAntData : ITerrakeyable, ISelectFlaggable
	{
		/// <summary>
		/// OSAntConsumer.AddRow does not set sel_flag or id, so records read from the database keep
		/// false and 0 until a caller assigns them.
		/// </summary>
		protected bool _sel_flag;
		protected int _id;
		protected int _terrakey;
		protected int _ant_key;
		protected string _pwr_xyz;
		/// <summary>
		/// Negative infinity marks a missing value. It sorts before every real number in the
		/// ascending comparers and after every real number in the descending ones.
		/// </summary>
		protected double _pwr_ant = Double.NegativeInfinity;
		/// <summary>
		/// Text form of pwr_ant, empty when the value is missing; every other _noNull field pairs
		/// with its numeric field the same way.
		/// </summary>
		protected string _pwr_ant_noNull;
		protected double _pwr_dbw = Double.NegativeInfinity;
		protected string _pwr_dbw_noNull;
		protected double _pwr_dens = Double.NegativeInfinity;
		protected string _pwr_dens_noNull;
		protected string _ant_dir;
		protected double _azm_max_e = Double.NegativeInfinity;
		protected string _azm_max_e_noNull;
		protected double _bmwdth = Double.NegativeInfinity;
		protected string _bmwdth_noNull;
		protected double _gain_max = Double.NegativeInfinity;
		protected string _gain_max_noNull;
		protected double _gain_max_horizon = Double.NegativeInfinity;
		protected string _gain_max_horizon_noNull;
		protected string _polar;
		protected double _hgt_agl = Double.NegativeInfinity;
		protected string _hgt_agl_noNull;
		/// <summary>
		/// int has no infinity, so int.MinValue serves as the missing-value sentinel; it still
		/// sorts lowest when ascending.
		/// </summary>
		protected int _eff_hgtmax = int.MinValue;
		protected string _eff_hgtmax_noNull;

		/// <summary>
		/// Leaves every sentinel default in place, and leaves text fields null; AddRow relies on
		/// this for text columns that are null.
		/// </summary>
		public OSAntData(){}

		/// <summary>
		/// Copies every argument exactly as given. It does not check that each number matches its
		/// _noNull text, or that missing values use the sentinels.
		/// </summary>
		public OSAntData (bool __sel_flag, int __id, int __terrakey, int __ant_key, string __pwr_xyz, double __pwr_ant, string __pwr_ant_noNull, double __pwr_dbw, string __pwr_dbw_noNull, double __pwr_dens, string __pwr_dens_noNull, string __ant_dir, double __azm_max_e, string __azm_max_e_noNull, double __bmwdth, string __bmwdth_noNull, double __gain_max, string __gain_max_noNull, double __gain_max_horizon, string __gain_max_horizon_noNull, string __polar, double __hgt_agl, string __hgt_agl_noNull, int __eff_hgtmax, string __eff_hgtmax_noNull)
		{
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
		/// Runs once, before the first instance is created or a static member is used, so the
		/// comparer table is registered by the time any OSAntData exists.
		/// </summary>
		static OSAntData() 
		{
			Hashtable comparerType = new Hashtable();
			// The table is registered under a hard-coded full name before it is filled. That name
			// must be updated if the namespace or class is renamed, or lookups by type name will
			// miss it.
			GenericComparer.comparersByType["brivodex.br.ge06.sql.OSAntData"] = comparerType;
			
			// A throwaway instance supplies GetType(). The class only implements interfaces, so
			// BaseType is System.Object, and entries are inherited only if something has been
			// registered under that name.
			OSAntData aux = new OSAntData();
			Hashtable baseComparerType = (Hashtable)GenericComparer.comparersByType[aux.GetType().BaseType.FullName];
			if (baseComparerType != null)
			{
			  // Base entries are copied first so that the keys assigned below overwrite any
			  // inherited comparer with the same name.
			  IDictionaryEnumerator baseComparerTypeEnum = baseComparerType.GetEnumerator();
			  while (baseComparerTypeEnum.MoveNext()) {
				  comparerType[baseComparerTypeEnum.Key] = baseComparerTypeEnum.Value;
			  }
			}

			// Each field gets three keys: the bare name and "+name" sort ascending, and "-name"
			// sorts descending. For example, "-terrakey" puts terrakey 9 before terrakey 3.
			comparerType["sel_flag"] = new OSAntData_sel_flag_ASC_Comparer();
			comparerType["+sel_flag"] = new OSAntData_sel_flag_ASC_Comparer();
			comparerType["-sel_flag"] = new OSAntData_sel_flag_DESC_Comparer();

			comparerType["id"] = new OSAntData_id_ASC_Comparer();
			comparerType["+id"] = new OSAntData_id_ASC_Comparer();
			comparerType["-id"] = new OSAntData_id_DESC_Comparer();

			comparerType["terrakey"] = new OSAntData_terrakey_ASC_Comparer();
			comparerType["+terrakey"] = new OSAntData_terrakey_ASC_Comparer();
			comparerType["-terrakey"] = new OSAntData_terrakey_DESC_Comparer();

			comparerType["ant_key"] = new OSAntData_ant_key_ASC_Comparer();
			comparerType["+ant_key"] = new OSAntData_ant_key_ASC_Comparer();
			comparerType["-ant_key"] = new OSAntData_ant_key_DESC_Comparer();

			comparerType["pwr_xyz"] = new OSAntData_pwr_xyz_ASC_Comparer();
			comparerType["+pwr_xyz"] = new OSAntData_pwr_xyz_ASC_Comparer();
			comparerType["-pwr_xyz"] = new OSAntData_pwr_xyz_DESC_Comparer();

			comparerType["pwr_ant"] = new OSAntData_pwr_ant_ASC_Comparer();
			comparerType["+pwr_ant"] = new OSAntData_pwr_ant_ASC_Comparer();
			comparerType["-pwr_ant"] = new OSAntData_pwr_ant_DESC_Comparer();

			comparerType["pwr_dbw"] = new OSAntData_pwr_dbw_ASC_Comparer();
			comparerType["+pwr_dbw"] = new OSAntData_pwr_dbw_ASC_Comparer();
			comparerType["-pwr_dbw"] = new OSAntData_pwr_dbw_DESC_Comparer();

			comparerType["pwr_dens"] = new OSAntData_pwr_dens_ASC_Comparer();
			comparerType["+pwr_dens"] = new OSAntData_pwr_dens_ASC_Comparer();
			comparerType["-pwr_dens"] = new OSAntData_pwr_dens_DESC_Comparer();

			comparerType["ant_dir"] = new OSAntData_ant_dir_ASC_Comparer();
			comparerType["+ant_dir"] = new OSAntData_ant_dir_ASC_Comparer();
			comparerType["-ant_dir"] = new OSAntData_ant_dir_DESC_Comparer();

			comparerType["azm_max_e"] = new OSAntData_azm_max_e_ASC_Comparer();
			comparerType["+azm_max_e"] = new OSAntData_azm_max_e_ASC_Comparer();
			comparerType["-azm_max_e"] = new OSAntData_azm_max_e_DESC_Comparer();

			comparerType["bmwdth"] = new OSAntData_bmwdth_ASC_Comparer();
			comparerType["+bmwdth"] = new OSAntData_bmwdth_ASC_Comparer();
			comparerType["-bmwdth"] = new OSAntData_bmwdth_DESC_Comparer();

			comparerType["gain_max"] = new OSAntData_gain_max_ASC_Comparer();
			comparerType["+gain_max"] = new OSAntData_gain_max_ASC_Comparer();
			comparerType["-gain_max"] = new OSAntData_gain_max_DESC_Comparer();

			comparerType["gain_max_horizon"] = new OSAntData_gain_max_horizon_ASC_Comparer();
			comparerType["+gain_max_horizon"] = new OSAntData_gain_max_horizon_ASC_Comparer();
			comparerType["-gain_max_horizon"] = new OSAntData_gain_max_horizon_DESC_Comparer();

			comparerType["polar"] = new OSAntData_polar_ASC_Comparer();
			comparerType["+polar"] = new OSAntData_polar_ASC_Comparer();
			comparerType["-polar"] = new OSAntData_polar_DESC_Comparer();

			comparerType["hgt_agl"] = new OSAntData_hgt_agl_ASC_Comparer();
			comparerType["+hgt_agl"] = new OSAntData_hgt_agl_ASC_Comparer();
			comparerType["-hgt_agl"] = new OSAntData_hgt_agl_DESC_Comparer();

			comparerType["eff_hgtmax"] = new OSAntData_eff_hgtmax_ASC_Comparer();
			comparerType["+eff_hgtmax"] = new OSAntData_eff_hgtmax_ASC_Comparer();
			comparerType["-eff_hgtmax"] = new OSAntData_eff_hgtmax_DESC_Comparer();
		}
	
		/// <summary>
		/// These properties pass values straight through with no checks. Assigning pwr_ant does not
		/// update pwr_ant_noNull, and the same holds for every numeric and text pair.
		/// </summary>
		public bool sel_flag { get { return _sel_flag;} set { _sel_flag = value; } }
		public int  id { get { return _id;} set { _id = value; } }
		public int  terrakey { get { return _terrakey;} set { _terrakey = value; } }
		public int  ant_key { get { return _ant_key;} set { _ant_key = value; } }
		public string pwr_xyz { get { return _pwr_xyz;} set { _pwr_xyz = value; } }
		public string pwr_ant_noNull { get { return _pwr_ant_noNull;} set { _pwr_ant_noNull = value; } }
		public double pwr_ant { get { return _pwr_ant;} set { _pwr_ant = value; } }
		public string pwr_dbw_noNull { get { return _pwr_dbw_noNull;} set { _pwr_dbw_noNull = value; } }
		public double pwr_dbw { get { return _pwr_dbw;} set { _pwr_dbw = value; } }
		public string pwr_dens_noNull { get { return _pwr_dens_noNull;} set { _pwr_dens_noNull = value; } }
		public double pwr_dens { get { return _pwr_dens;} set { _pwr_dens = value; } }
		public string ant_dir { get { return _ant_dir;} set { _ant_dir = value; } }
		public string azm_max_e_noNull { get { return _azm_max_e_noNull;} set { _azm_max_e_noNull = value; } }
		public double azm_max_e { get { return _azm_max_e;} set { _azm_max_e = value; } }
		public string bmwdth_noNull { get { return _bmwdth_noNull;} set { _bmwdth_noNull = value; } }
		public double bmwdth { get { return _bmwdth;} set { _bmwdth = value; } }
		public string gain_max_noNull { get { return _gain_max_noNull;} set { _gain_max_noNull = value; } }
		public double gain_max { get { return _gain_max;} set { _gain_max = value; } }
		public string gain_max_horizon_noNull { get { return _gain_max_horizon_noNull;} set { _gain_max_horizon_noNull = value; } }
		public double gain_max_horizon { get { return _gain_max_horizon;} set { _gain_max_horizon = value; } }
		public string polar { get { return _polar;} set { _polar = value; } }
		public string hgt_agl_noNull { get { return _hgt_agl_noNull;} set { _hgt_agl_noNull = value; } }
		public double hgt_agl { get { return _hgt_agl;} set { _hgt_agl = value; } }
		public string eff_hgtmax_noNull { get { return _eff_hgtmax_noNull;} set { _eff_hgtmax_noNull = value; } }
		public int  eff_hgtmax { get { return _eff_hgtmax;} set { _eff_hgtmax = value; } }
	}
}
