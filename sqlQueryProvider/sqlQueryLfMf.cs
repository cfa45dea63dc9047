/*
 * Specializes sqlQuery for LF/MF by setting isLFMF in its constructor, and builds the LF/MF plan
 * filter by collecting partial clauses from the selection parameters and combining them with the
 * base helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Ingres.Client;

using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
    public class sqlQueryLfmf : sqlQuery
    {
        public sqlQueryLfmf(bool isSqlServ, bool isIngres, string prefix) : base (isSqlServ,isIngres, prefix)
        {isLFMF = true;}

        public string GetLfMfPlanFilter(AnalogSelectionParams sp)
        {
            List<String> filter = new List<string>();

            setPartialFilter(filter, sp);

            string strSQLStat = setOverallSelectionCriteria(filter);

            return strSQLStat;
        }

    }
}
