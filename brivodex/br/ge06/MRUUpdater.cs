/*
 * Contract for updating the MRU file list and for getting or setting the MRU directory.
 */
namespace brivodex.br.ge06
{
	public interface MRUUpdater
	{
		void UpdateMRUFileList(string fileName);
		string GetMRUDirectory();
		void SetMRUDirectory(string dir);
	}
}
