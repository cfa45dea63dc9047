/*
 * Opens localized help according to the language-code prefix. For "ar" it launches the .doc file
 * through the shell, and for "ru" it opens single HTML topic files from a language folder. Any
 * other language uses the compiled ge06display.chm with topic or contents navigation.
 * SetupHelpProvider wires F1 help per control: for .chm languages it returns a HelpProvider, and
 * for ru and ar it hooks KeyDown and records the topic file in a static table that ctrl_KeyDown
 * reads.
 */
using System;
using System.Windows.Forms;
using RunTimeSettings;

namespace brivodex.br.ge06.utils
{
	public class HelpUtil
	{
		public static void ShowHelp( Control ctrl, string htmlFileName ) {
			string lang = RunTimeSettings.LanguageSetting.languageCode;
			if( lang.StartsWith("ar") ) {
				System.Diagnostics.Process.Start(GetPath(lang)+"help-ar.doc");
				return;
			}
			if( lang.StartsWith("ru") ) {
				System.Windows.Forms.Help.ShowHelp(ctrl, GetPath(lang)+htmlFileName);
				return;
			}
			System.Windows.Forms.Help.ShowHelp(ctrl, GetNamespace(lang), System.Windows.Forms.HelpNavigator.Topic, htmlFileName);
		}

		private static System.Collections.Hashtable ctrlHash = new System.Collections.Hashtable();
		private static System.Collections.Hashtable ctrlHandlersHash = new System.Collections.Hashtable();

		public void ctrl_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
			if( e.KeyCode == System.Windows.Forms.Keys.F1 ) {
				string lang = RunTimeSettings.LanguageSetting.languageCode;
				if( lang.StartsWith("ru") ) {
					// Controls not registered through SetupHelpProvider have no entry and get no
					// help.
					string fileName = (string)ctrlHash[sender];
					if( fileName != null )
						System.Windows.Forms.Help.ShowHelp((Control)sender, GetPath(lang)+fileName);
				} else {
					// Only ru and ar controls get this handler, so this branch is the Arabic case.
					System.Diagnostics.Process.Start(GetPath(lang)+"help-ar.doc");
				}
			}
		}

		public static void ShowHelpTOC( Control ctrl ) {
			string lang = RunTimeSettings.LanguageSetting.languageCode;
			if( lang.StartsWith("ru") ) {
				// The Russian contents page is just another HTML topic, tableOfContents.htm, in
				// the ru folder.
				ShowHelp(ctrl, "tableOfContents.htm");
				return;
			}
			if( lang.StartsWith("ar") ) {
				System.Diagnostics.Process.Start(GetPath(lang)+"help-ar.doc");
				return;
			}
			System.Windows.Forms.Help.ShowHelp(ctrl, GetNamespace(lang), System.Windows.Forms.HelpNavigator.TableOfContents);
		}

		public static System.Windows.Forms.HelpProvider SetupHelpProvider( Control ctrl, string htmlFileName ) {
			string lang = RunTimeSettings.LanguageSetting.languageCode;
			if( lang.StartsWith("ru") || lang.StartsWith("ar") ) {
				HelpUtil util = new HelpUtil();
				ctrlHandlersHash[util] = 0;
				ctrl.KeyDown+= new KeyEventHandler(util.ctrl_KeyDown);
				ctrlHash[ctrl] = htmlFileName;
				return null;
			}
			HelpProvider helpProvider = new System.Windows.Forms.HelpProvider();
			helpProvider.HelpNamespace = GetNamespace(lang);
			helpProvider.SetHelpKeyword(ctrl, htmlFileName);
			helpProvider.SetHelpNavigator(ctrl, System.Windows.Forms.HelpNavigator.Topic);
			helpProvider.SetShowHelp(ctrl, true);
			return helpProvider;
		}

		public static string GetNamespace( string lang ) {
			return GetPath(lang) + "ge06display.chm";
		}

		private static string GetPath( string lang ) {
			string runningDir = MSAccessLib.msAccess.getBasePath();
			// For "ru-RU" this is the base path plus "\ru\", and for "en-GB" the base path alone;
			// non-English codes need at least two characters for Substring.
			if( !lang.StartsWith("en") )
				return runningDir + "\\" + lang.Substring(0, 2) + "\\";
			else 
				return runningDir + "\\";
		}
	}
}
