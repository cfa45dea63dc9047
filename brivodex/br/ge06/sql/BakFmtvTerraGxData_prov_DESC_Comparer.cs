/*
 * Orders BakFmtvTerraGxData objects by prov descending, reversing the ascending comparer case by
 * case: null values come after all others and CompareTo results are negated.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: prov DESC
    public class BakFmtvTerraGxData_prov_DESC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            if ((ox.prov == null) && (oy.prov == null)) return 0;
            if (ox.prov == null) return 1;
            if (oy.prov == null) return -1;
            return ((ox.prov.CompareTo(oy.prov)) * -1);
        }//Comparer

    }//Class

}//Package
