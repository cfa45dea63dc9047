/*
 * Orders BakFmtvTerraGxData objects by is_pub_req descending, the exact reverse of the ascending
 * comparer: null values go last, and non-null pairs negate CompareTo, so -1 becomes 1.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: is_pub_req DESC
    public class BakFmtvTerraGxData_is_pub_req_DESC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            if ((ox.is_pub_req == null) && (oy.is_pub_req == null)) return 0;
            if (ox.is_pub_req == null) return 1;
            if (oy.is_pub_req == null) return -1;
            return ((ox.is_pub_req.CompareTo(oy.is_pub_req)) * -1);
        }//Comparer

    }//Class

}//Package
