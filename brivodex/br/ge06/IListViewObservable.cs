/*
 * Subject side of an observer pair that registers and unregisters IListViewObserver instances.
 */
namespace brivodex.br.ge06
{
	public interface IListViewObservable
	{
		void AddObserver(IListViewObserver o);
		void RemoveObserver(IListViewObserver o);
	}
}
