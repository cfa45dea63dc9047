/*
 * Contract for opening a database file by name, along with an ArrayList of forms to close.
 */
namespace brivodex.br.ge06
{
	using System.Collections;

	public interface IDatabaseOpener
	{
		void OpenDatabase(string filename,ArrayList frmsToClose);
	}
}
