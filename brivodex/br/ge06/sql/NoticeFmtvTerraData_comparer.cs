/*
 * Defines one IComparer per field of NoticeFmtvTerraData and per direction, so a non-generic sort
 * can order these records by any single field, ascending or descending. Each Compare casts both
 * arguments to NoticeFmtvTerraData, reads the same field from each, and returns that field's
 * CompareTo result, negated in the DESC twin. Comparers for fields that are null-checked put nulls
 * first when ascending and last when descending, so each DESC class mirrors its ASC class exactly.
 * None of the classes has fields, so one instance can be reused across any number of sorts. Only
 * one field is compared, and ties return zero, leaving the order of equal rows to the sort
 * routine.
 */
using System;
using System.Collections;
						
namespace brivodex.br.ge06.sql
{
  
/*************************************************************************************
************************** BEGIN BLOCK SORT            *******************************
*************************************************************************************/

    public class NoticeFmtvTerraData_terrakey_ASC_Comparer : IComparer
    {
        /// <summary>
        /// Orders by terrakey by passing straight to its CompareTo; unlike the later block there is
        /// no null branch here, so the result is whatever terrakey's own CompareTo returns. An
        /// argument that is not a NoticeFmtvTerraData makes the cast throw InvalidCastException,
        /// and a null argument casts to null and then throws NullReferenceException when the field
        /// is read.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).terrakey.CompareTo(((NoticeFmtvTerraData)y).terrakey);
        }  
    }

    /// <summary>
    /// Descending twin of the terrakey comparer above: same field, same CompareTo call, with the
    /// sign of the result flipped.
    /// </summary>
    public class NoticeFmtvTerraData_terrakey_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Negating swaps the sign. If x's key sorts before y's, CompareTo gives a negative
            // value such as -1, this returns 1, and y is placed first. Equal keys still give 0, so
            // ties stay ties.
            return -((NoticeFmtvTerraData)x).terrakey.CompareTo(((NoticeFmtvTerraData)y).terrakey);
        }  
    }

/*************************************************************************************
************************** END BLOCK  SORT             *******************************
*************************************************************************************/

/*************************************************************************************
******************** BEGIN BLOCK SORT (non primary key)  *******************************
*************************************************************************************/

    public class NoticeFmtvTerraData_intent_ASC_Comparer : IComparer
    {
        /// <summary>
        /// Ascending by intent. The null tests run before CompareTo, so CompareTo is never called
        /// on a null intent.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            // Casting once into locals lets the three null tests read the fields without repeating
            // the cast. An argument of another type throws InvalidCastException at this point.
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.intent == null && b.intent == null)
	    {
	        // Two nulls compare equal. This keeps the comparer symmetric, since Compare(a,b) and
	        // Compare(b,a) both return 0 for that pair.
	        return 0;
	    }
	    else if (a.intent == null)
	    {
	        // This branch is reached only when a's intent is null and b's is not, because the
	        // both-null case already returned. Returning -1 puts the null ahead of any value, so
	        // nulls lead an ascending list.
	        return -1;
	    }
	    else if (b.intent == null)
	    {
	        // Mirror of the branch above: a is set and b is null, so the result is 1 and the set
	        // value goes after the null. The both-null test has to come first; otherwise two nulls
	        // would fall into the a-null branch and return -1.
	        return 1;
	    }
	    else
	    {
	       // Both intents are non-null here, so the field's own CompareTo decides. The re-cast of
	       // x and y gives the same objects already held in a and b.
	       return ((NoticeFmtvTerraData)x).intent.CompareTo(((NoticeFmtvTerraData)y).intent);
	    }
        }  
    }

    /// <summary>
    /// Descending by intent. For the same pair, every branch returns the negation of the ASC
    /// comparer's result, so nulls move to the end of the list.
    /// </summary>
    public class NoticeFmtvTerraData_intent_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.intent == null && b.intent == null)
	    {
	        return 0;
	    }
	    else if (a.intent == null)
	    {
	        // A null intent in x with a set one in y returns 1 here, where the ascending form
	        // returns -1, so the null row goes last.
	        return 1;
	    }
	    else if (b.intent == null)
	    {
	        // A set intent in x and a null in y returns -1, which keeps x ahead of the null row.
	        return -1;
	    }
	    else
	    {
	       // Negation reverses only the order of set values. Where nulls go was already fixed by
	       // the branches above, so it is not affected.
	       return -((NoticeFmtvTerraData)x).intent.CompareTo(((NoticeFmtvTerraData)y).intent);
	    }
        }  
    }

    /// <summary>
    /// Ascending by mod_type with the same three-way null handling. Two nulls tie, a lone null
    /// sorts first, and otherwise mod_type's CompareTo decides.
    /// </summary>
    public class NoticeFmtvTerraData_mod_type_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.mod_type == null && b.mod_type == null)
            {
                return 0;
            }
            else if (a.mod_type == null)
            {
                return -1;
            }
            else if (b.mod_type == null)
            {
                return 1;
            }
            else
            {
               return ((NoticeFmtvTerraData)x).mod_type.CompareTo(((NoticeFmtvTerraData)y).mod_type);
            }
        }
    }

    /// <summary>
    /// Descending by mod_type: nulls sort last, and set values come in reverse CompareTo order.
    /// </summary>
    public class NoticeFmtvTerraData_mod_type_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.mod_type == null && b.mod_type == null)
	    {
	        return 0;
	    }
	    else if (a.mod_type == null)
	    {
	        return 1;
	    }
	    else if (b.mod_type == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).mod_type.CompareTo(((NoticeFmtvTerraData)y).mod_type);
	    }
        }  
    }

    /// <summary>
    /// Ascending by fragment. For three rows holding null, p and q, where CompareTo puts p before
    /// q, the result is null, p, q.
    /// </summary>
    public class NoticeFmtvTerraData_fragment_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.fragment == null && b.fragment == null)
	    {
	        return 0;
	    }
	    else if (a.fragment == null)
	    {
	        return -1;
	    }
	    else if (b.fragment == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).fragment.CompareTo(((NoticeFmtvTerraData)y).fragment);
	    }
        }  
    }

    /// <summary>
    /// Descending by fragment. The same three rows come out q, p, null, the exact reverse of the
    /// ascending comparer.
    /// </summary>
    public class NoticeFmtvTerraData_fragment_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.fragment == null && b.fragment == null)
	    {
	        return 0;
	    }
	    else if (a.fragment == null)
	    {
	        return 1;
	    }
	    else if (b.fragment == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).fragment.CompareTo(((NoticeFmtvTerraData)y).fragment);
	    }
        }  
    }

    /// <summary>
    /// Ascending by assgn_id. A null on either side is settled by the branches, and CompareTo runs
    /// only when both values are set.
    /// </summary>
    public class NoticeFmtvTerraData_assgn_id_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.assgn_id == null && b.assgn_id == null)
	    {
	        return 0;
	    }
	    else if (a.assgn_id == null)
	    {
	        return -1;
	    }
	    else if (b.assgn_id == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).assgn_id.CompareTo(((NoticeFmtvTerraData)y).assgn_id);
	    }
        }  
    }

    /// <summary>
    /// Descending by assgn_id. Each return value has the opposite sign of the ascending form,
    /// including the 1 and -1 used for a single null.
    /// </summary>
    public class NoticeFmtvTerraData_assgn_id_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {

            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.assgn_id == null && b.assgn_id == null)
	    {
	        return 0;
	    }
	    else if (a.assgn_id == null)
	    {
	        return 1;
	    }
	    else if (b.assgn_id == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).assgn_id.CompareTo(((NoticeFmtvTerraData)y).assgn_id);
	    }
        }  
    }

   /// <summary>
   /// Ascending by adm_ref_id, with nulls ahead of every set value. Two null rows compare equal, so
   /// their relative order depends on the sort that uses this comparer.
   /// </summary>
   public class NoticeFmtvTerraData_adm_ref_id_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.adm_ref_id == null && b.adm_ref_id == null)
            {
                return 0;
            }
            else if (a.adm_ref_id == null)
            {
                return -1;
            }
            else if (b.adm_ref_id == null)
            {
                return 1;
            }
            else
            {
               return ((NoticeFmtvTerraData)x).adm_ref_id.CompareTo(((NoticeFmtvTerraData)y).adm_ref_id);
            }
        }
    }

    /// <summary>
    /// Descending by adm_ref_id, with nulls after every set value.
    /// </summary>
    public class NoticeFmtvTerraData_adm_ref_id_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.adm_ref_id == null && b.adm_ref_id == null)
	    {
	        return 0;
	    }
	    else if (a.adm_ref_id == null)
	    {
	        return 1;
	    }
	    else if (b.adm_ref_id == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).adm_ref_id.CompareTo(((NoticeFmtvTerraData)y).adm_ref_id);
	    }
        }  
    }

    /// <summary>
    /// Ascending by plan_adm_ref_id using the null-first pattern. Only the both-set case reaches
    /// CompareTo.
    /// </summary>
    public class NoticeFmtvTerraData_plan_adm_ref_id_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.plan_adm_ref_id == null && b.plan_adm_ref_id == null)
            {
                return 0;
            }
            else if (a.plan_adm_ref_id == null)
            {
                return -1;
            }
            else if (b.plan_adm_ref_id == null)
            {
                return 1;
            }
            else
            {
               return ((NoticeFmtvTerraData)x).plan_adm_ref_id.CompareTo(((NoticeFmtvTerraData)y).plan_adm_ref_id);
            }
        }  
    }

    /// <summary>
    /// Descending by plan_adm_ref_id. If x is null and y is set, this returns 1 and x goes last. If
    /// y is null and x is set, it returns -1.
    /// </summary>
    public class NoticeFmtvTerraData_plan_adm_ref_id_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.plan_adm_ref_id == null && b.plan_adm_ref_id == null)
	    {
	        return 0;
	    }
	    else if (a.plan_adm_ref_id == null)
	    {
	        return 1;
	    }
	    else if (b.plan_adm_ref_id == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).plan_adm_ref_id.CompareTo(((NoticeFmtvTerraData)y).plan_adm_ref_id);
	    }
        }  
    }

    /// <summary>
    /// Ascending by notice_typ. The order of the tests matters: the both-null check has to run
    /// before either single-null check so that two nulls give 0.
    /// </summary>
    public class NoticeFmtvTerraData_notice_typ_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.notice_typ == null && b.notice_typ == null)
	    {
	        return 0;
	    }
	    else if (a.notice_typ == null)
	    {
	        return -1;
	    }
	    else if (b.notice_typ == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).notice_typ.CompareTo(((NoticeFmtvTerraData)y).notice_typ);
	    }
        }  
    }

    /// <summary>
    /// Descending by notice_typ, with nulls placed last and set values in reverse order.
    /// </summary>
    public class NoticeFmtvTerraData_notice_typ_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.notice_typ == null && b.notice_typ == null)
	    {
	        return 0;
	    }
	    else if (a.notice_typ == null)
	    {
	        return 1;
	    }
	    else if (b.notice_typ == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).notice_typ.CompareTo(((NoticeFmtvTerraData)y).notice_typ);
	    }
        }  
    }

    /// <summary>
    /// Ascending by adm, with nulls first and set values in CompareTo order.
    /// </summary>
    public class NoticeFmtvTerraData_adm_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.adm == null && b.adm == null)
	    {
	        return 0;
	    }
	    else if (a.adm == null)
	    {
	        return -1;
	    }
	    else if (b.adm == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).adm.CompareTo(((NoticeFmtvTerraData)y).adm);
	    }
        }  
    }

    /// <summary>
    /// Descending by adm. Swapping x and y in the ascending comparer would give the same results as
    /// this class.
    /// </summary>
    public class NoticeFmtvTerraData_adm_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.adm == null && b.adm == null)
	    {
	        return 0;
	    }
	    else if (a.adm == null)
	    {
	        return 1;
	    }
	    else if (b.adm == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).adm.CompareTo(((NoticeFmtvTerraData)y).adm);
	    }
        }  
    }

    /// <summary>
    /// Ascending by ctry. One null against one set value gives -1 when the null is x and 1 when the
    /// null is y.
    /// </summary>
    public class NoticeFmtvTerraData_ctry_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.ctry == null && b.ctry == null)
	    {
	        return 0;
	    }
	    else if (a.ctry == null)
	    {
	        return -1;
	    }
	    else if (b.ctry == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).ctry.CompareTo(((NoticeFmtvTerraData)y).ctry);
	    }
        }  
    }

    /// <summary>
    /// Descending by ctry. Those results flip to 1 and -1, so null countries end up at the bottom.
    /// </summary>
    public class NoticeFmtvTerraData_ctry_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.ctry == null && b.ctry == null)
	    {
	        return 0;
	    }
	    else if (a.ctry == null)
	    {
	        return 1;
	    }
	    else if (b.ctry == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).ctry.CompareTo(((NoticeFmtvTerraData)y).ctry);
	    }
        }  
    }

    /// <summary>
    /// Ascending by call_sign, with nulls grouped at the start and tied with each other.
    /// </summary>
    public class NoticeFmtvTerraData_call_sign_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.call_sign == null && b.call_sign == null)
	    {
	        return 0;
	    }
	    else if (a.call_sign == null)
	    {
	        return -1;
	    }
	    else if (b.call_sign == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).call_sign.CompareTo(((NoticeFmtvTerraData)y).call_sign);
	    }
        }  
    }

    /// <summary>
    /// Descending by call_sign, with nulls grouped at the end.
    /// </summary>
    public class NoticeFmtvTerraData_call_sign_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.call_sign == null && b.call_sign == null)
	    {
	        return 0;
	    }
	    else if (a.call_sign == null)
	    {
	        return 1;
	    }
	    else if (b.call_sign == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).call_sign.CompareTo(((NoticeFmtvTerraData)y).call_sign);
	    }
        }  
    }

    /// <summary>
    /// Ascending by stn_id. The both-set case falls through to CompareTo on x's value with y's
    /// value as the argument.
    /// </summary>
    public class NoticeFmtvTerraData_stn_id_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.stn_id == null && b.stn_id == null)
	    {
	        return 0;
	    }
	    else if (a.stn_id == null)
	    {
	        return -1;
	    }
	    else if (b.stn_id == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).stn_id.CompareTo(((NoticeFmtvTerraData)y).stn_id);
	    }
        }  
    }

    /// <summary>
    /// Descending by stn_id. The same CompareTo call is made, and its sign is negated.
    /// </summary>
    public class NoticeFmtvTerraData_stn_id_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.stn_id == null && b.stn_id == null)
	    {
	        return 0;
	    }
	    else if (a.stn_id == null)
	    {
	        return 1;
	    }
	    else if (b.stn_id == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).stn_id.CompareTo(((NoticeFmtvTerraData)y).stn_id);
	    }
        }  
    }

    /// <summary>
    /// Ascending by addr_code, with a null-first rule identical to the other checked fields.
    /// </summary>
    public class NoticeFmtvTerraData_addr_code_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.addr_code == null && b.addr_code == null)
	    {
	        return 0;
	    }
	    else if (a.addr_code == null)
	    {
	        return -1;
	    }
	    else if (b.addr_code == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).addr_code.CompareTo(((NoticeFmtvTerraData)y).addr_code);
	    }
        }  
    }

    /// <summary>
    /// Descending by addr_code, with a null-last rule.
    /// </summary>
    public class NoticeFmtvTerraData_addr_code_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.addr_code == null && b.addr_code == null)
	    {
	        return 0;
	    }
	    else if (a.addr_code == null)
	    {
	        return 1;
	    }
	    else if (b.addr_code == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).addr_code.CompareTo(((NoticeFmtvTerraData)y).addr_code);
	    }
        }  
    }

    /// <summary>
    /// Ascending by op_agcy. Two nulls return 0, a lone null sorts first, and otherwise op_agcy's
    /// CompareTo decides.
    /// </summary>
    public class NoticeFmtvTerraData_op_agcy_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.op_agcy == null && b.op_agcy == null)
	    {
	        return 0;
	    }
	    else if (a.op_agcy == null)
	    {
	        return -1;
	    }
	    else if (b.op_agcy == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).op_agcy.CompareTo(((NoticeFmtvTerraData)y).op_agcy);
	    }
        }  
    }

    /// <summary>
    /// Descending by op_agcy. This is the mirror image of the ascending comparer above.
    /// </summary>
    public class NoticeFmtvTerraData_op_agcy_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.op_agcy == null && b.op_agcy == null)
	    {
	        return 0;
	    }
	    else if (a.op_agcy == null)
	    {
	        return 1;
	    }
	    else if (b.op_agcy == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).op_agcy.CompareTo(((NoticeFmtvTerraData)y).op_agcy);
	    }
        }  
    }

    /// <summary>
    /// Ascending by d_adm_ntc. There is no null branch, so the order rests entirely on the
    /// CompareTo of the field's type; the locals only avoid casting twice.
    /// </summary>
    public class NoticeFmtvTerraData_d_adm_ntc_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return a.d_adm_ntc.CompareTo(b.d_adm_ntc);
             }
    }

    /// <summary>
    /// Descending by d_adm_ntc. The minus sign in front of CompareTo reverses it, and equal values
    /// still return 0.
    /// </summary>
    public class NoticeFmtvTerraData_d_adm_ntc_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return -a.d_adm_ntc.CompareTo(b.d_adm_ntc);
        }   
    }

    /// <summary>
    /// Ascending by d_inuse, compared directly with the field's CompareTo and no null tests.
    /// </summary>
    public class NoticeFmtvTerraData_d_inuse_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return a.d_inuse.CompareTo(b.d_inuse);
             }
    }

    /// <summary>
    /// Descending by d_inuse, which negates the ascending result for the same pair.
    /// </summary>
    public class NoticeFmtvTerraData_d_inuse_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return -a.d_inuse.CompareTo(b.d_inuse);
        }   
    }

    /// <summary>
    /// Ascending by d_rcv, compared with the field's CompareTo and no null tests.
    /// </summary>
    public class NoticeFmtvTerraData_d_rcv_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return a.d_rcv.CompareTo(b.d_rcv);
             }
    }

    /// <summary>
    /// Descending by d_rcv. A pair the ascending form ranks as x first comes out y first here.
    /// </summary>
    public class NoticeFmtvTerraData_d_rcv_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return -a.d_rcv.CompareTo(b.d_rcv);
        }   
    }

    /// <summary>
    /// Ascending by d_expiry, compared directly with no null branch.
    /// </summary>
    public class NoticeFmtvTerraData_d_expiry_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return a.d_expiry.CompareTo(b.d_expiry);
             }
    }

    /// <summary>
    /// Descending by d_expiry, so the value that CompareTo places last comes first.
    /// </summary>
    public class NoticeFmtvTerraData_d_expiry_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            return -a.d_expiry.CompareTo(b.d_expiry);
        }   
    }

    /// <summary>
    /// Ascending by prov, with the null-checked pattern: nulls first, ties between nulls, then
    /// CompareTo.
    /// </summary>
    public class NoticeFmtvTerraData_prov_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.prov == null && b.prov == null)
	    {
	        return 0;
	    }
	    else if (a.prov == null)
	    {
	        return -1;
	    }
	    else if (b.prov == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).prov.CompareTo(((NoticeFmtvTerraData)y).prov);
	    }
        }  
    }

    /// <summary>
    /// Descending by prov: nulls last, then set values in reverse order.
    /// </summary>
    public class NoticeFmtvTerraData_prov_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.prov == null && b.prov == null)
	    {
	        return 0;
	    }
	    else if (a.prov == null)
	    {
	        return 1;
	    }
	    else if (b.prov == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).prov.CompareTo(((NoticeFmtvTerraData)y).prov);
	    }
        }  
    }

    /// <summary>
    /// Ascending by region. A null region returns -1 against any set region.
    /// </summary>
    public class NoticeFmtvTerraData_region_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.region == null && b.region == null)
	    {
	        return 0;
	    }
	    else if (a.region == null)
	    {
	        return -1;
	    }
	    else if (b.region == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).region.CompareTo(((NoticeFmtvTerraData)y).region);
	    }
        }  
    }

    /// <summary>
    /// Descending by region. A null region returns 1 against any set region, which sends it to the
    /// end.
    /// </summary>
    public class NoticeFmtvTerraData_region_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.region == null && b.region == null)
	    {
	        return 0;
	    }
	    else if (a.region == null)
	    {
	        return 1;
	    }
	    else if (b.region == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).region.CompareTo(((NoticeFmtvTerraData)y).region);
	    }
        }  
    }

    /// <summary>
    /// Ascending by freq_assgn. The casts are made inline, with no locals and no null branch, so
    /// the field's CompareTo alone gives the result.
    /// </summary>
    public class NoticeFmtvTerraData_freq_assgn_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).freq_assgn.CompareTo(((NoticeFmtvTerraData)y).freq_assgn);
             }
    }

    /// <summary>
    /// Descending by freq_assgn. For example, if the ascending comparer returns a positive value
    /// for a pair, this returns a negative one.
    /// </summary>
    public class NoticeFmtvTerraData_freq_assgn_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -((NoticeFmtvTerraData)x).freq_assgn.CompareTo(((NoticeFmtvTerraData)y).freq_assgn);
        }   
    }


    /// <summary>
    /// Ascending by freq_vcarr, comparing the field directly.
    /// </summary>
    public class NoticeFmtvTerraData_freq_vcarr_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).freq_vcarr.CompareTo(((NoticeFmtvTerraData)y).freq_vcarr);
             }
    }

    /// <summary>
    /// Descending by freq_vcarr, which negates the same comparison.
    /// </summary>
    public class NoticeFmtvTerraData_freq_vcarr_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -((NoticeFmtvTerraData)x).freq_vcarr.CompareTo(((NoticeFmtvTerraData)y).freq_vcarr);
        }   
    }

    /// <summary>
    /// Ascending by freq_scarr, comparing the field directly.
    /// </summary>
    public class NoticeFmtvTerraData_freq_scarr_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).freq_scarr.CompareTo(((NoticeFmtvTerraData)y).freq_scarr);
             }
    }

    /// <summary>
    /// Descending by freq_scarr. Ties still return 0.
    /// </summary>
    public class NoticeFmtvTerraData_freq_scarr_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -((NoticeFmtvTerraData)x).freq_scarr.CompareTo(((NoticeFmtvTerraData)y).freq_scarr);
        }   
    }

    /// <summary>
    /// Ascending by tv_chan, null-checked, so rows with no channel value sort before all others.
    /// </summary>
    public class NoticeFmtvTerraData_tv_chan_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.tv_chan == null && b.tv_chan == null)
	    {
	        return 0;
	    }
	    else if (a.tv_chan == null)
	    {
	        return -1;
	    }
	    else if (b.tv_chan == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).tv_chan.CompareTo(((NoticeFmtvTerraData)y).tv_chan);
	    }
        }  
    }

    /// <summary>
    /// Descending by tv_chan, so rows with no channel value sort after all others.
    /// </summary>
    public class NoticeFmtvTerraData_tv_chan_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.tv_chan == null && b.tv_chan == null)
	    {
	        return 0;
	    }
	    else if (a.tv_chan == null)
	    {
	        return 1;
	    }
	    else if (b.tv_chan == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).tv_chan.CompareTo(((NoticeFmtvTerraData)y).tv_chan);
	    }
        }  
    }

    /// <summary>
    /// Ascending by freq_stabl with the three null branches ahead of CompareTo.
    /// </summary>
    public class NoticeFmtvTerraData_freq_stabl_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.freq_stabl == null && b.freq_stabl == null)
	    {
	        return 0;
	    }
	    else if (a.freq_stabl == null)
	    {
	        return -1;
	    }
	    else if (b.freq_stabl == null)
	    {
	        return 1;
	    }
	    else
	    {
	       return ((NoticeFmtvTerraData)x).freq_stabl.CompareTo(((NoticeFmtvTerraData)y).freq_stabl);
	    }
        }  
    }

    /// <summary>
    /// Descending by freq_stabl. Every branch returns the sign opposite to the ascending form.
    /// </summary>
    public class NoticeFmtvTerraData_freq_stabl_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            NoticeFmtvTerraData a = (NoticeFmtvTerraData)x;
            NoticeFmtvTerraData b = (NoticeFmtvTerraData)y;
            if (a.freq_stabl == null && b.freq_stabl == null)
	    {
	        return 0;
	    }
	    else if (a.freq_stabl == null)
	    {
	        return 1;
	    }
	    else if (b.freq_stabl == null)
	    {
	        return -1;
	    }
	    else
	    {
	       return -((NoticeFmtvTerraData)x).freq_stabl.CompareTo(((NoticeFmtvTerraData)y).freq_stabl);
	    }
        }  
    }

    /// <summary>
    /// Ascending by oset_v_12, comparing the field directly with no null branch.
    /// </summary>
    public class NoticeFmtvTerraData_oset_v_12_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).oset_v_12.CompareTo(((NoticeFmtvTerraData)y).oset_v_12);
             }
    }

    /// <summary>
    /// Descending by oset_v_12, which negates the same comparison.
    /// </summary>
    public class NoticeFmtvTerraData_oset_v_12_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -((NoticeFmtvTerraData)x).oset_v_12.CompareTo(((NoticeFmtvTerraData)y).oset_v_12);
        }   
    }

    /// <summary>
    /// Ascending by oset_v_khz, comparing the field directly.
    /// </summary>
    public class NoticeFmtvTerraData_oset_v_khz_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).oset_v_khz.CompareTo(((NoticeFmtvTerraData)y).oset_v_khz);
             }
    }

    /// <summary>
    /// Descending by oset_v_khz, with the sign flipped.
    /// </summary>
    public class NoticeFmtvTerraData_oset_v_khz_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -((NoticeFmtvTerraData)x).oset_v_khz.CompareTo(((NoticeFmtvTerraData)y).oset_v_khz);
        }   
    }

    /// <summary>
    /// Ascending by oset_s_12, comparing the field directly.
    /// </summary>
    public class NoticeFmtvTerraData_oset_s_12_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).oset_s_12.CompareTo(((NoticeFmtvTerraData)y).oset_s_12);
             }
    }

    /// <summary>
    /// Descending by oset_s_12, with the sign flipped.
    /// </summary>
    public class NoticeFmtvTerraData_oset_s_12_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -((NoticeFmtvTerraData)x).oset_s_12.CompareTo(((NoticeFmtvTerraData)y).oset_s_12);
        }   
    }

    /// <summary>
    /// Ascending by oset_s_khz, comparing the field directly.
    /// </summary>
    public class NoticeFmtvTerraData_oset_s_khz_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).oset_s_khz.CompareTo(((NoticeFmtvTerraData)y).oset_s_khz);
             }
    }

    /// <summary>
    /// Descending by oset_s_khz, with the sign flipped.
    /// </summary>
    public class NoticeFmtvTerraData_oset_s_khz_DESC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return -((NoticeFmtvTerraData)x).oset_s_khz.CompareTo(((NoticeFmtvTerraData)y).oset_s_khz);
        }   
    }

    /// <summary>
    /// Ascending by offset_khz, compared through the field's CompareTo with no null branch. Equal
    /// values return 0.
    /// </summary>
    public class NoticeFmtvTerraData_offset_khz_ASC_Comparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return ((NoticeFmtvTerraData)x).offset_khz.CompareTo(((NoticeFmtvTerraData)y).offset_khz);
             }
    }

/*************************************************************************************
******************** END BLOCK SORT (non primary key)    *******************************
*************************************************************************************/
}
