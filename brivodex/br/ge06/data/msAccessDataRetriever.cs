/*
 * Opens a database file through the Jet OLE DB provider and pairs the connection with an
 * Access-specific generic provider. The read-only state comes either from the file's attributes or
 * from the caller. Unlike the base class, the table prefix can be changed here, and authorization
 * checks are refused.
 */
using System;

using System.Data.OleDb;

using brivodex.br.ge06;

using System.IO;

namespace brivodex.br.ge06.data
{
	public class msAccessDataRetriever : LocalDataRetriever
	{
		private string tablePrefix = "";
		private bool m_isReadOnly = true;

		public override string TablePrefix
		{
			get { return tablePrefix; }
			set { tablePrefix = value; }
		}

		public msAccessDataRetriever(string myfullPathDB)
		{
			FileAttributes attributes = System.IO.File.GetAttributes(myfullPathDB);
			// A file marked read-only on disk is opened with Share Deny Write. File.GetAttributes
			// throws if the path does not exist, so a missing file fails at this line.
			m_isReadOnly = (attributes & System.IO.FileAttributes.ReadOnly) > 0;

			m_Connection = new OleDbConnection(
				"Provider=Microsoft.Jet.OLEDB.4.0; " +
				"Data Source=" + myfullPathDB + ";" + 				
				"User Id=admin;" + 
				"Password=;" +
				(m_isReadOnly ? "; Mode=Share Deny Write" : "") 
				);
			gdp = new DataProviderForAccess((OleDbConnection) m_Connection);
		}

		public msAccessDataRetriever(OleDbConnection conn, bool isReadOnly)
		{
			m_isReadOnly = isReadOnly;
			m_Connection = conn;
			gdp = new DataProviderForAccess(conn);
		}
		#region IDataRetriever Members

		public override bool ReadOnly
		{
			get { return m_isReadOnly;}
		}

		public override bool IsAuthorizedUserForAssignCirc()
		{
			throw new System.ApplicationException("do not use Access MDB for authentication");
		}
		#endregion
	}
}
