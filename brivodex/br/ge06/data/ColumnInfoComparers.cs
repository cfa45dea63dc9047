using System;

namespace brivodex.br.ge06.data
{
	/// <summary>
	/// Compares the Position of ColumnInfos
	/// </summary>
	public class ColumnInfoPositionOnlyComparer : System.Collections.Generic.IComparer<ColumnInfo>
	{
		/// <summary>
		/// Only Position is compared, so columns with equal Position keep no defined order in an
		/// unstable sort.
		/// </summary>
		public int Compare(ColumnInfo x, ColumnInfo y)
		{
			return x.Position.CompareTo(y.Position);
		}
	}

    /// <summary>
    /// Compares the datatype attributes of ColumnInfos, ignores table name, nullable and position
    /// </summary>
    public class ColumnInfoIgnoreTableNameIgnoreNullableIgnorePositionComparer : System.Collections.Generic.IComparer<ColumnInfo>
    {
        /// <summary>
        /// Compares by name, then the mapped DataType, then length. Columns of different DBMSs can
        /// match if their types map to the same MyDbType, e.g. "int" and OleDbType.Integer both
        /// give INT32.
        /// </summary>
        public int Compare(ColumnInfo x, ColumnInfo y)
        {
            int ret = x.ColumnName.CompareTo(y.ColumnName);
            // Reads DataType, which throws for unmapped types, so both columns need a known type.
            if (ret == 0) ret = x.DataType.CompareTo(y.DataType);
            if (ret == 0) ret = x.CharacterMaximumLength.CompareTo(y.CharacterMaximumLength);
            return ret;
        }
    }

	/// <summary>
	/// Compares the datatype attributes of ColumnInfos, ignores nullable and position
	/// </summary>
	public class ColumnInfoIgnoreNullableIgnorePositionComparer : System.Collections.Generic.IComparer<ColumnInfo>
	{
		public int Compare(ColumnInfo x, ColumnInfo y)
		{
			// Same as the comparer above, with TableName as the first key. A null TableName on x
			// throws.
			int ret = x.TableName.CompareTo(y.TableName);
			if (ret == 0) ret = x.ColumnName.CompareTo(y.ColumnName);
            if (ret == 0) ret = x.DataType.CompareTo(y.DataType);
			if (ret == 0) ret = x.CharacterMaximumLength.CompareTo(y.CharacterMaximumLength);
			return ret;
		}
	}

    /// <summary>
    /// Compares the datatype attributes of ColumnInfos, ignores position
    /// </summary>
    public class ColumnInfoIgnorePositionComparer : System.Collections.Generic.IComparer<ColumnInfo>
    {
        public int Compare(ColumnInfo x, ColumnInfo y)
        {
            int ret = x.TableName.CompareTo(y.TableName);
            if (ret == 0) ret = x.ColumnName.CompareTo(y.ColumnName);
            if (ret == 0) ret = x.DataType.CompareTo(y.DataType);
            if (ret == 0) ret = x.CharacterMaximumLength.CompareTo(y.CharacterMaximumLength);
            // false sorts before true, so a NOT NULL column orders ahead of an otherwise equal
            // nullable one.
            if (ret == 0) ret = x.Nullable.CompareTo(y.Nullable);
            return ret;
        }
    }
}
