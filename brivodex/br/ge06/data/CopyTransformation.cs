using System;

namespace brivodex.br.ge06.data
{
	/// <summary>
	/// Summary description for CopyTransformation.
	/// </summary>
	[Flags]
	public enum CopyTransformation
	{
		/// <summary>
		/// These are flags, so both string transforms can be combined.
		/// </summary>
		None = 0,
		StringNullsOrEmptyToSpaces = 1,
		StringSpacesToNulls = 2,
		SpacesForZeroLengthString = StringNullsOrEmptyToSpaces,
		DBNullForSpaces = StringSpacesToNulls,
		/// <summary>
		/// Copies the auto-increment (identity) values too, so the target rows keep the source's.
		/// </summary>
		Clone = 4,
		/// <summary>
		/// Does not drop an existing target table; creates it from the source columns when it is missing.
		/// </summary>
		DropnoExistingCreateIfNecessary = 8
	}
}
