/*
 * Contract for opening detail, examination and SFN display forms. Each method takes the
 * DataProviders, and most also take a previous left and top position.
 */
namespace brivodex.br.ge06
{
	using System.Collections;
	using brivodex.br.ge06.sql;

	public interface IGE06DisplayFormsLauncher
	{
		/// <summary>
		/// Unlike the analog variant, the digital one also takes an isAssignment flag.
		/// </summary>
		void ShowFormDetailsDigital(DataProviders m_DataProviders,int terrakey,ArrayList terrakeyArray,int width,int height,bool isAssignment,int oldLeft,int oldTop);
		void ShowFormDetailsAnalog(DataProviders m_DataProviders,int terrakey,ArrayList terrakeyArray,int width,int height,int oldLeft,int oldTop);
		void ShowFormDetailsOS(DataProviders m_DataProviders,int terrakey,int width,int height);
		/// <summary>
		/// The two ShowExamination overloads are chosen by the type of result data: conformity exam
		/// Art4 results here, coordination exam results below.
		/// </summary>
		void ShowExamination(DataProviders dps,object assgnData,ConformityExamArt4ResultsData data,bool isOfficial,string titleText,int oldLeft,int oldTop);
		void ShowExamination(DataProviders dps,object entryData,CoordExamResultsData data,bool isOfficial,string titleText,int oldLeft,int oldTop);
		void ShowSFN(DataProviders dps,string adm,string sfn,string fragment,int oldLeft,int oldTop);
	}
}
