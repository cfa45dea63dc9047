/*
 * Single-method contract through which an implementer saves its preferences.
 */
namespace brivodex.br.ge06.control
{
	public interface PreferenceSaver
	{
		void SavePreferences();
	}
}
