using System;
using System.Collections;
namespace brivodex.br.ge06.sql
{
	
	//**********************************************************************************
	//  Esta classe baseia-se na Tabela ge06_published da Base de Dados em INGRES
	//  Arquivo        ...: nDBcGE06/org/prilatro/br/sql/NoticeInPublishedDocData.cs
	//**********************************************************************************
	
	public class NoticeInPublishedDocData : INoticeTypeable,
		ITerrakeyable,
		ISelectFlaggable
	{
	
		#region DATA MEMBERS
		//**********************************************************************************
		//  Campo de Seleção
		//**********************************************************************************
	
		//  campo sel_flag
	
		protected bool _sel_flag;
	
	
		//**********************************************************************************
		//  Campo Comuns
		//**********************************************************************************
	
		//  campo id
	
		protected int _id;
	
	
		//  campo terrakey
	
		protected int _terrakey;
	
	
		//**********************************************************************************
		//  Campos originais da Base de Dados
		//**********************************************************************************
	
		//  campo original adm
	
		protected string _adm;
	
	
		//  campo original ctry
	
		protected string _ctry;
	
	
		//  campo original plan_entry
	
		protected string _plan_entry;
	
	
		//  campo original intent
	
		protected string _intent;
	
	
		//  campo original adm_ref_id
	
		protected string _adm_ref_id;
	
	
		//  campo original assgn_id
	
		protected string _assgn_id;
	
	
		//  campo original assoc_allot_id
	
		protected string _assoc_allot_id;
	
	
		//  campo original notice_typ
	
		protected string _notice_typ;
	
	
		//  campo original site_or_allot_name
	
		protected string _site_or_allot_name;
	
	
		//  campo original tv_chan_or_freq_block
	
		protected string _tv_chan_or_freq_block;
	
	
		//  campo original freq_assgn
	
		protected double _freq_assgn;
	
	
		//  campo original erp_h_dbw
	
		protected string _erp_h_dbw_noNull;
		/// <summary>
		/// Holds negative infinity until a value is set, so a record with no horizontal ERP sorts
		/// before every real dBW value in ascending order and after them in descending order. The
		/// text form lives separately in _erp_h_dbw_noNull.
		/// </summary>
		protected double _erp_h_dbw=Double.NegativeInfinity;
	
	
		//  campo original erp_v_dbw
	
		protected string _erp_v_dbw_noNull;
		/// <summary>
		/// Uses the same negative infinity default as _erp_h_dbw, so a missing vertical ERP also
		/// sorts first ascending and last descending.
		/// </summary>
		protected double _erp_v_dbw=Double.NegativeInfinity;
	
	
		//  campo original typ_ref_netwk
	
		protected string _typ_ref_netwk;
	
	
		//  campo original coord_required
	
		protected string _coord_required;
	
	
		//  campo original coord_notified
	
		protected string _coord_notified;
	
	
		//  campo original pub_part
	
		protected string _pub_part;
		#endregion
	
	
		#region CONSTRUCTORS
		/// <summary>
		/// Leaves every string null, freq_assgn at 0, and both ERP doubles at negative infinity.
		/// The static constructor uses this form to get the runtime type.
		/// </summary>
		public NoticeInPublishedDocData()
		{
		}
	
	
		/// <summary>
		/// Each ERP value comes as a pair: the double comes first, then its text form. Swapping the
		/// arguments compiles only if the types line up, so check that the argument order matches
		/// the parameter order.
		/// </summary>
		public NoticeInPublishedDocData(bool __sel_flag,int __id,int __terrakey,string __adm,string __ctry,string __plan_entry,string __intent,string __adm_ref_id,string __assgn_id,string __assoc_allot_id,string __notice_typ,string __site_or_allot_name,string __tv_chan_or_freq_block,double __freq_assgn,double __erp_h_dbw,string __erp_h_dbw_noNull,double __erp_v_dbw,string __erp_v_dbw_noNull,string __typ_ref_netwk,string __coord_required,string __coord_notified,string __pub_part)
		{
			// Stores the arguments as given, with no checks. Null strings are allowed, and the
			// comparers order them explicitly.
			_sel_flag = __sel_flag;
			_id = __id;
			_terrakey = __terrakey;
			_adm = __adm;
			_ctry = __ctry;
			_plan_entry = __plan_entry;
			_intent = __intent;
			_adm_ref_id = __adm_ref_id;
			_assgn_id = __assgn_id;
			_assoc_allot_id = __assoc_allot_id;
			_notice_typ = __notice_typ;
			_site_or_allot_name = __site_or_allot_name;
			_tv_chan_or_freq_block = __tv_chan_or_freq_block;
			_freq_assgn = __freq_assgn;
			_erp_h_dbw = __erp_h_dbw;
			_erp_h_dbw_noNull = __erp_h_dbw_noNull;
			_erp_v_dbw = __erp_v_dbw;
			_erp_v_dbw_noNull = __erp_v_dbw_noNull;
			_typ_ref_netwk = __typ_ref_netwk;
			_coord_required = __coord_required;
			_coord_notified = __coord_notified;
			_pub_part = __pub_part;
		}
	
	
		/// <summary>
		/// Runs once, before the first use of this type. It registers this class's sort comparers
		/// in GenericComparer.comparersByType under the class's full name. A sort key is a field
		/// name: a bare name or a "+" prefix picks ascending order, and a "-" prefix picks
		/// descending order.
		/// </summary>
		static NoticeInPublishedDocData()
		{ 
			Hashtable comparers = new Hashtable();
			// The table goes into the registry first and is then filled in place. Later additions
			// are made to the same Hashtable instance, so they show up through the registry entry.
			brivodex.br.ge06.utils.GenericComparer.comparersByType["brivodex.br.ge06.sql.NoticeInPublishedDocData"] = comparers;
			//*************************************
			// METODO PARA OBTER O TIPO BASE DE TODOS OS OBJETOS DA CLASSE
			//*************************************
			NoticeInPublishedDocData temp = new NoticeInPublishedDocData();
			// Looks up the comparers of the direct base type by its full name. No base class is
			// declared here, so BaseType is System.Object, and the table is null unless something
			// has registered that name.
			Hashtable baseComparers = (Hashtable)brivodex.br.ge06.utils.GenericComparer.comparersByType[temp.GetType().BaseType.FullName];
			//*************************************
			if(baseComparers!=null)
			{
				// Copies every inherited key before this class adds its own. A key that is later
				// assigned below therefore replaces the inherited comparer of the same name.
				System.Collections.IDictionaryEnumerator enumerator = baseComparers.GetEnumerator();
				while(enumerator.MoveNext())
				{
					comparers[enumerator.Key] = enumerator.Value;
				} // fim do while
			} // fim do if
			//*************************************
	
			comparers["sel_flag"] = new NoticeInPublishedDocData_sel_flag_ASC_Comparer();
			// "sel_flag" and "+sel_flag" get separate comparer instances with the same behaviour.
			// Each remaining field follows the same three-key pattern.
			comparers["+sel_flag"] = new NoticeInPublishedDocData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new NoticeInPublishedDocData_sel_flag_DESC_Comparer();
			comparers["id"] = new NoticeInPublishedDocData_id_ASC_Comparer();
			comparers["+id"] = new NoticeInPublishedDocData_id_ASC_Comparer();
			comparers["-id"] = new NoticeInPublishedDocData_id_DESC_Comparer();
			comparers["terrakey"] = new NoticeInPublishedDocData_terrakey_ASC_Comparer();
			comparers["+terrakey"] = new NoticeInPublishedDocData_terrakey_ASC_Comparer();
			comparers["-terrakey"] = new NoticeInPublishedDocData_terrakey_DESC_Comparer();
			comparers["adm"] = new NoticeInPublishedDocData_adm_ASC_Comparer();
			comparers["+adm"] = new NoticeInPublishedDocData_adm_ASC_Comparer();
			comparers["-adm"] = new NoticeInPublishedDocData_adm_DESC_Comparer();
			comparers["ctry"] = new NoticeInPublishedDocData_ctry_ASC_Comparer();
			comparers["+ctry"] = new NoticeInPublishedDocData_ctry_ASC_Comparer();
			comparers["-ctry"] = new NoticeInPublishedDocData_ctry_DESC_Comparer();
			comparers["plan_entry"] = new NoticeInPublishedDocData_plan_entry_ASC_Comparer();
			comparers["+plan_entry"] = new NoticeInPublishedDocData_plan_entry_ASC_Comparer();
			comparers["-plan_entry"] = new NoticeInPublishedDocData_plan_entry_DESC_Comparer();
			comparers["intent"] = new NoticeInPublishedDocData_intent_ASC_Comparer();
			comparers["+intent"] = new NoticeInPublishedDocData_intent_ASC_Comparer();
			comparers["-intent"] = new NoticeInPublishedDocData_intent_DESC_Comparer();
			comparers["adm_ref_id"] = new NoticeInPublishedDocData_adm_ref_id_ASC_Comparer();
			comparers["+adm_ref_id"] = new NoticeInPublishedDocData_adm_ref_id_ASC_Comparer();
			comparers["-adm_ref_id"] = new NoticeInPublishedDocData_adm_ref_id_DESC_Comparer();
			comparers["assgn_id"] = new NoticeInPublishedDocData_assgn_id_ASC_Comparer();
			comparers["+assgn_id"] = new NoticeInPublishedDocData_assgn_id_ASC_Comparer();
			comparers["-assgn_id"] = new NoticeInPublishedDocData_assgn_id_DESC_Comparer();
			comparers["assoc_allot_id"] = new NoticeInPublishedDocData_assoc_allot_id_ASC_Comparer();
			comparers["+assoc_allot_id"] = new NoticeInPublishedDocData_assoc_allot_id_ASC_Comparer();
			comparers["-assoc_allot_id"] = new NoticeInPublishedDocData_assoc_allot_id_DESC_Comparer();
			comparers["notice_typ"] = new NoticeInPublishedDocData_notice_typ_ASC_Comparer();
			comparers["+notice_typ"] = new NoticeInPublishedDocData_notice_typ_ASC_Comparer();
			comparers["-notice_typ"] = new NoticeInPublishedDocData_notice_typ_DESC_Comparer();
			comparers["site_or_allot_name"] = new NoticeInPublishedDocData_site_or_allot_name_ASC_Comparer();
			comparers["+site_or_allot_name"] = new NoticeInPublishedDocData_site_or_allot_name_ASC_Comparer();
			comparers["-site_or_allot_name"] = new NoticeInPublishedDocData_site_or_allot_name_DESC_Comparer();
			comparers["tv_chan_or_freq_block"] = new NoticeInPublishedDocData_tv_chan_or_freq_block_ASC_Comparer();
			comparers["+tv_chan_or_freq_block"] = new NoticeInPublishedDocData_tv_chan_or_freq_block_ASC_Comparer();
			comparers["-tv_chan_or_freq_block"] = new NoticeInPublishedDocData_tv_chan_or_freq_block_DESC_Comparer();
			// Sorts by the raw double. freq_assgn starts at 0, so records whose frequency was
			// never set group at the low end.
			comparers["freq_assgn"] = new NoticeInPublishedDocData_freq_assgn_ASC_Comparer();
			comparers["+freq_assgn"] = new NoticeInPublishedDocData_freq_assgn_ASC_Comparer();
			comparers["-freq_assgn"] = new NoticeInPublishedDocData_freq_assgn_DESC_Comparer();
			// Sorts by the double erp_h_dbw and not by erp_h_dbw_noNull, so the negative infinity
			// default decides where unset values go.
			comparers["erp_h_dbw"] = new NoticeInPublishedDocData_erp_h_dbw_ASC_Comparer();
			comparers["+erp_h_dbw"] = new NoticeInPublishedDocData_erp_h_dbw_ASC_Comparer();
			comparers["-erp_h_dbw"] = new NoticeInPublishedDocData_erp_h_dbw_DESC_Comparer();
			// Sorts by the double erp_v_dbw, with the same placement of unset values as erp_h_dbw.
			comparers["erp_v_dbw"] = new NoticeInPublishedDocData_erp_v_dbw_ASC_Comparer();
			comparers["+erp_v_dbw"] = new NoticeInPublishedDocData_erp_v_dbw_ASC_Comparer();
			comparers["-erp_v_dbw"] = new NoticeInPublishedDocData_erp_v_dbw_DESC_Comparer();
			comparers["typ_ref_netwk"] = new NoticeInPublishedDocData_typ_ref_netwk_ASC_Comparer();
			comparers["+typ_ref_netwk"] = new NoticeInPublishedDocData_typ_ref_netwk_ASC_Comparer();
			comparers["-typ_ref_netwk"] = new NoticeInPublishedDocData_typ_ref_netwk_DESC_Comparer();
			comparers["coord_required"] = new NoticeInPublishedDocData_coord_required_ASC_Comparer();
			comparers["+coord_required"] = new NoticeInPublishedDocData_coord_required_ASC_Comparer();
			comparers["-coord_required"] = new NoticeInPublishedDocData_coord_required_DESC_Comparer();
			comparers["coord_notified"] = new NoticeInPublishedDocData_coord_notified_ASC_Comparer();
			comparers["+coord_notified"] = new NoticeInPublishedDocData_coord_notified_ASC_Comparer();
			comparers["-coord_notified"] = new NoticeInPublishedDocData_coord_notified_DESC_Comparer();
			comparers["pub_part"] = new NoticeInPublishedDocData_pub_part_ASC_Comparer();
			comparers["+pub_part"] = new NoticeInPublishedDocData_pub_part_ASC_Comparer();
			comparers["-pub_part"] = new NoticeInPublishedDocData_pub_part_DESC_Comparer();
		} // fim do construtor static
		#endregion
	
	
		#region SET & GET METHODS
	
		//**********************************************************************************
		//  Campo de Seleção
		//**********************************************************************************
	
		//  campo sel_flag
	
		public bool sel_flag
		{
			// This member satisfies ISelectFlaggable.
			get
			{
				return _sel_flag;
			} // fim do get
	
			set
			{
				_sel_flag = value;
			} // fim do set
		} // Fim bool sel_flag
	
	
		//**********************************************************************************
		//  Campo Comuns
		//**********************************************************************************
	
		//  campo id
	
		public int id
		{
			get
			{
				return _id;
			} // fim do get
	
			set
			{
				_id = value;
			} // fim do set
		} // Fim int id
	
	
		//  campo terrakey
	
		public int terrakey
		{
			// This member satisfies ITerrakeyable.
			get
			{
				return _terrakey;
			} // fim do get
	
			set
			{
				_terrakey = value;
			} // fim do set
		} // Fim int terrakey
	
	
		//**********************************************************************************
		//  Campos originais da Base de Dados
		//**********************************************************************************
	
		//  campo original adm
	
		public string adm
		{
			get
			{
				return _adm;
			} // fim do get
	
			set
			{
				_adm = value;
			} // fim do set
		} // Fim string adm
	
	
		//  campo original ctry
	
		public string ctry
		{
			get
			{
				return _ctry;
			} // fim do get
	
			set
			{
				_ctry = value;
			} // fim do set
		} // Fim string ctry
	
	
		//  campo original plan_entry
	
		public string plan_entry
		{
			get
			{
				return _plan_entry;
			} // fim do get
	
			set
			{
				_plan_entry = value;
			} // fim do set
		} // Fim string plan_entry
	
	
		//  campo original intent
	
		public string intent
		{
			get
			{
				return _intent;
			} // fim do get
	
			set
			{
				_intent = value;
			} // fim do set
		} // Fim string intent
	
	
		//  campo original adm_ref_id
	
		public string adm_ref_id
		{
			get
			{
				return _adm_ref_id;
			} // fim do get
	
			set
			{
				_adm_ref_id = value;
			} // fim do set
		} // Fim string adm_ref_id
	
	
		//  campo original assgn_id
	
		public string assgn_id
		{
			get
			{
				return _assgn_id;
			} // fim do get
	
			set
			{
				_assgn_id = value;
			} // fim do set
		} // Fim string assgn_id
	
	
		//  campo original assoc_allot_id
	
		public string assoc_allot_id
		{
			get
			{
				return _assoc_allot_id;
			} // fim do get
	
			set
			{
				_assoc_allot_id = value;
			} // fim do set
		} // Fim string assoc_allot_id
	
	
		//  campo interface INoticeTypeable
	
		public string notice_typ
		{
			// This member satisfies INoticeTypeable.
			get
			{
				return _notice_typ;
			} // fim do get
	
			set
			{
				_notice_typ = value;
			} // fim do set
		} // Fim string notice_typ
	
	
		//  campo original site_or_allot_name
	
		public string site_or_allot_name
		{
			get
			{
				return _site_or_allot_name;
			} // fim do get
	
			set
			{
				_site_or_allot_name = value;
			} // fim do set
		} // Fim string site_or_allot_name
	
	
		//  campo original tv_chan_or_freq_block
	
		public string tv_chan_or_freq_block
		{
			get
			{
				return _tv_chan_or_freq_block;
			} // fim do get
	
			set
			{
				_tv_chan_or_freq_block = value;
			} // fim do set
		} // Fim string tv_chan_or_freq_block
	
	
		//  campo original freq_assgn
	
		public double freq_assgn
		{
			get
			{
				return _freq_assgn;
			} // fim do get
	
			set
			{
				_freq_assgn = value;
			} // fim do set
		} // Fim double freq_assgn
	
	
		//  campo original erp_h_dbw
	
		public string erp_h_dbw_noNull
		{
			// This is the text companion of erp_h_dbw and is kept separately. Setting one never
			// changes the other.
			get
			{
				return _erp_h_dbw_noNull;
			} // fim do get
	
			set
			{
				_erp_h_dbw_noNull = value;
			} // fim do set
		} // Fim string erp_h_dbw_noNull
	
		/// <summary>
		/// Reads negative infinity when no horizontal ERP has been stored.
		/// </summary>
		public double erp_h_dbw
		{
			get
			{
				return _erp_h_dbw;
			} // fim do get
	
			set
			{
				_erp_h_dbw = value;
			} // fim do set
		} // Fim double erp_h_dbw
	
	
		//  campo original erp_v_dbw
	
		public string erp_v_dbw_noNull
		{
			// This is the text companion of erp_v_dbw and is kept separately. Setting one never
			// changes the other.
			get
			{
				return _erp_v_dbw_noNull;
			} // fim do get
	
			set
			{
				_erp_v_dbw_noNull = value;
			} // fim do set
		} // Fim string erp_v_dbw_noNull
	
		/// <summary>
		/// Reads negative infinity when no vertical ERP has been stored.
		/// </summary>
		public double erp_v_dbw
		{
			get
			{
				return _erp_v_dbw;
			} // fim do get
	
			set
			{
				_erp_v_dbw = value;
			} // fim do set
		} // Fim double erp_v_dbw
	
	
		//  campo original typ_ref_netwk
	
		public string typ_ref_netwk
		{
			get
			{
				return _typ_ref_netwk;
			} // fim do get
	
			set
			{
				_typ_ref_netwk = value;
			} // fim do set
		} // Fim string typ_ref_netwk
	
	
		//  campo original coord_required
	
		public string coord_required
		{
			get
			{
				return _coord_required;
			} // fim do get
	
			set
			{
				_coord_required = value;
			} // fim do set
		} // Fim string coord_required
	
	
		//  campo original coord_notified
	
		public string coord_notified
		{
			get
			{
				return _coord_notified;
			} // fim do get
	
			set
			{
				_coord_notified = value;
			} // fim do set
		} // Fim string coord_notified
	
	
		//  campo original pub_part
	
		public string pub_part
		{
			get
			{
				return _pub_part;
			} // fim do get
	
			set
			{
				_pub_part = value;
			} // fim do set
		} // Fim string pub_part
		#endregion
	
	} // Fim class NoticeInPublishedDocData
} // Fim namespace brivodex.br.ge06.sql
