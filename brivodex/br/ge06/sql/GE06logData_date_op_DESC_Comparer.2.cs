using System;
using System.Collections;
using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql
{
	
	// Supporting class to implement custom sorting on GE06logData by GE06logData.date_op field in descending order
	// [descending]
	public class GE06logData_date_op_DESC_Comparer : IComparer
	{
		/// <summary>
		/// Casts both arguments to GE06logData, so any other type or a null argument throws instead
		/// of comparing.
		/// </summary>
		public int Compare (Object x, Object y) 
		{
			GE06logData a = (GE06logData) x;
			GE06logData b = (GE06logData) y;
			// Negating the ascending result flips the order, so later date_op values come first.
			return - a.date_op.CompareTo(b.date_op);
		}
	} // class GE06logData_date_op_DESC_Comparer
	
} // namespace
