/*
 * Orders BakFmtvTerraGxData objects by is_public descending with null values last: a null x
 * returns 1, a null y returns -1, and non-null pairs return the negated CompareTo result.
 */
using System;
using System.Collections.Generic;

namespace brivodex.br.ge06.sql
{
    //Comparer: is_public DESC
    public class BakFmtvTerraGxData_is_public_DESC_Comparer : System.Collections.IComparer
    {

        public int Compare(object x, object y)
        {
            BakFmtvTerraGxData ox = (BakFmtvTerraGxData)x;
            BakFmtvTerraGxData oy = (BakFmtvTerraGxData)y;
            if ((ox.is_public == null) && (oy.is_public == null)) return 0;
            if (ox.is_public == null) return 1;
            if (oy.is_public == null) return -1;
            return ((ox.is_public.CompareTo(oy.is_public)) * -1);
        }//Comparer

    }//Class

}//Package
