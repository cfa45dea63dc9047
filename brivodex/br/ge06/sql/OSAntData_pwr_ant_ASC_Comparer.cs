/*
 * Sorts OSAntData by pwr_ant ascending with Double.CompareTo; missing values stored as negative
 * infinity sort first.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_pwr_ant_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return xx.pwr_ant.CompareTo(yy.pwr_ant);
        }
    }
}
