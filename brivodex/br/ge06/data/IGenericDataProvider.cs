/*
 * Declares the database abstraction behind which one connection and an optional transaction sit,
 * along with enums for string-substitution modes and database kinds. Transactions follow
 * StartTransaction, then CommitTransaction or RollBackTransaction, and SetTransaction attaches the
 * current transaction to a command. Data comes out as DataTable, DataSet, readers, lists and
 * dictionaries, or is pushed into IReaderConsumer objects row by row. Data goes in through
 * row-list Insert/Update/Delete, adapter-based Update, CopyTo and BulkImport_, and schema helpers
 * report keys, columns, indices and table names.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using brivodex.br.ge06.data;
using Ingres.Client;

namespace brivodex.br.ge06.data
{
	/// <summary>
	/// Only values 1 to 3 exist; every other name is an alias, so e.g. NULLorEMPTYintoSPACE and
	/// STRING_FIELD_SUBSTITUTION_TO_SPACE both equal ToSpace (2).
	/// </summary>
	public enum StringFieldSubstitution
	{
		ToNULL = 1,
		ToSpace = 2,
		ToEmptyString = 3,
		STRING_FIELD_SUBSTITUTION_TO_NULL = ToNULL, STRING_FIELD_SUBSTITUTION_TO_SPACE = ToSpace, STRING_FIELD_SUBSTITUTION_TO_EMPTY = ToEmptyString,
		SPACEintoNULL = ToNULL, NULLorEMPTYintoSPACE = ToSpace, NULLorSPACEintoEMPTY = ToEmptyString
	}

	/// <summary>
	/// The values 1, 2, 4 and 8 are distinct powers of two, and MSACCESS2002 and MSJET40 are
	/// aliases of MDB rather than separate kinds.
	/// </summary>
	public enum DBMS
	{
		MDB = 1,
		MSDE = 2,
		Ingres2 = 4,
		MSACCESS2002 = MDB, MSJET40 = MDB,
		OPENOFFICE2 = 8
	}

	public interface IGenericDataProvider
	{
		bool HasTransaction{get;}
		void SetTransaction(DbCommand cmd);
		void Close();

		void StartTransaction();
		void CommitTransaction();
		void RollBackTransaction();

		void Insert(string tableName, System.Collections.IList rows);
		void Update(string tableName, System.Collections.IList rows);
		void Delete(string tableName, System.Collections.IList rows);

		DataTable GetDataTable(string query);
		DataSet GetDataSet(string query);
		/// <summary>
		/// The adapter is passed by ref, so the method can hand one back to the caller for use with
		/// the Update overload that takes a DbDataAdapter.
		/// </summary>
		DataSet GetDataSet(string query, string tableName, ref DbDataAdapter adapter);
		DbDataReader GetDataReader(string tableNameOrQuery);
		void Update(DataSet ds, string tableName, DbDataAdapter adapter);
		void Execute(string queryNoResult);

		void CopyTo(DataTable dt, string destTable);
		void CopyTo(DataTable dt, string destTable, CopyTransformation t);

		/// <summary>
		/// IReaderConsumer exposes FieldsForSQL, FieldCount and AddRow(reader, offset); these
		/// overloads deliver query results into such consumers instead of returning data.
		/// </summary>
		void FillReaderConsumer(brivodex.br.ge06.utils.IReaderConsumer rc, string query);
		void FillReaderConsumer(brivodex.br.ge06.utils.IReaderConsumer rc, brivodex.br.ge06.utils.IReaderConsumer rc2, string query);
		void FillReaderConsumer(brivodex.br.ge06.utils.IReaderConsumer rc, string query, bool isTesting);
		void FillReaderConsumer(brivodex.br.ge06.utils.IReaderConsumer rc, string query1, string query2);
		void FillReaderConsumer(brivodex.br.ge06.utils.IReaderConsumer rc, string query1, string query2, bool isTesting);
		void FillReaderConsumer(brivodex.br.ge06.utils.IReaderConsumer rc, List<string> queries);
		void FillReaderConsumer(brivodex.br.ge06.utils.IReaderConsumer rc, List<string> queries, bool isTesting);

		int BulkImport_(IGenericDataProvider gdpSource, string tableName);

		int GetScalarNoException(string query);

		bool LaunchSqlServerAgentJob(string packageName);

		void PopulateDictionary<TKey, TValue>(string query, Dictionary<TKey, TValue> lookup);
		void PopulateDictionaryIgnoreSpacesOnly<TKey>(string query, Dictionary<TKey, string> lookup);
		void PopulateDictionaryEitherOr<TKey, TValue>(string query, Dictionary<TKey, TValue> lookup);

		List<string> GetPrimaryKey(string tableName);
		List<ColumnInfo> GetColumnInfos(string _tableName);
		List<IndexInfo> GetIndices(string _tableName, bool includePK);
		List<string> GetTableNames();
		List<string> GetTableNames(bool includeViews);
		List<int> FillListOfInt(string query);
		List<int> FillListOfInt(string query1, string query2);
		List<int> FillListOfInt(List<string> queries);

		List<string> FillListOfString(string query, bool trim, bool skipNull);
		List<string> FillListOfString(List<string> queries, bool trim, bool skipNull);
	
		/// <summary>
		/// Opening and closing delimiters are separate strings, so they may differ from each other.
		/// </summary>
		string GetDelimiterOpening();
		string GetDelimiterClosing();

		DbCommand NewCommand(string query);
		DataTable GetSchema(string collectionName, string[] restrictionValues);
		string GetParameterPlaceholder(string fieldName);
		string GetParameterName(string fieldName);
	}
}
