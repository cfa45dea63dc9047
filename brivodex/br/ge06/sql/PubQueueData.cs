/*
 * Supplies ascending and descending comparers for PubQueueData on userid and datep, plus a reader
 * consumer typed to NoticeInPubQueueData. The consumer reports an empty field list and a field
 * count of zero, and each AddRow call appends one default-constructed row to the rows collection
 * it inherits.
 */
using brivodex.br.ge06.utils;

using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;

namespace brivodex.br.ge06.sql
{
#region Comparers

/// <summary>
/// Nulls sort before any userid in ascending order and after all of them in descending order;
/// non-null values use culture-sensitive String.CompareTo.
/// </summary>
public class PubQueueData_userid_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		PubQueueData thisX = (PubQueueData) x;
		PubQueueData thisY = (PubQueueData) y;
		
		if (thisX.userid == null && thisY.userid == null)
		{
			return 0;
		}
		if (thisX.userid == null)
		{
			return -1;
		}
		else
		{
			if (thisY.userid == null)
			{
				return 1;
			}
			else
			{
				return thisX.userid.CompareTo(thisY.userid);
			}
		}
	}
}

public class PubQueueData_userid_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		
		PubQueueData thisX = (PubQueueData) x;
		PubQueueData thisY = (PubQueueData) y;
		
		if (thisX.userid == null && thisY.userid == null)
		{
			return 0;
		}
		if (thisX.userid == null)
		{
			return 1;
		}
		else
		{
			if (thisY.userid == null)
			{
				return -1;
			}
			else
			{
				return -(thisX.userid.CompareTo(thisY.userid));
			}
		}
	}
}

public class PubQueueData_datep_ASC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		// DateTime.CompareTo puts earlier dates first; the descending comparer negates it.
		return ((PubQueueData) x).datep.CompareTo(((PubQueueData) y).datep);
	}
}

public class PubQueueData_datep_DESC_Comparer : IComparer
{
	public int Compare(object x, object y)
	{
		return -(((PubQueueData) x).datep.CompareTo(((PubQueueData) y).datep));
	}
}

#endregion


#region Reader Consumers

public class NoticeInPubQueueConsumer : ReaderConsumer<NoticeInPubQueueData>
{
	public override string FieldsForSQL
	{
		get
		{
			return 	"";
		}
	}

	public override int FieldCount
	{
		get
		{
			return 0;
		}
	}

	public override void AddRow(IDataReader rdr, int offset)
	{
		// The new row keeps its defaults, including negative infinity in the four doubles that
		// declare it.
		NoticeInPubQueueData newRow = new NoticeInPubQueueData();
		rows.Add(newRow);
	}
}

#endregion

}
