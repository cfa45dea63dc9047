/*
 * Observer contract: attach to an observable or detach from it, and react when the list order
 * changes.
 */
namespace brivodex.br.ge06
{
	public interface IListViewObserver
	{
		void SetObservable(IListViewObservable o);
		void ListOrderChanged();
		void UnsetObservable();
	}
}
