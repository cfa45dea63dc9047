/*
 * Single-method contract for calling RefreshSpecSec on the implementing object.
 */
namespace brivodex.br.ge06
{
	public interface SpecSecRefresher
	{
		void RefreshSpecSec();
	}
}
