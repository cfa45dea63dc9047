/*
 * A settable cancellation flag, plus a read-only stop flag and progress percent.
 */
namespace brivodex.br.ge06
{
	public interface IProgressable
	{
		bool IsCancelled{get;set;}
		bool StopIt{get;}
		int ProgressPercent{get;}
	}
}
