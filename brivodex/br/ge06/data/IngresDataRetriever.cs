/*
 * Builds an Ingres-backed retriever whose constructors either take an existing connection, or take
 * an explicit connection string plus a table prefix, or take a HostType that Init turns into a
 * connection string, a read-only flag and a table prefix. Every constructor sets m_Connection and
 * wraps it in a DataProviderForIngres2 stored in gdp. TablePrefix throws until a prefix has been
 * set. Two message-less exception types are also declared.
 */
using System;

using System.Data;
using Ingres.Client;
using System.Data.Common;
using brivodex.br.ge06.DBHost;

namespace brivodex.br.ge06.data
{
	public class IngresDataRetriever : LocalDataRetriever
	{

		/// <summary>
		/// Template edited by Init: the database token is replaced per host type, and for shadow
		/// hosts given an update password, the user and password tokens are replaced too.
		/// </summary>
		private string m_connectionString = "Host=dbhost.example:W67;User Id = terraro;PWD=<readonly-password>;Database=XXXXXX::trsdb;Date_format=MULTINATIONAL4;Timezone=EUROPE-CENTRAL";
		/// <summary>
		/// Changed only by the connection/bool constructor, or by Init when a shadow host gets a
		/// non-null update password.
		/// </summary>
		private bool m_isReadOnly = true;

		// true when the data retrieved from DB are only a shadow copy from a "master" copy... and we have no way to look for the master copy
		public override bool ReadOnly
		{
			get
			{
				return m_isReadOnly;
			}
		}

		/// <summary>
		/// Grants the right only when at least one sec_taskalloc row pairs task PubCircNum with the
		/// current OS user name; a null table or zero rows gives false.
		/// </summary>
		public override bool IsAuthorizedUserForAssignCirc()
		{
			string IS_USER_AUTHORIZED_TO_ASSIGN_CIRC =
			" select * from sec_taskalloc where task_name = 'PubCircNum' and username = '"+System.Environment.UserName.Replace("'", "''")+"' ";

			DataTable dt=GetDataTable(IS_USER_AUTHORIZED_TO_ASSIGN_CIRC);
			if (dt == null || dt.Rows == null || dt.Rows.Count == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Leaves tablePrefix null, so reading TablePrefix throws until the setter is called.
		/// </summary>
		public IngresDataRetriever(IngresConnection conn, bool isReadOnly)
		{
			m_isReadOnly = isReadOnly;

			m_Connection = conn;
			gdp = new DataProviderForIngres2(new IngresConnectionWrapper2(conn));
		}

		/// <summary>
		/// The read-only flag keeps its default of true here.
		/// </summary>
		public IngresDataRetriever(string connectionString, string _tablePrefix)
		{
			m_connectionString = connectionString;
			m_Connection = new IngresConnection(m_connectionString);
			gdp = new DataProviderForIngres2(new IngresConnectionWrapper2((IngresConnection)m_Connection));

			tablePrefix = _tablePrefix;
		}

		public IngresDataRetriever(HostType hostType)
		{
			Init(hostType, null);
		}
		public IngresDataRetriever(HostType hostType, string pwdForUpdate)
		{
			Init(hostType, pwdForUpdate);
		}

		/// <summary>
		/// All string edits must finish before the IngresConnection is built from the string.
		/// Example: ProdMM turns the database token into brprod and trsdb into mmsdb, with prefix
		/// mmsdba.
		/// </summary>
		private void Init(HostType hostType, string pwdForUpdate)
		{
			switch(hostType)
			{
				case HostType.DevMFX1:
				case HostType.DevMFX2:
					m_connectionString = m_connectionString.Replace("XXXXXX", "brdevl");
					break;
				case HostType.BetaMFX1:
				case HostType.BetaMFX2:
					m_connectionString = m_connectionString.Replace("XXXXXX", "brbeta");
					break;
				case HostType.BetaTEROC:
					m_connectionString = m_connectionString.Replace("XXXXXX", "brbeta");
					m_connectionString = m_connectionString.Replace("trsdb", "terocdb");
					break;
				case HostType.ProdMFX1:
				case HostType.ProdMFX2:
				case HostType.ProdMM:
					m_connectionString = m_connectionString.Replace("XXXXXX", "brprod");
					if( HostType.ProdMM == hostType )
					{					
						m_connectionString = m_connectionString.Replace("trsdb", "mmsdb");
					}
					break;
				case HostType.DevSHADOW:
				case HostType.BetaSHADOW:
				case HostType.ProdSHADOW:
				case HostType.DevSHADOW2:
				case HostType.BetaSHADOW2:
				case HostType.ProdSHADOW2:

                case HostType.DevDBV_SHADOW:
                case HostType.BetaDBV_SHADOW:
                case HostType.ProdDBV_SHADOW:

					// Host types outside the outer cases leave the string unedited; a connection
					// is still created before GetTableNamePrefix throws NotImplementedException
					// for them.
					switch(hostType)
					{
						case HostType.DevSHADOW:
						case HostType.DevSHADOW2:
						case HostType.DevDBV_SHADOW:
							m_connectionString = m_connectionString.Replace("XXXXXX", "brdevl");
							break;
						case HostType.BetaSHADOW:
						case HostType.BetaSHADOW2:
						case HostType.BetaDBV_SHADOW:
							m_connectionString = m_connectionString.Replace("XXXXXX", "brbeta");
							break;
						case HostType.ProdSHADOW:
						case HostType.ProdSHADOW2:
						case HostType.ProdDBV_SHADOW:
							m_connectionString = m_connectionString.Replace("XXXXXX", "brprod");
							break;
						default:
							break;
					}

					// Only shadow host types reach this check, so an update password passed with
					// any other host type is ignored and the retriever stays read-only.
					if (pwdForUpdate != null)
					{
						m_connectionString = m_connectionString.Replace("terraro", "terrage06");
						m_connectionString = m_connectionString.Replace("<readonly-password>", pwdForUpdate);

						m_isReadOnly = false;
					}
					break;
			}

			m_Connection = new IngresConnection(m_connectionString);
			gdp = new DataProviderForIngres2(new IngresConnectionWrapper2((IngresConnection)m_Connection));

			tablePrefix = GetTableNamePrefix(hostType);
		}

		protected string tablePrefix;
		public override String TablePrefix
		{
			get
			{
				if (tablePrefix == null)
				{
					throw new ApplicationException("tablePrefix not set");
				}
				return tablePrefix;
			}
			set
			{
				tablePrefix = value;
			}
		}

		/// <summary>
		/// Some prefixes are only a schema with a dot, others add a name stem; e.g. ProdMFX2 gives
		/// trsdba.noge06d_. Unmapped host types throw.
		/// </summary>
		private String GetTableNamePrefix(HostType hostType)
		{
			switch (hostType)
			{
				case HostType.DevMFX1:
					return "tdsdba.";
				case HostType.BetaMFX1:
				case HostType.BetaTEROC:
					return "trbdba.";
				case HostType.ProdMFX1:
					return "trsdba.";
				case HostType.DevSHADOW:
				case HostType.BetaSHADOW:
				case HostType.ProdSHADOW:
					return "terrage06.shadow_";
				case HostType.DevSHADOW2:
				case HostType.BetaSHADOW2:
				case HostType.ProdSHADOW2:
					return "terrage06.shdow2_";
				case HostType.DevMFX2:
					return "tdsdba.noge06d_";
				case HostType.BetaMFX2:
					return "trbdba.noge06d_";
				case HostType.ProdMFX2:
					return "trsdba.noge06d_";
				case HostType.ProdMM:
					return "mmsdba.";

				case HostType.DevDBV_SHADOW:
				case HostType.BetaDBV_SHADOW:
				case HostType.ProdDBV_SHADOW:

					return "terraro.rt_";

				default:
					throw new NotImplementedException();
			}
		}

	}

	/// <summary>
	/// Neither exception carries a message or data, so a catcher can tell them apart only by type.
	/// </summary>
	public class NoScalarFoundException : Exception
	{
		public NoScalarFoundException()
			:
			base()
		{
		}
	}

	public class NoObjectFoundException : Exception
	{
		public NoObjectFoundException()
			:
			base()
		{
		}
	}
}
