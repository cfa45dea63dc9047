/*
 * Adds an integer target to the notice type, terrakey and selection-flag chain.
 */
namespace brivodex.br.ge06
{
	public interface IModificationable : INoticeTypeable	
	{
		int target{get;set;}
	}
}
