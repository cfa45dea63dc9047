using System.Data;
using System.Data.SqlClient;
using System.Collections;
using Hashtable = System.Collections.Hashtable;
using brivodex.br.ge06.utils;

/**
 * This class represents the expected results for a <code>SELECT</code>
 * statement when iterating over a discrete set of database entities.
 * Most <code>Consumer</code> classes will result in the creation of a 
 * <code>DataClass</code> instance being added to the entity's set.
 **/

namespace brivodex.br.ge06.sql
{
	/// <summary>
	/// Selects no columns: each reader row adds one NoticeInPublishedDocData with no fields set.
	/// </summary>
	public class NoticeInPublishedDocConsumer: ReaderConsumer<NoticeInPublishedDocData>, IReaderConsumer<NoticeInPublishedDocData>
	{
        #region IReaderConsumer Members

        public override string FieldsForSQL
		{
			get
			{
                return @"";
			}
		}

		/// <summary>
		/// Zero matches the empty column list, so a combined select gives this consumer no
		/// positions and the offset passed on is unchanged.
		/// </summary>
		public override int FieldCount
		{
			get
			{
				return 0;
			}
		}

		public override void AddRow(IDataReader rdr, int offset)
		{
			NoticeInPublishedDocData item = new NoticeInPublishedDocData();
			
			rows.Add(item);
		}
        #endregion

    }
}
