/*
 * Sorts OSAntData by integer id ascending; rows built by OSAntConsumer.AddRow keep id 0 and
 * compare equal unless id is assigned later.
 */
using System;
using System.Collections;

namespace brivodex.br.ge06.sql
{
    public class OSAntData_id_ASC_Comparer : IComparer
    {
        public int Compare(object x, object y)
        {
            OSAntData xx = (OSAntData)x;
            OSAntData yy = (OSAntData)y;
            
            return xx.id.CompareTo(yy.id);
        }
    }
}
