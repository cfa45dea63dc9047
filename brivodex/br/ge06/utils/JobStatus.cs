namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// The job_status of a GE06_tests_schedule row and the Status of a GE06compat_tests_schedule_x_ref
	/// row, as sqlServerDataRetriever reads and claims them. The numbers are those of JobStatusType:
	/// a row left at 0 is pending; a claimed row is set Waiting so that the next caller's query no
	/// longer matches it; the client picks the bins of packages whose schedule row is ClientCompleteAev.
	/// </summary>
	public enum JobStatus : int
	{
		Waiting = JobStatusType.InProcess,
		ClientCompleteAev = JobStatusType.InClientProcess
	}
}
