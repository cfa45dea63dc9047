namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for JobStatusWS.
	/// </summary>
	public enum JobStatusType : int
	{
		/// <summary>
		/// Values are stored as ints, so keep the numbers stable.
		/// </summary>
		Pending = 0,InProcess = 1, Failed = 2, Abort = 3, Success = 4, Cancelled = 5, InClientProcess = 6
	}
}
