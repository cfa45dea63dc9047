namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Members take 0, 1 and 2 in order, while the client study is fixed at 4, so value 3 names no
	/// member.
	/// </summary>
	public enum JobType
	{
		/// <summary>
		/// Evaluating plan modifications requests
		/// </summary>
		Art4_PlanModification,

		/// <summary>
		/// Evaluating compatibility of other beams using TB1
		/// </summary>
		Art4_Compatibility,

		/// <summary>
		/// Evaluating changes in frequency assignment List.
		/// </summary>
		Art4_ListModification,

		/// <summary>
		/// Compatibility study presented by a user
		/// </summary>
		Art4_Compatibility_Client = 4,

		Normal = Art4_Compatibility,
	}
}
