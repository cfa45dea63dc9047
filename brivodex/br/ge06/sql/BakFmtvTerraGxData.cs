/*
 * Holds one row of the BAK_FMTV_TERRA_GX table as a mutable object and registers named sort
 * comparers for its columns. The static constructor builds a Hashtable that maps column keys to
 * IComparer instances and stores it in GenericComparer.comparersByType under this type's full
 * name, so a caller can look up an ordering by a string such as "-d_rcv" and pass it to a sort.
 * Each key maps to one of the small comparer classes below, each of which casts both arguments to
 * this type and compares one property. String comparers handle nulls themselves; int, bool and
 * DateTime comparers use the value type's own CompareTo.
 */
using System;
using System.Collections;
using brivodex.br.ge06.utils;



namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Description of the Table BAK_FMTV_TERRA_GX
	/// </summary>
	public class BakFmtvTerraGxData : IModificationable, INoticeTypeable, ITerrakeyable, ISelectFlaggable, IBackUpable
	{
		/// <summary>
		/// Selection flag behind sel_flag. An instance made with the parameterless constructor
		/// starts with it false.
		/// </summary>
		protected bool _sel_flag;
		protected int _id; 
		protected int _pub_no; 
		protected string _notice_typ;
		protected string _intent;
		protected int _terrakey; 
		protected string _assgn_id;
		protected string _adm_ref_id;
		/// <summary>
		/// Unlike the other three DateTime fields, _d_rcv has no string companion field.
		/// </summary>
		protected DateTime _d_rcv;
		/// <summary>
		/// String companion to _d_recog. The constructor and the properties set the two separately,
		/// and nothing in this class derives one from the other, so they can disagree if only one
		/// is assigned.
		/// </summary>
		protected string  _d_recog_noNull;
		protected DateTime _d_recog;
		/// <summary>
		/// String companion to _d_updated, held independently of the DateTime in the same way as
		/// _d_recog_noNull.
		/// </summary>
		protected string  _d_updated_noNull;
		protected DateTime _d_updated;
		protected string _src_update;
		protected string _stage;
		protected string _mod_type;
		protected string _amend_type;
		protected string _is_notice;
		/// <summary>
		/// Because int.MinValue is the smallest int, rows still holding this marker sort first
		/// under the ascending target comparer and last under the descending one.
		/// </summary>
		protected int _target = int.MinValue; //value not informed
		/// <summary>
		/// String companion to _target. The target comparers never read it, so it does not affect
		/// sort order.
		/// </summary>
		protected string _target_noNull;
		protected string _is_public;
		protected string _sfn_id;
		protected string _is_pub_req;
		/// <summary>
		/// String companion to _d_pub_req. Like the other _noNull fields, nothing here keeps it in
		/// step with the DateTime.
		/// </summary>
		protected string  _d_pub_req_noNull;
		protected DateTime _d_pub_req;
		protected string _prov;


		/// <summary>
		/// Leaves every field at its default: null strings, false, zero ints and DateTime.MinValue
		/// dates. The exception is _target, which its initializer sets to int.MinValue. The static
		/// constructor calls this overload to obtain an instance for GetType.
		/// </summary>
		public BakFmtvTerraGxData()
		{
		}

		/// <summary>
		/// Assigns every field from its argument. The parameter order differs from the field order:
		/// each typed value comes before its string companion (__d_recog before __d_recog_noNull,
		/// __target before __target_noNull, __d_pub_req before __d_pub_req_noNull). Positional
		/// callers must follow this order, although a swap between a typed value and its companion
		/// fails to compile because the types differ.
		/// </summary>
		public BakFmtvTerraGxData(
		 bool __sel_flag, 
		 int __id, 
		 int __pub_no, 
		 string __notice_typ, 
		 string __intent, 
		 int __terrakey, 
		 string __assgn_id, 
		 string __adm_ref_id, 
		 DateTime __d_rcv, 
		 DateTime __d_recog, 
		 string __d_recog_noNull, 
		 DateTime __d_updated, 
		 string __d_updated_noNull, 
		 string __src_update, 
		 string __stage, 
		 string __mod_type, 
		 string __amend_type, 
 		 string __is_notice, 
		 int __target, 
 		 string __target_noNull, 
 		 string __is_public, 
 		 string __sfn_id, 
 		 string __is_pub_req, 
 		 DateTime __d_pub_req, 
 		 string __d_pub_req_noNull, 
		 string __prov
		)
		{
			_sel_flag = __sel_flag;
			_id = __id;
			_pub_no = __pub_no;
			_notice_typ = __notice_typ;
			_intent = __intent;
			_terrakey = __terrakey;
			_assgn_id = __assgn_id;
			_adm_ref_id = __adm_ref_id;
			_d_rcv = __d_rcv;
			_d_recog = __d_recog;
			_d_recog_noNull = __d_recog_noNull;
			_d_updated = __d_updated;
			_d_updated_noNull = __d_updated_noNull;
			_src_update = __src_update;
			_stage = __stage;
			_mod_type = __mod_type;
			_amend_type = __amend_type;
 			_is_notice = __is_notice;
			// Overwrites the int.MinValue initializer. Pass int.MinValue here to keep the "not
			// informed" marker that the target comparers sort to the extreme.
			_target = __target;
 			_target_noNull = __target_noNull;
 			_is_public = __is_public;
 			_sfn_id = __sfn_id;
 			_is_pub_req = __is_pub_req;
 			_d_pub_req = __d_pub_req;
 			_d_pub_req_noNull = __d_pub_req_noNull;
			_prov = __prov;
		}

		/// <summary>
		/// Runs once before the type is first used and fills the per-type comparer registry that
		/// sorting code looks up by type name and key.
		/// </summary>
		static BakFmtvTerraGxData()
		{
			// The table is stored in the shared registry before it is filled. Because the registry
			// holds the same reference, every entry added below is visible through it.
			Hashtable comparers = new Hashtable();
			GenericComparer.comparersByType["brivodex.br.ge06.sql.BakFmtvTerraGxData"] = comparers;

			//BakFmtvTerraGxData comparer
			BakFmtvTerraGxData aux = new BakFmtvTerraGxData();
			// Looks up comparers already registered for the direct base type by its full name.
			// This class declares no base class, so that name is System.Object. A missing entry
			// yields null and the copy is skipped.
			Hashtable htBaseType = (Hashtable)GenericComparer.comparersByType[aux.GetType().BaseType.FullName];
			if( htBaseType != null ) 
			{
				// Copies the base type's keys first, so that any assignment below with the same
				// key replaces the inherited comparer instead of being replaced by it.
				IDictionaryEnumerator htBaseTypeEnum = htBaseType.GetEnumerator();
				while( htBaseTypeEnum.MoveNext() )
				{
					comparers[htBaseTypeEnum.Key] = htBaseTypeEnum.Value;
				}
			}

			// Each column gets three keys. The bare name and the "+" prefix both select ascending
			// order, and the "-" prefix selects descending. Each key receives its own new comparer
			// instance.
			comparers["sel_flag"] = new BakFmtvTerraGxData_sel_flag_ASC_Comparer();
			comparers["+sel_flag"] = new BakFmtvTerraGxData_sel_flag_ASC_Comparer();
			comparers["-sel_flag"] = new BakFmtvTerraGxData_sel_flag_DESC_Comparer();
		
			comparers["id"] = new BakFmtvTerraGxData_id_ASC_Comparer();
			comparers["+id"] = new BakFmtvTerraGxData_id_ASC_Comparer();
			comparers["-id"] = new BakFmtvTerraGxData_id_DESC_Comparer();
		
			comparers["pub_no"] = new BakFmtvTerraGxData_pub_no_ASC_Comparer();
			comparers["+pub_no"] = new BakFmtvTerraGxData_pub_no_ASC_Comparer();
			comparers["-pub_no"] = new BakFmtvTerraGxData_pub_no_DESC_Comparer();
		
			comparers["notice_typ"] = new BakFmtvTerraGxData_notice_typ_ASC_Comparer();
			comparers["+notice_typ"] = new BakFmtvTerraGxData_notice_typ_ASC_Comparer();
			comparers["-notice_typ"] = new BakFmtvTerraGxData_notice_typ_DESC_Comparer();
		
			comparers["intent"] = new BakFmtvTerraGxData_intent_ASC_Comparer();
			comparers["+intent"] = new BakFmtvTerraGxData_intent_ASC_Comparer();
			comparers["-intent"] = new BakFmtvTerraGxData_intent_DESC_Comparer();
		
			// terrakey is an int, so these comparers need no null handling.
			comparers["terrakey"] = new BakFmtvTerraGxData_terrakey_ASC_Comparer();
			comparers["+terrakey"] = new BakFmtvTerraGxData_terrakey_ASC_Comparer();
			comparers["-terrakey"] = new BakFmtvTerraGxData_terrakey_DESC_Comparer();
		
			comparers["assgn_id"] = new BakFmtvTerraGxData_assgn_id_ASC_Comparer();
			comparers["+assgn_id"] = new BakFmtvTerraGxData_assgn_id_ASC_Comparer();
			comparers["-assgn_id"] = new BakFmtvTerraGxData_assgn_id_DESC_Comparer();
		
			comparers["adm_ref_id"] = new BakFmtvTerraGxData_adm_ref_id_ASC_Comparer();
			comparers["+adm_ref_id"] = new BakFmtvTerraGxData_adm_ref_id_ASC_Comparer();
			comparers["-adm_ref_id"] = new BakFmtvTerraGxData_adm_ref_id_DESC_Comparer();
		
			// The date keys compare the DateTime fields only; the string _noNull companions have
			// no keys of their own.
			comparers["d_rcv"] = new BakFmtvTerraGxData_d_rcv_ASC_Comparer();
			comparers["+d_rcv"] = new BakFmtvTerraGxData_d_rcv_ASC_Comparer();
			comparers["-d_rcv"] = new BakFmtvTerraGxData_d_rcv_DESC_Comparer();
		
			comparers["d_recog"] = new BakFmtvTerraGxData_d_recog_ASC_Comparer();
			comparers["+d_recog"] = new BakFmtvTerraGxData_d_recog_ASC_Comparer();
			comparers["-d_recog"] = new BakFmtvTerraGxData_d_recog_DESC_Comparer();
		
			comparers["d_updated"] = new BakFmtvTerraGxData_d_updated_ASC_Comparer();
			comparers["+d_updated"] = new BakFmtvTerraGxData_d_updated_ASC_Comparer();
			comparers["-d_updated"] = new BakFmtvTerraGxData_d_updated_DESC_Comparer();
		
			comparers["src_update"] = new BakFmtvTerraGxData_src_update_ASC_Comparer();
			comparers["+src_update"] = new BakFmtvTerraGxData_src_update_ASC_Comparer();
			comparers["-src_update"] = new BakFmtvTerraGxData_src_update_DESC_Comparer();
		
			comparers["stage"] = new BakFmtvTerraGxData_stage_ASC_Comparer();
			comparers["+stage"] = new BakFmtvTerraGxData_stage_ASC_Comparer();
			comparers["-stage"] = new BakFmtvTerraGxData_stage_DESC_Comparer();
		
			comparers["mod_type"] = new BakFmtvTerraGxData_mod_type_ASC_Comparer();
			comparers["+mod_type"] = new BakFmtvTerraGxData_mod_type_ASC_Comparer();
			comparers["-mod_type"] = new BakFmtvTerraGxData_mod_type_DESC_Comparer();
		
			comparers["amend_type"] = new BakFmtvTerraGxData_amend_type_ASC_Comparer();
			comparers["+amend_type"] = new BakFmtvTerraGxData_amend_type_ASC_Comparer();
			comparers["-amend_type"] = new BakFmtvTerraGxData_amend_type_DESC_Comparer();
		
 			comparers["is_notice"] = new BakFmtvTerraGxData_is_notice_ASC_Comparer();
			comparers["+is_notice"] = new BakFmtvTerraGxData_is_notice_ASC_Comparer();
			comparers["-is_notice"] = new BakFmtvTerraGxData_is_notice_DESC_Comparer();
		
			// target keys compare the int field. Rows with the int.MinValue marker sort to the
			// front under "target" and "+target".
			comparers["target"] = new BakFmtvTerraGxData_target_ASC_Comparer();
			comparers["+target"] = new BakFmtvTerraGxData_target_ASC_Comparer();
			comparers["-target"] = new BakFmtvTerraGxData_target_DESC_Comparer();
		
 			comparers["is_public"] = new BakFmtvTerraGxData_is_public_ASC_Comparer();
			comparers["+is_public"] = new BakFmtvTerraGxData_is_public_ASC_Comparer();
			comparers["-is_public"] = new BakFmtvTerraGxData_is_public_DESC_Comparer();
		
 			comparers["sfn_id"] = new BakFmtvTerraGxData_sfn_id_ASC_Comparer();
			comparers["+sfn_id"] = new BakFmtvTerraGxData_sfn_id_ASC_Comparer();
			comparers["-sfn_id"] = new BakFmtvTerraGxData_sfn_id_DESC_Comparer();
		
 			comparers["is_pub_req"] = new BakFmtvTerraGxData_is_pub_req_ASC_Comparer();
			comparers["+is_pub_req"] = new BakFmtvTerraGxData_is_pub_req_ASC_Comparer();
			comparers["-is_pub_req"] = new BakFmtvTerraGxData_is_pub_req_DESC_Comparer();
		
 			comparers["d_pub_req"] = new BakFmtvTerraGxData_d_pub_req_ASC_Comparer();
			comparers["+d_pub_req"] = new BakFmtvTerraGxData_d_pub_req_ASC_Comparer();
			comparers["-d_pub_req"] = new BakFmtvTerraGxData_d_pub_req_DESC_Comparer();
		
			// prov is the last column registered. A key that is not registered here or inherited
			// from the base type is simply absent from the table.
			comparers["prov"] = new BakFmtvTerraGxData_prov_ASC_Comparer();
			comparers["+prov"] = new BakFmtvTerraGxData_prov_ASC_Comparer();
			comparers["-prov"] = new BakFmtvTerraGxData_prov_DESC_Comparer();
		
		}
		


		/// <summary>
		/// Plain pass-through to _sel_flag, read by the sel_flag comparers.
		/// </summary>
		public bool sel_flag
		{
			get
			{
				return _sel_flag;
			}
			set
			{
				this._sel_flag = value;
			}
		}
		

		public int id
		{
			get
			{
				return _id;
			}
			set
			{
				this._id = value;
			}
		}
		

		public int pub_no
		{
			get
			{
				return _pub_no;
			}
			set
			{
				this._pub_no = value;
			}
		}
		

		public string notice_typ
		{
			get
			{
				return _notice_typ;
			}
			set
			{
				this._notice_typ = value;
			}
		}
		

		public string intent
		{
			get
			{
				return _intent;
			}
			set
			{
				this._intent = value;
			}
		}
		

		public int terrakey
		{
			get
			{
				return _terrakey;
			}
			set
			{
				this._terrakey = value;
			}
		}
		

		public string assgn_id
		{
			get
			{
				return _assgn_id;
			}
			set
			{
				this._assgn_id = value;
			}
		}
		

		public string adm_ref_id
		{
			get
			{
				return _adm_ref_id;
			}
			set
			{
				this._adm_ref_id = value;
			}
		}
		

		public DateTime d_rcv
		{
			get
			{
				return _d_rcv;
			}
			set
			{
				this._d_rcv = value;
			}
		}
		

		/// <summary>
		/// Pass-through to the string companion of d_recog. Setting it leaves d_recog unchanged.
		/// </summary>
		public string d_recog_noNull
		{
			get
			{
				return _d_recog_noNull;
			}
			set
			{
				this._d_recog_noNull = value;
			}
		}

		public DateTime d_recog
		{
			get
			{
				return _d_recog;
			}
			set
			{
				this._d_recog = value;
			}
		}
		

		/// <summary>
		/// Pass-through to the string companion of d_updated, independent of the DateTime property
		/// below.
		/// </summary>
		public string d_updated_noNull
		{
			get
			{
				return _d_updated_noNull;
			}
			set
			{
				this._d_updated_noNull = value;
			}
		}

		public DateTime d_updated
		{
			get
			{
				return _d_updated;
			}
			set
			{
				this._d_updated = value;
			}
		}
		

		public string src_update
		{
			get
			{
				return _src_update;
			}
			set
			{
				this._src_update = value;
			}
		}
		

		public string stage
		{
			get
			{
				return _stage;
			}
			set
			{
				this._stage = value;
			}
		}
		

		public string mod_type
		{
			get
			{
				return _mod_type;
			}
			set
			{
				this._mod_type = value;
			}
		}
		

		public string amend_type
		{
			get
			{
				return _amend_type;
			}
			set
			{
				this._amend_type = value;
			}
		}
		

 		public string is_notice
		{
			get
			{
				return _is_notice;
			}
			set
			{
				this._is_notice = value;
			}
		}
		

		/// <summary>
		/// Pass-through to the string companion of target. Setting it leaves target unchanged.
		/// </summary>
		public string target_noNull
		{
			get
			{
				return _target_noNull;
			}
			set
			{
				this._target_noNull = value;
			}
		}

		/// <summary>
		/// Returns int.MinValue when the parameterless constructor was used and the property was
		/// never set.
		/// </summary>
		public int target
		{
			get
			{
				return _target;
			}
			set
			{
				this._target = value;
			}
		}
		

 		public string is_public
		{
			get
			{
				return _is_public;
			}
			set
			{
				this._is_public = value;
			}
		}
		

 		public string sfn_id
		{
			get
			{
				return _sfn_id;
			}
			set
			{
				this._sfn_id = value;
			}
		}
		

 		public string is_pub_req
		{
			get
			{
				return _is_pub_req;
			}
			set
			{
				this._is_pub_req = value;
			}
		}
		

 		/// <summary>
 		/// Pass-through to the string companion of d_pub_req. Setting it leaves d_pub_req
 		/// unchanged.
 		/// </summary>
 		public string d_pub_req_noNull
		{
			get
			{
				return _d_pub_req_noNull;
			}
			set
			{
				this._d_pub_req_noNull = value;
			}
		}

		public DateTime d_pub_req
		{
			get
			{
				return _d_pub_req;
			}
			set
			{
				this._d_pub_req = value;
			}
		}
		

		public string prov
		{
			get
			{
				return _prov;
			}
			set
			{
				this._prov = value;
			}
		}
		

	}


	/// <summary>
	/// Orders rows by sel_flag using Boolean.CompareTo, so false comes before true. For example,
	/// flags (true, false, true) sort to (false, true, true). Both arguments are cast without a
	/// type check, so an object of another type throws InvalidCastException and a null argument
	/// throws NullReferenceException.
	/// </summary>
	public class BakFmtvTerraGxData_sel_flag_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return((BakFmtvTerraGxData)x).sel_flag.CompareTo(((BakFmtvTerraGxData)y).sel_flag);
		}
	}

	/// <summary>
	/// Negates the ascending result, so rows with true come first.
	/// </summary>
	public class BakFmtvTerraGxData_sel_flag_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakFmtvTerraGxData)x).sel_flag.CompareTo(((BakFmtvTerraGxData)y).sel_flag);
		}
	}

	/// <summary>
	/// Orders rows by the int id, smallest first. For example, ids 7, 3, 5 become 3, 5, 7.
	/// </summary>
	public class BakFmtvTerraGxData_id_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return((BakFmtvTerraGxData)x).id.CompareTo(((BakFmtvTerraGxData)y).id);
		}
	}

	/// <summary>
	/// Negated id comparison, largest first. For example, ids 7, 3, 5 become 7, 5, 3.
	/// </summary>
	public class BakFmtvTerraGxData_id_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakFmtvTerraGxData)x).id.CompareTo(((BakFmtvTerraGxData)y).id);
		}
	}

	/// <summary>
	/// Orders rows by pub_no with Int32.CompareTo, smallest first.
	/// </summary>
	public class BakFmtvTerraGxData_pub_no_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return((BakFmtvTerraGxData)x).pub_no.CompareTo(((BakFmtvTerraGxData)y).pub_no);
		}
	}

	public class BakFmtvTerraGxData_pub_no_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakFmtvTerraGxData)x).pub_no.CompareTo(((BakFmtvTerraGxData)y).pub_no);
		}
	}

	public class BakFmtvTerraGxData_notice_typ_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			// Casts each argument once into locals, so the null checks and the comparison reuse
			// the typed references.
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// Two nulls are equal. Otherwise a null sorts before any string, so "B", null, "A"
			// becomes null, "A", "B".
			if(X.notice_typ == null && Y.notice_typ == null) return 0;
			if(X.notice_typ == null) return -1;
			if(Y.notice_typ == null) return 1;

			// String.CompareTo uses the current culture. The relative order of mixed-case or
			// accented values can therefore depend on the culture the thread runs under.
			return X.notice_typ.CompareTo(Y.notice_typ);
		}
	}

	public class BakFmtvTerraGxData_notice_typ_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			if(X.notice_typ == null && Y.notice_typ == null) return 0;
			// The null results are swapped here rather than negated with the string result. Nulls
			// therefore end up last, so "B", null, "A" becomes "B", "A", null.
			if(X.notice_typ == null) return 1;
			if(Y.notice_typ == null) return -1;

			// Only the non-null comparison is negated, which reverses the culture-sensitive order
			// from the ascending comparer.
			return -X.notice_typ.CompareTo(Y.notice_typ);
		}
	}

	public class BakFmtvTerraGxData_intent_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// The same null-first rule as notice_typ, applied to intent.
			if(X.intent == null && Y.intent == null) return 0;
			if(X.intent == null) return -1;
			if(Y.intent == null) return 1;

			return X.intent.CompareTo(Y.intent);
		}
	}

	public class BakFmtvTerraGxData_intent_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// The descending intent comparer places nulls last, as the notice_typ one does.
			if(X.intent == null && Y.intent == null) return 0;
			if(X.intent == null) return 1;
			if(Y.intent == null) return -1;

			return -X.intent.CompareTo(Y.intent);
		}
	}

	public class BakFmtvTerraGxData_terrakey_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			// Orders rows by the int terrakey, smallest first.
			return((BakFmtvTerraGxData)x).terrakey.CompareTo(((BakFmtvTerraGxData)y).terrakey);
		}
	}

	public class BakFmtvTerraGxData_terrakey_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return -((BakFmtvTerraGxData)x).terrakey.CompareTo(((BakFmtvTerraGxData)y).terrakey);
		}
	}

	public class BakFmtvTerraGxData_assgn_id_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null assgn_id sorts before every non-null value in ascending order.
			if(X.assgn_id == null && Y.assgn_id == null) return 0;
			if(X.assgn_id == null) return -1;
			if(Y.assgn_id == null) return 1;

			return X.assgn_id.CompareTo(Y.assgn_id);
		}
	}

	public class BakFmtvTerraGxData_assgn_id_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null assgn_id sorts after every non-null value in descending order.
			if(X.assgn_id == null && Y.assgn_id == null) return 0;
			if(X.assgn_id == null) return 1;
			if(Y.assgn_id == null) return -1;

			return -X.assgn_id.CompareTo(Y.assgn_id);
		}
	}

	public class BakFmtvTerraGxData_adm_ref_id_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null adm_ref_id sorts first ascending. Two nulls compare as equal, which keeps the
			// comparison consistent for sorting.
			if(X.adm_ref_id == null && Y.adm_ref_id == null) return 0;
			if(X.adm_ref_id == null) return -1;
			if(Y.adm_ref_id == null) return 1;

			return X.adm_ref_id.CompareTo(Y.adm_ref_id);
		}
	}

	public class BakFmtvTerraGxData_adm_ref_id_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null adm_ref_id sorts last descending.
			if(X.adm_ref_id == null && Y.adm_ref_id == null) return 0;
			if(X.adm_ref_id == null) return 1;
			if(Y.adm_ref_id == null) return -1;

			return -X.adm_ref_id.CompareTo(Y.adm_ref_id);
		}
	}

	public class BakFmtvTerraGxData_d_rcv_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// DateTime.CompareTo compares tick counts. A row built with the parameterless
			// constructor and never assigned holds DateTime.MinValue and sorts first.
			return X.d_rcv.CompareTo(Y.d_rcv);
		}
	}

	public class BakFmtvTerraGxData_d_rcv_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// Negated date comparison, latest d_rcv first. Unassigned DateTime.MinValue rows come
			// last.
			return -X.d_rcv.CompareTo(Y.d_rcv);
		}
	}

	public class BakFmtvTerraGxData_d_recog_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// Compares the DateTime d_recog only. d_recog_noNull plays no part, so rows whose
			// strings differ but whose dates match compare equal.
			return X.d_recog.CompareTo(Y.d_recog);
		}
	}

	public class BakFmtvTerraGxData_d_recog_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// Latest d_recog first, by negating the tick comparison.
			return -X.d_recog.CompareTo(Y.d_recog);
		}
	}

	public class BakFmtvTerraGxData_d_updated_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// Compares d_updated by ticks, earliest first.
			return X.d_updated.CompareTo(Y.d_updated);
		}
	}

	public class BakFmtvTerraGxData_d_updated_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// Latest d_updated first.
			return -X.d_updated.CompareTo(Y.d_updated);
		}
	}

	public class BakFmtvTerraGxData_src_update_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null src_update sorts before every non-null value in ascending order.
			if(X.src_update == null && Y.src_update == null) return 0;
			if(X.src_update == null) return -1;
			if(Y.src_update == null) return 1;

			return X.src_update.CompareTo(Y.src_update);
		}
	}

	public class BakFmtvTerraGxData_src_update_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null src_update sorts last in descending order.
			if(X.src_update == null && Y.src_update == null) return 0;
			if(X.src_update == null) return 1;
			if(Y.src_update == null) return -1;

			return -X.src_update.CompareTo(Y.src_update);
		}
	}

	public class BakFmtvTerraGxData_stage_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null stage sorts first ascending.
			if(X.stage == null && Y.stage == null) return 0;
			if(X.stage == null) return -1;
			if(Y.stage == null) return 1;

			return X.stage.CompareTo(Y.stage);
		}
	}

	public class BakFmtvTerraGxData_stage_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null stage sorts last descending.
			if(X.stage == null && Y.stage == null) return 0;
			if(X.stage == null) return 1;
			if(Y.stage == null) return -1;

			return -X.stage.CompareTo(Y.stage);
		}
	}

	public class BakFmtvTerraGxData_mod_type_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null mod_type sorts first ascending.
			if(X.mod_type == null && Y.mod_type == null) return 0;
			if(X.mod_type == null) return -1;
			if(Y.mod_type == null) return 1;

			return X.mod_type.CompareTo(Y.mod_type);
		}
	}

	public class BakFmtvTerraGxData_mod_type_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null mod_type sorts last descending.
			if(X.mod_type == null && Y.mod_type == null) return 0;
			if(X.mod_type == null) return 1;
			if(Y.mod_type == null) return -1;

			return -X.mod_type.CompareTo(Y.mod_type);
		}
	}

	public class BakFmtvTerraGxData_amend_type_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null amend_type sorts first ascending.
			if(X.amend_type == null && Y.amend_type == null) return 0;
			if(X.amend_type == null) return -1;
			if(Y.amend_type == null) return 1;

			return X.amend_type.CompareTo(Y.amend_type);
		}
	}

	public class BakFmtvTerraGxData_amend_type_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// A null amend_type sorts last descending.
			if(X.amend_type == null && Y.amend_type == null) return 0;
			if(X.amend_type == null) return 1;
			if(Y.amend_type == null) return -1;

			return -X.amend_type.CompareTo(Y.amend_type);
		}
	}

	public class BakFmtvTerraGxData_is_notice_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// is_notice is compared as a string, so values sort by culture-aware text order, with
			// null first.
			if(X.is_notice == null && Y.is_notice == null) return 0;
			if(X.is_notice == null) return -1;
			if(Y.is_notice == null) return 1;

			return X.is_notice.CompareTo(Y.is_notice);
		}
	}

	public class BakFmtvTerraGxData_is_notice_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// The is_notice text order is reversed, with null last.
			if(X.is_notice == null && Y.is_notice == null) return 0;
			if(X.is_notice == null) return 1;
			if(Y.is_notice == null) return -1;

			return -X.is_notice.CompareTo(Y.is_notice);
		}
	}

	public class BakFmtvTerraGxData_target_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			// Unset targets hold int.MinValue and sort first. For example, targets 5,
			// int.MinValue, 2 become int.MinValue, 2, 5.
			return((BakFmtvTerraGxData)x).target.CompareTo(((BakFmtvTerraGxData)y).target);
		}
	}

	public class BakFmtvTerraGxData_target_DESC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			// Negated target comparison, which puts the int.MinValue marker last. For example, 5,
			// int.MinValue, 2 become 5, 2, int.MinValue.
			return -((BakFmtvTerraGxData)x).target.CompareTo(((BakFmtvTerraGxData)y).target);
		}
	}

	public class BakFmtvTerraGxData_is_public_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y)
		{
			BakFmtvTerraGxData X = (BakFmtvTerraGxData)x;
			BakFmtvTerraGxData Y = (BakFmtvTerraGxData)y;

			// is_public is compared as a string, with null ahead of any value in ascending order.
			if(X.is_public == null && Y.is_public == null) return 0;
			if(X.is_public == null) return -1;
			if(Y.is_public == null) return 1;

			// Culture-sensitive string comparison, reached only when both values are non-null.
			return X.is_public.CompareTo(Y.is_public);
		}
	}
}
