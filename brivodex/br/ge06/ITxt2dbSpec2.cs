/*
 * Contracts for a spec that supplies a table name, a file extension, a CSV spec per ordinal and a
 * list of CREATE TABLE SQL strings.
 */
namespace brivodex.br.ge06
{
	using System.Collections.Generic;

	public interface ITxt2dbSpec2 : ITxt2dbSpec2Additional
	{
		List<string> GetCreateTableSQL();
	}

	public interface ITxt2dbSpec2Additional
	{
		string GetSpecCSV(int ordinal);
		string FileExtension{get;}

		string TableName{get;}
	}
}
