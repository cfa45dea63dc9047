/*
 * Orders BakFmtvTerraGxData objects by d_pub_req ascending for non-generic sorts; both arguments
 * must be that type, or the casts throw InvalidCastException.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: d_pub_req ASC
    public class BakFmtvTerraGxData_d_pub_req_ASC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            return ox.d_pub_req.CompareTo(oy.d_pub_req);
        }//Comparer

    }//Class

}//Package
