/*
 * Supplies a descending comparer on part_c of SpecSecGE06LData rows, and a reader consumer that
 * selects no columns yet still adds one row object per reader row.
 */
using System;
using System.Collections;
using System.Data;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.sql {


	public class SpecSecGE06LData_part_c_DESC_Comparer : IComparer 
	{
		public int Compare(Object x, Object y) 
		{
			return -((SpecSecGE06LData)x).part_c.CompareTo(((SpecSecGE06LData)y).part_c);
		}
	}


	public class SpecSecAffectingConsumer : ReaderConsumer<SpecSecAffectingData>
	{

		public override string FieldsForSQL 
		{
			get {
				return "" ;
			}
		}

		public override int FieldCount {
			get {
				return 0 ;
			}
		}


		/// <summary>
		/// Reads nothing from the reader, so every added SpecSecAffectingData keeps its default
		/// values.
		/// </summary>
		public override void AddRow(IDataReader rdr, int offset) {
			SpecSecAffectingData aRow = new SpecSecAffectingData() ;

			rows.Add(aRow) ;
		}
	}
}
