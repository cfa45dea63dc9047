namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Review Query Types.
	/// </summary>
	public enum ReviewQType
	{
		ValRevQ, // request for review
		Conformity, // request for conformity review
		PartB_RevQ_TB3, // Part B assignment with affected list
		PartB_RevQ_Objection, // Part B assignment in which a affected network operator sent objection
		Waiting, // displaying ADD and BW (negative values)
		TwoYearsAnd75DaysDeletion,
		/// <summary>
		/// Undefined is last, so a default or zeroed value reads as ValRevQ; appending members
		/// before it renumbers it.
		/// </summary>
		Undefined,
		CHANGE_TEMPLATE,
		AFFECTED,
		BULK
	}
}
