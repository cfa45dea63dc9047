/*
 * Contract for showing a related plan entry or GE06D assignment, in either view or modify mode.
 */
namespace brivodex.br.ge06
{
	public interface IDetailsFormsLauncher
	{
		void ShowRelatedPlanEntry(string adm,string allotId,bool isModify);
		void ShowRelatedAssignmentGE06D(string adm,string allotId,bool isModify);
	}
}
