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
		StringSpacesToNulls = 2
	}
}
