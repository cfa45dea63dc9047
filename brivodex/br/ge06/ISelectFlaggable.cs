/*
 * Contract for any object carrying a settable boolean selection flag, sel_flag.
 */
namespace brivodex.br.ge06
{
	public interface ISelectFlaggable
	{
		bool sel_flag{get;set;}
	}
}
