using System.Collections.Generic;

using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
    /// <summary>
    /// This object will generate query for OS uses
    /// </summary>
    public class sqlQueryOS : sqlQuery
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isSqlServ">True if the backed is SQLServer. False otherwise</param>
        /// <param name="isIngres">True if the backed is Ingres. False otherwise</param>
        /// <param name="prefix">prefix</param>
        public sqlQueryOS(bool isSqlServ, bool isIngres, string prefix)
            : base(isSqlServ, isIngres, prefix)
        {
            // This flag must be set in the constructor, before any filter is built, so the shared
            // base logic takes the OS path.
            isOS = true;
        }
        /// <summary>
        /// Set a filter for this sql query
        /// </summary>
        /// <param name="filters">filters of a selection</param>
        /// <param name="sp">selection params object</param>
        public void setFilter(List<string> filters, OSSelectionParams sp)
        {
            // Only the shared criteria apply to OS records.
            setPartialFilter(filters, sp);

            setOverallSelectionCriteria(filters);
        }

        /// <summary>
        /// Get the SQL command that is going to produce a certain osuse DB
        /// or list of records with all the given selection params
        /// </summary>
        /// <param name="sp">selection params</param>
        public string GetOSPlanFilter(OSSelectionParams sp)
        {
            List<string> filters = new List<string>();

            setFilter(filters, sp);

            return setOverallSelectionCriteria(filters);
        }
    }
}
