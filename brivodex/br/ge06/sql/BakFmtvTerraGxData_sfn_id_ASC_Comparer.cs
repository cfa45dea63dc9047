/*
 * Orders BakFmtvTerraGxData objects by sfn_id ascending with null values first: two nulls compare
 * equal, a null x returns -1, a null y returns 1, otherwise CompareTo decides.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: sfn_id ASC
    public class BakFmtvTerraGxData_sfn_id_ASC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            if ((ox.sfn_id == null) && (oy.sfn_id == null)) return 0;
            if (ox.sfn_id == null) return -1;
            if (oy.sfn_id == null) return 1;
            return ox.sfn_id.CompareTo(oy.sfn_id);
        }//Comparer

    }//Class

}//Package
