/*
 * Adds a string notice_typ to ITerrakeyable's terrakey and sel_flag members.
 */
namespace brivodex.br.ge06
{
	public interface INoticeTypeable : ITerrakeyable	
	{
		string notice_typ{get;set;}
	}
}
