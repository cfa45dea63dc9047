/*
 * Orders BakFmtvTerraGxData objects by prov ascending, putting null values before all others and
 * treating two nulls as equal; non-null pairs use the field's own CompareTo.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: prov ASC
    public class BakFmtvTerraGxData_prov_ASC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            if ((ox.prov == null) && (oy.prov == null)) return 0;
            if (ox.prov == null) return -1;
            if (oy.prov == null) return 1;
            return ox.prov.CompareTo(oy.prov);
        }//Comparer

    }//Class

}//Package
