/*
 * Contract for showing an interference form for one terrakey, with band flags and a form size.
 */
namespace brivodex.br.ge06
{
	public interface IReplanningFormsLauncher
	{
		void ShowFormInterference(DataProvider m_DataProvider,int terrakey,bool m_isUHF,bool isBandKnown,int width,int height);
	}
}
