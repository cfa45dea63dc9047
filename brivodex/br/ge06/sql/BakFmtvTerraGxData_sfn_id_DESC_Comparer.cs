/*
 * Orders BakFmtvTerraGxData objects by sfn_id descending, mirroring the ascending comparer: null
 * values come last, and a non-null pair comparing as 1 returns -1.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: sfn_id DESC
    public class BakFmtvTerraGxData_sfn_id_DESC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            if ((ox.sfn_id == null) && (oy.sfn_id == null)) return 0;
            if (ox.sfn_id == null) return 1;
            if (oy.sfn_id == null) return -1;
            return ((ox.sfn_id.CompareTo(oy.sfn_id)) * -1);
        }//Comparer

    }//Class

}//Package
