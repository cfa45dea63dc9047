using System.Data;
using System.Collections.Generic;

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for ReaderConsumer.
	/// </summary>
	public interface IReaderConsumer
	{
		/// <summary>
		/// The offset is the first reader column to read, which lets two consumers share one
		/// reader.
		/// </summary>
		void AddRow(IDataReader rdr, int offset);

		string FieldsForSQL {get;}

		int FieldCount{get;}
	}
}

namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for ReaderConsumer.
	/// </summary>
	public interface IReaderConsumer<T> : IReaderConsumer
	{
		List<T> Rows{get;}
	}
}
