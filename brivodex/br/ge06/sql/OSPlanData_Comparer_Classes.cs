/*
 * Provides sort orders for OSPlanData records, each keyed on one field in one direction, as
 * non-generic IComparer objects that a sort routine calls on pairs of records. Every Compare casts
 * both arguments to OSPlanData, reads one field from each and returns a sign. The ASC classes
 * return the field's own CompareTo result, and the DESC classes return its negation, so a DESC
 * class orders records exactly opposite to its ASC twin. Some comparers test the field for null
 * first: ascending puts null ahead of every value, and descending puts it after every value. The
 * classes hold no fields, and no comparison breaks ties with a second field.
 */
namespace brivodex.br.ge06.sql
{
	using System; 
	using System.Collections;
	
	/// <summary>
	/// Orders records by terrakey from largest to smallest, with no null guard, so the order comes
	/// straight from terrakey's CompareTo, reversed.
	/// </summary>
	public class OSPlanData_terrakey_DESC_Comparer : IComparer {  
		public int Compare (object x, object y) { 
			// Negating flips the sign. If x.terrakey is 5 and y.terrakey is 9, CompareTo gives a
			// negative value, the minus makes it positive, and x sorts after y. Equal keys give 0
			// either way. An argument that is not an OSPlanData makes the cast throw
			// InvalidCastException.
			return -(((OSPlanData) x).terrakey.CompareTo( ((OSPlanData) y).terrakey)); 
		} 
	}

	/// <summary>
	/// Ascending by adm with nulls first. Records whose adm is B, null and A, with A before B under
	/// adm's CompareTo, come out as null, A, B.
	/// </summary>
	public class OSPlanData_adm_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			// Two nulls must compare as 0. Without this line the next test would return -1 for
			// both orders of the pair, and x < y together with y < x can make a sort misbehave or
			// throw.
			if(floatx.adm == null && floaty.adm==null) return 0;
			// A null adm on the left only is smaller than any value, which moves null records to
			// the front.
			if(floatx.adm == null) return -1;
			// The mirror case: a value on the left is larger than a null on the right.
			if(floaty.adm == null) return 1;
			
			// Reached only when both adm values are set, so CompareTo is never called on a null
			// receiver or handed a null argument.
			return floatx.adm.CompareTo(floaty.adm); 
		} 
	} 
	
	/// <summary>
	/// Descending by adm with nulls last. Each branch returns the negation of the matching ASC
	/// branch, so B, null, A come out as B, A, null.
	/// </summary>
	public class OSPlanData_adm_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.adm == null && floaty.adm==null) return 0;
			// A null on the left now sorts after a value, the reverse of the ASC class's -1.
			if(floatx.adm == null) return 1;
			if(floaty.adm == null) return -1;
			
			// Both values are set here. Negation turns the ascending CompareTo result into a
			// descending one, and 0 stays 0, so equal values remain tied.
			return -(floatx.adm.CompareTo( floaty.adm)); 
		} 
	}

	/// <summary>
	/// Ascending by fragment, nulls first, using the same three null tests as the adm comparers
	/// before falling back to fragment's CompareTo.
	/// </summary>
	public class OSPlanData_fragment_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.fragment == null && floaty.fragment==null) return 0;
			if(floatx.fragment == null) return -1;
			if(floaty.fragment == null) return 1;
			
			return floatx.fragment.CompareTo(floaty.fragment); 
		} 
	} 
	
	/// <summary>
	/// Descending by fragment; the null branches return the opposite signs to the ASC class, so
	/// nulls end up last.
	/// </summary>
	public class OSPlanData_fragment_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.fragment == null && floaty.fragment==null) return 0;
			if(floatx.fragment == null) return 1;
			if(floaty.fragment == null) return -1;
			
			return -(floatx.fragment.CompareTo( floaty.fragment)); 
		} 
	}

	/// <summary>
	/// Ascending by adm_ref_id. For null, X, null the result is null, null, X. The two nulls
	/// compare as 0, so the sort routine decides their relative order.
	/// </summary>
	public class OSPlanData_adm_ref_id_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.adm_ref_id == null && floaty.adm_ref_id==null) return 0;
			if(floatx.adm_ref_id == null) return -1;
			if(floaty.adm_ref_id == null) return 1;
			
			return floatx.adm_ref_id.CompareTo(floaty.adm_ref_id); 
		} 
	} 
	
	/// <summary>
	/// Descending by adm_ref_id, nulls last: null, X, null sorts to X, null, null.
	/// </summary>
	public class OSPlanData_adm_ref_id_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.adm_ref_id == null && floaty.adm_ref_id==null) return 0;
			if(floatx.adm_ref_id == null) return 1;
			if(floaty.adm_ref_id == null) return -1;
			
			return -(floatx.adm_ref_id.CompareTo( floaty.adm_ref_id)); 
		} 
	}

	/// <summary>
	/// Ascending by assgn_id, nulls first. Only a null field is handled; a null record passed as x
	/// or y throws when its assgn_id is read.
	/// </summary>
	public class OSPlanData_assgn_id_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.assgn_id == null && floaty.assgn_id==null) return 0;
			if(floatx.assgn_id == null) return -1;
			if(floaty.assgn_id == null) return 1;
			
			return floatx.assgn_id.CompareTo(floaty.assgn_id); 
		} 
	} 
	
	/// <summary>
	/// Descending by assgn_id. The null tests run first, so only non-null assgn_id values reach the
	/// negated CompareTo.
	/// </summary>
	public class OSPlanData_assgn_id_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.assgn_id == null && floaty.assgn_id==null) return 0;
			if(floatx.assgn_id == null) return 1;
			if(floaty.assgn_id == null) return -1;
			
			return -(floatx.assgn_id.CompareTo( floaty.assgn_id)); 
		} 
	}

	/// <summary>
	/// Ascending by stn_cls with nulls first; a pair where only y is null returns 1, so y moves
	/// ahead of x.
	/// </summary>
	public class OSPlanData_stn_cls_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.stn_cls == null && floaty.stn_cls==null) return 0;
			if(floatx.stn_cls == null) return -1;
			if(floaty.stn_cls == null) return 1;
			
			return floatx.stn_cls.CompareTo(floaty.stn_cls); 
		} 
	} 
	
	/// <summary>
	/// Descending by stn_cls; a pair where only y is null returns -1, keeping x ahead and the null
	/// at the end.
	/// </summary>
	public class OSPlanData_stn_cls_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.stn_cls == null && floaty.stn_cls==null) return 0;
			if(floatx.stn_cls == null) return 1;
			if(floaty.stn_cls == null) return -1;
			
			return -(floatx.stn_cls.CompareTo( floaty.stn_cls)); 
		} 
	}

	/// <summary>
	/// Ascending by stn_type, nulls first, then stn_type's own CompareTo for two set values.
	/// </summary>
	public class OSPlanData_stn_type_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.stn_type == null && floaty.stn_type==null) return 0;
			if(floatx.stn_type == null) return -1;
			if(floaty.stn_type == null) return 1;
			
			return floatx.stn_type.CompareTo(floaty.stn_type); 
		} 
	} 
	
	/// <summary>
	/// Descending by stn_type, nulls last, with the set values in reversed CompareTo order.
	/// </summary>
	public class OSPlanData_stn_type_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.stn_type == null && floaty.stn_type==null) return 0;
			if(floatx.stn_type == null) return 1;
			if(floaty.stn_type == null) return -1;
			
			return -(floatx.stn_type.CompareTo( floaty.stn_type)); 
		} 
	}

	/// <summary>
	/// Ascending by notice_typ; null notice_typ records form a block at the front, tied with each
	/// other.
	/// </summary>
	public class OSPlanData_notice_typ_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.notice_typ == null && floaty.notice_typ==null) return 0;
			if(floatx.notice_typ == null) return -1;
			if(floaty.notice_typ == null) return 1;
			
			return floatx.notice_typ.CompareTo(floaty.notice_typ); 
		} 
	} 
	
	/// <summary>
	/// Descending by notice_typ; null notice_typ records form a tied block at the end.
	/// </summary>
	public class OSPlanData_notice_typ_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.notice_typ == null && floaty.notice_typ==null) return 0;
			if(floatx.notice_typ == null) return 1;
			if(floaty.notice_typ == null) return -1;
			
			return -(floatx.notice_typ.CompareTo( floaty.notice_typ)); 
		} 
	}

	/// <summary>
	/// Ascending by freq_assgn with no null guard. If x.freq_assgn is 100 and y.freq_assgn is 250,
	/// CompareTo returns a negative value and x sorts first.
	/// </summary>
	public class OSPlanData_freq_assgn_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).freq_assgn.CompareTo( ((OSPlanData) y).freq_assgn);
		}
	} 
	
	/// <summary>
	/// Descending by freq_assgn. The same pair gives a positive value after negation, so the record
	/// with 250 comes first.
	/// </summary>
	public class OSPlanData_freq_assgn_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).freq_assgn.CompareTo( ((OSPlanData) y).freq_assgn)); 
		} 
	}

	/// <summary>
	/// Ascending by designation_of_emission, nulls first, with set values compared by the field's
	/// CompareTo.
	/// </summary>
	public class OSPlanData_designation_of_emission_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.designation_of_emission == null && floaty.designation_of_emission==null) return 0;
			if(floatx.designation_of_emission == null) return -1;
			if(floaty.designation_of_emission == null) return 1;
			
			return floatx.designation_of_emission.CompareTo(floaty.designation_of_emission); 
		} 
	} 
	
	/// <summary>
	/// Descending by designation_of_emission, nulls last; the null branches give the opposite signs
	/// to the ASC class.
	/// </summary>
	public class OSPlanData_designation_of_emission_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.designation_of_emission == null && floaty.designation_of_emission==null) return 0;
			if(floatx.designation_of_emission == null) return 1;
			if(floaty.designation_of_emission == null) return -1;
			
			return -(floatx.designation_of_emission.CompareTo( floaty.designation_of_emission)); 
		} 
	}

	/// <summary>
	/// Ascending by d_recog with no null guard. The two locals are only the cast records, and the
	/// result is d_recog's CompareTo unchanged.
	/// </summary>
	public class OSPlanData_d_recog_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return floatx.d_recog.CompareTo(floaty.d_recog); 
		} 
	} 
	
	/// <summary>
	/// Descending by d_recog: the ascending result negated, so a later-ordered value sorts first.
	/// </summary>
	public class OSPlanData_d_recog_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return -(floatx.d_recog.CompareTo( floaty.d_recog)); 
		} 
	}

	/// <summary>
	/// Ascending by op_hh_fr with nulls first, guarded the same way as the other nullable fields.
	/// </summary>
	public class OSPlanData_op_hh_fr_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.op_hh_fr == null && floaty.op_hh_fr==null) return 0;
			if(floatx.op_hh_fr == null) return -1;
			if(floaty.op_hh_fr == null) return 1;
			
			return floatx.op_hh_fr.CompareTo(floaty.op_hh_fr); 
		} 
	} 
	
	/// <summary>
	/// Descending by op_hh_fr with nulls last.
	/// </summary>
	public class OSPlanData_op_hh_fr_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.op_hh_fr == null && floaty.op_hh_fr==null) return 0;
			if(floatx.op_hh_fr == null) return 1;
			if(floaty.op_hh_fr == null) return -1;
			
			return -(floatx.op_hh_fr.CompareTo( floaty.op_hh_fr)); 
		} 
	}

	/// <summary>
	/// Ascending by op_hh_to, nulls first. Compared on its own, with no link to op_hh_fr, so
	/// records tied on op_hh_to stay tied.
	/// </summary>
	public class OSPlanData_op_hh_to_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.op_hh_to == null && floaty.op_hh_to==null) return 0;
			if(floatx.op_hh_to == null) return -1;
			if(floaty.op_hh_to == null) return 1;
			
			return floatx.op_hh_to.CompareTo(floaty.op_hh_to); 
		} 
	} 
	
	/// <summary>
	/// Descending by op_hh_to, nulls last.
	/// </summary>
	public class OSPlanData_op_hh_to_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.op_hh_to == null && floaty.op_hh_to==null) return 0;
			if(floatx.op_hh_to == null) return 1;
			if(floaty.op_hh_to == null) return -1;
			
			return -(floatx.op_hh_to.CompareTo( floaty.op_hh_to)); 
		} 
	}

	/// <summary>
	/// Ascending by intent; for intent values null, Q, P with P before Q, the order is null, P, Q.
	/// </summary>
	public class OSPlanData_intent_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.intent == null && floaty.intent==null) return 0;
			if(floatx.intent == null) return -1;
			if(floaty.intent == null) return 1;
			
			return floatx.intent.CompareTo(floaty.intent); 
		} 
	} 
	
	/// <summary>
	/// Descending by intent; the same values come out as Q, P, null.
	/// </summary>
	public class OSPlanData_intent_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.intent == null && floaty.intent==null) return 0;
			if(floatx.intent == null) return 1;
			if(floaty.intent == null) return -1;
			
			return -(floatx.intent.CompareTo( floaty.intent)); 
		} 
	}

	/// <summary>
	/// Ascending by d_rcv through its CompareTo, with no null test.
	/// </summary>
	public class OSPlanData_d_rcv_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return floatx.d_rcv.CompareTo(floaty.d_rcv); 
		} 
	} 
	
	/// <summary>
	/// Descending by d_rcv: equal values still give 0, and every other result has its sign flipped.
	/// </summary>
	public class OSPlanData_d_rcv_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return -(floatx.d_rcv.CompareTo( floaty.d_rcv)); 
		} 
	}

	/// <summary>
	/// Ascending by is_notice, whose own CompareTo decides which value comes first.
	/// </summary>
	public class OSPlanData_is_notice_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).is_notice.CompareTo( ((OSPlanData) y).is_notice);
		}
	} 
	
	/// <summary>
	/// Descending by is_notice, the exact reverse of the ascending class.
	/// </summary>
	public class OSPlanData_is_notice_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).is_notice.CompareTo( ((OSPlanData) y).is_notice)); 
		} 
	}

	/// <summary>
	/// Ascending by target with no null guard, so the order comes straight from target's CompareTo.
	/// </summary>
	public class OSPlanData_target_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).target.CompareTo( ((OSPlanData) y).target);
		}
	} 
	
	/// <summary>
	/// Descending by target through the negated CompareTo.
	/// </summary>
	public class OSPlanData_target_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).target.CompareTo( ((OSPlanData) y).target)); 
		} 
	}

	/// <summary>
	/// Ascending by freq_min. For values 100, 250 and 100 the order is 100, 100, 250, and the two
	/// 100 records compare as 0.
	/// </summary>
	public class OSPlanData_freq_min_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).freq_min.CompareTo( ((OSPlanData) y).freq_min);
		}
	} 
	
	/// <summary>
	/// Descending by freq_min: the same values sort to 250, 100, 100.
	/// </summary>
	public class OSPlanData_freq_min_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).freq_min.CompareTo( ((OSPlanData) y).freq_min)); 
		} 
	}

	/// <summary>
	/// Ascending by freq_max, compared alone with no link to freq_min.
	/// </summary>
	public class OSPlanData_freq_max_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).freq_max.CompareTo( ((OSPlanData) y).freq_max);
		}
	} 
	
	/// <summary>
	/// Descending by freq_max; a positive CompareTo result becomes negative, so the larger value
	/// leads.
	/// </summary>
	public class OSPlanData_freq_max_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).freq_max.CompareTo( ((OSPlanData) y).freq_max)); 
		} 
	}

	/// <summary>
	/// Ascending by geo_key through its own CompareTo.
	/// </summary>
	public class OSPlanData_geo_key_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).geo_key.CompareTo( ((OSPlanData) y).geo_key);
		}
	} 
	
	/// <summary>
	/// Descending by geo_key through the negated CompareTo.
	/// </summary>
	public class OSPlanData_geo_key_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).geo_key.CompareTo( ((OSPlanData) y).geo_key)); 
		} 
	}

	/// <summary>
	/// Ascending by geo_type, nulls first, then geo_type's CompareTo for two set values.
	/// </summary>
	public class OSPlanData_geo_type_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.geo_type == null && floaty.geo_type==null) return 0;
			if(floatx.geo_type == null) return -1;
			if(floaty.geo_type == null) return 1;
			
			return floatx.geo_type.CompareTo(floaty.geo_type); 
		} 
	} 
	
	/// <summary>
	/// Descending by geo_type, nulls last.
	/// </summary>
	public class OSPlanData_geo_type_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.geo_type == null && floaty.geo_type==null) return 0;
			if(floatx.geo_type == null) return 1;
			if(floaty.geo_type == null) return -1;
			
			return -(floatx.geo_type.CompareTo( floaty.geo_type)); 
		} 
	}

	/// <summary>
	/// Ascending by ctry with nulls first. A record with a ctry value always follows one whose ctry
	/// is null.
	/// </summary>
	public class OSPlanData_ctry_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.ctry == null && floaty.ctry==null) return 0;
			if(floatx.ctry == null) return -1;
			if(floaty.ctry == null) return 1;
			
			return floatx.ctry.CompareTo(floaty.ctry); 
		} 
	} 
	
	/// <summary>
	/// Descending by ctry; records with a null ctry always follow those with a value.
	/// </summary>
	public class OSPlanData_ctry_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.ctry == null && floaty.ctry==null) return 0;
			if(floatx.ctry == null) return 1;
			if(floaty.ctry == null) return -1;
			
			return -(floatx.ctry.CompareTo( floaty.ctry)); 
		} 
	}

	/// <summary>
	/// Ascending by site_name, nulls first, with set names ordered by site_name's CompareTo.
	/// </summary>
	public class OSPlanData_site_name_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.site_name == null && floaty.site_name==null) return 0;
			if(floatx.site_name == null) return -1;
			if(floaty.site_name == null) return 1;
			
			return floatx.site_name.CompareTo(floaty.site_name); 
		} 
	} 
	
	/// <summary>
	/// Descending by site_name, nulls last.
	/// </summary>
	public class OSPlanData_site_name_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.site_name == null && floaty.site_name==null) return 0;
			if(floatx.site_name == null) return 1;
			if(floaty.site_name == null) return -1;
			
			return -(floatx.site_name.CompareTo( floaty.site_name)); 
		} 
	}

	/// <summary>
	/// Ascending by zone_id, nulls first. Array.Sort and ArrayList.Sort are not stable, so records
	/// tied on zone_id, including null ones, may swap places when sorted with them.
	/// </summary>
	public class OSPlanData_zone_id_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.zone_id == null && floaty.zone_id==null) return 0;
			if(floatx.zone_id == null) return -1;
			if(floaty.zone_id == null) return 1;
			
			return floatx.zone_id.CompareTo(floaty.zone_id); 
		} 
	} 
	
	/// <summary>
	/// Descending by zone_id, nulls last.
	/// </summary>
	public class OSPlanData_zone_id_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.zone_id == null && floaty.zone_id==null) return 0;
			if(floatx.zone_id == null) return 1;
			if(floaty.zone_id == null) return -1;
			
			return -(floatx.zone_id.CompareTo( floaty.zone_id)); 
		} 
	}

	/// <summary>
	/// Ascending by radius with no null guard. Radii 3 and 7 order as 3, 7.
	/// </summary>
	public class OSPlanData_radius_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).radius.CompareTo( ((OSPlanData) y).radius);
		}
	} 
	
	/// <summary>
	/// Descending by radius: radii 3 and 7 order as 7, 3.
	/// </summary>
	public class OSPlanData_radius_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).radius.CompareTo( ((OSPlanData) y).radius)); 
		} 
	}

	/// <summary>
	/// Ascending by longitude alone. A pair with -10 and 5 puts -10 first.
	/// </summary>
	public class OSPlanData_longitude_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).longitude.CompareTo( ((OSPlanData) y).longitude);
		}
	} 
	
	/// <summary>
	/// Descending by longitude: the same pair puts 5 first.
	/// </summary>
	public class OSPlanData_longitude_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).longitude.CompareTo( ((OSPlanData) y).longitude)); 
		} 
	}

	/// <summary>
	/// Ascending by latitude, with no second key, so equal latitudes tie.
	/// </summary>
	public class OSPlanData_latitude_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).latitude.CompareTo( ((OSPlanData) y).latitude);
		}
	} 
	
	/// <summary>
	/// Descending by latitude through the negated CompareTo.
	/// </summary>
	public class OSPlanData_latitude_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).latitude.CompareTo( ((OSPlanData) y).latitude)); 
		} 
	}

	/// <summary>
	/// Ascending by site_alt through its own CompareTo.
	/// </summary>
	public class OSPlanData_site_alt_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).site_alt.CompareTo( ((OSPlanData) y).site_alt);
		}
	} 
	
	/// <summary>
	/// Descending by site_alt through the negated CompareTo.
	/// </summary>
	public class OSPlanData_site_alt_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).site_alt.CompareTo( ((OSPlanData) y).site_alt)); 
		} 
	}

	/// <summary>
	/// Ascending by prov, nulls first, using the same null tests as the other nullable fields.
	/// </summary>
	public class OSPlanData_prov_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.prov == null && floaty.prov==null) return 0;
			if(floatx.prov == null) return -1;
			if(floaty.prov == null) return 1;
			
			return floatx.prov.CompareTo(floaty.prov); 
		} 
	} 
	
	/// <summary>
	/// Descending by prov, nulls last.
	/// </summary>
	public class OSPlanData_prov_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.prov == null && floaty.prov==null) return 0;
			if(floatx.prov == null) return 1;
			if(floaty.prov == null) return -1;
			
			return -(floatx.prov.CompareTo( floaty.prov)); 
		} 
	}

	/// <summary>
	/// Ascending by addr_code, nulls first, with set values compared by addr_code's CompareTo.
	/// </summary>
	public class OSPlanData_addr_code_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.addr_code == null && floaty.addr_code==null) return 0;
			if(floatx.addr_code == null) return -1;
			if(floaty.addr_code == null) return 1;
			
			return floatx.addr_code.CompareTo(floaty.addr_code); 
		} 
	} 
	
	/// <summary>
	/// Descending by addr_code; only when both values are set does the negated CompareTo decide.
	/// </summary>
	public class OSPlanData_addr_code_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.addr_code == null && floaty.addr_code==null) return 0;
			if(floatx.addr_code == null) return 1;
			if(floaty.addr_code == null) return -1;
			
			return -(floatx.addr_code.CompareTo( floaty.addr_code)); 
		} 
	}

	/// <summary>
	/// Ascending by freq_carr with no null guard, so the result is freq_carr's CompareTo as is.
	/// </summary>
	public class OSPlanData_freq_carr_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			return ((OSPlanData) x).freq_carr.CompareTo( ((OSPlanData) y).freq_carr);
		}
	} 
	
	/// <summary>
	/// Descending by freq_carr through the negated CompareTo.
	/// </summary>
	public class OSPlanData_freq_carr_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			return -(((OSPlanData) x).freq_carr.CompareTo( ((OSPlanData) y).freq_carr)); 
		} 
	}

	/// <summary>
	/// Ascending by bdwdth_cde, nulls first.
	/// </summary>
	public class OSPlanData_bdwdth_cde_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.bdwdth_cde == null && floaty.bdwdth_cde==null) return 0;
			if(floatx.bdwdth_cde == null) return -1;
			if(floaty.bdwdth_cde == null) return 1;
			
			return floatx.bdwdth_cde.CompareTo(floaty.bdwdth_cde); 
		} 
	} 
	
	/// <summary>
	/// Descending by bdwdth_cde, nulls last.
	/// </summary>
	public class OSPlanData_bdwdth_cde_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.bdwdth_cde == null && floaty.bdwdth_cde==null) return 0;
			if(floatx.bdwdth_cde == null) return 1;
			if(floaty.bdwdth_cde == null) return -1;
			
			return -(floatx.bdwdth_cde.CompareTo( floaty.bdwdth_cde)); 
		} 
	}

	/// <summary>
	/// Ascending by emi_cls, nulls first; two null emi_cls values tie at 0.
	/// </summary>
	public class OSPlanData_emi_cls_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.emi_cls == null && floaty.emi_cls==null) return 0;
			if(floatx.emi_cls == null) return -1;
			if(floaty.emi_cls == null) return 1;
			
			return floatx.emi_cls.CompareTo(floaty.emi_cls); 
		} 
	} 
	
	/// <summary>
	/// Descending by emi_cls, nulls last.
	/// </summary>
	public class OSPlanData_emi_cls_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			if(floatx.emi_cls == null && floaty.emi_cls==null) return 0;
			if(floatx.emi_cls == null) return 1;
			if(floaty.emi_cls == null) return -1;
			
			return -(floatx.emi_cls.CompareTo( floaty.emi_cls)); 
		} 
	}

	/// <summary>
	/// Ascending by d_adm_ntc with no null test; the locals only hold the cast records.
	/// </summary>
	public class OSPlanData_d_adm_ntc_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return floatx.d_adm_ntc.CompareTo(floaty.d_adm_ntc); 
		} 
	} 
	
	/// <summary>
	/// Descending by d_adm_ntc, the sign-flipped ascending result.
	/// </summary>
	public class OSPlanData_d_adm_ntc_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return -(floatx.d_adm_ntc.CompareTo( floaty.d_adm_ntc)); 
		} 
	}

	/// <summary>
	/// Ascending by d_inuse through its own CompareTo.
	/// </summary>
	public class OSPlanData_d_inuse_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return floatx.d_inuse.CompareTo(floaty.d_inuse); 
		} 
	} 
	
	/// <summary>
	/// Descending by d_inuse through the negated CompareTo.
	/// </summary>
	public class OSPlanData_d_inuse_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return -(floatx.d_inuse.CompareTo( floaty.d_inuse)); 
		} 
	}

	/// <summary>
	/// Ascending by d_expiry with no null guard.
	/// </summary>
	public class OSPlanData_d_expiry_ASC_Comparer : IComparer {  
		public int Compare (object x, object y) {
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return floatx.d_expiry.CompareTo(floaty.d_expiry); 
		} 
	} 
	
	/// <summary>
	/// Descending by d_expiry: a value that sorts later in ascending order comes first here, and
	/// equal values stay tied.
	/// </summary>
	public class OSPlanData_d_expiry_DESC_Comparer : IComparer { 
		public int Compare (object x, object y) { 
			OSPlanData floatx = (OSPlanData) x;
			OSPlanData floaty = (OSPlanData) y;
			
			return -(floatx.d_expiry.CompareTo( floaty.d_expiry)); 
		} 
	}

}
