/*
 * Orders BakFmtvTerraGxData objects by is_pub_req ascending with null values first: two nulls
 * compare equal, a null x returns -1, a null y returns 1, and the rest use the field's CompareTo.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: is_pub_req ASC
    public class BakFmtvTerraGxData_is_pub_req_ASC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            if ((ox.is_pub_req == null) && (oy.is_pub_req == null)) return 0;
            if (ox.is_pub_req == null) return -1;
            if (oy.is_pub_req == null) return 1;
            return ox.is_pub_req.CompareTo(oy.is_pub_req);
        }//Comparer

    }//Class

}//Package
