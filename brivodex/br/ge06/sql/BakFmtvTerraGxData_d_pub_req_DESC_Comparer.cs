/*
 * Orders BakFmtvTerraGxData objects by d_pub_req descending by negating the field's own CompareTo
 * result, so a pair that compares as -1 returns 1.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: d_pub_req DESC
    public class BakFmtvTerraGxData_d_pub_req_DESC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            return (ox.d_pub_req.CompareTo(oy.d_pub_req) * -1);
        }//Comparer

    }//Class

}//Package
