/*
 * Contract for running a detailed analysis from a terrakey, a site or allotment name, an sfnID, an
 * adm and a data grid type.
 */
namespace brivodex.br.ge06
{
	using Const=brivodex.br.ge06.Constants;
	public interface IDetailedAnalysisRunner
	{
		void RunDetailedAnalysis(int terrakey,string siteOrAllotName,string sfnID,string adm,Const.DataGridType dgType);
	}
}
