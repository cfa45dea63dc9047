/*
 * Sorts ConformityCalcPtData rows by system_type ascending: a null system_type sorts first, two
 * nulls tie, and otherwise the field's own CompareTo decides.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
	public class ConformityCalcPtData_system_type_ASC_Comparer : IComparer
	{
		public int Compare(object x, object y){
			var x_ = (ConformityCalcPtData)x;
			var y_ = (ConformityCalcPtData)y;
			if(x_.system_type == null && y_.system_type == null){
				return(0);
			}
			if(x_.system_type == null){
				return(-1);
			}
			if(y_.system_type == null){
				return(1);
			}
			return((x_.system_type.CompareTo(y_.system_type))*1);
		}
	}

}
