/*
 * Extends ISelectFlaggable with a settable integer terrakey, so implementers carry both.
 */
namespace brivodex.br.ge06
{
	public interface ITerrakeyable : ISelectFlaggable
	{
		int terrakey{get;set;}
	}
}
