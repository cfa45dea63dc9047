/*
 * Contract that exposes a read-write MustShow flag on the implementing object.
 */
namespace brivodex.br.ge06
{
	public interface IShowable
	{
		bool MustShow {get;set;}
	}

}
