/*
 * Contract for showing the digital, analog or OS selection criteria.
 */
namespace brivodex.br.ge06
{
	public interface ITabKiller
	{
		void ShowDigitalSelectionCriteria();
		void ShowAnalogSelectionCriteria();
		void ShowOSSelectionCriteria();
	}
}
