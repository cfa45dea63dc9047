#region Using directives

using System;
using System.Collections.Generic;

using brivodex.br.ge06.sql;
using brivodex.br.ge06.DBHost;

#endregion

namespace brivodex.br.ge06.data
{
    /// <summary>
    /// SQL Server implementation opened directly on one of the known hosts: the retriever picks the
    /// host, catalog and login from the host type, and the query builder uses the SQL Server
    /// dialect on the dbo schema.
    /// </summary>
    public class DataProviderSQLServerDirect : LocalDataProvider
    {
        #region Constructers
        public DataProviderSQLServerDirect(HostType hostType) : base(new sqlServerDataRetriever(hostType))
        {
            m_sqlQuery = new sqlQueryProvider.sqlQuery(true, false, "dbo.");
        }
        #endregion

        #region Methods
        /// <summary>
        /// Inserts the bins of a test package into the GE06compat_tests_schedule_x_ref table, all
        /// rows in one call.
        /// </summary>
        public void InsertGE06compat_tests_scheduleXRefData(List<GE06compat_tests_schedule_x_refData> entries)
        {
            m_dataRetriever.Insert(m_sqlQuery.m_GE06compat_tests_schedule_x_ref, entries);
        }
        #endregion
    }
}
