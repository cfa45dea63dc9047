/*
 * Validation helpers meant to run from a WinForms Validating handler. Each reads a TextBox, checks
 * it and reports through ErrorProviderWithReset, so Reset can later clear every marked control. A
 * failed check throws an Exception carrying the caller's message. One catch block then shows that
 * message, selects the whole text and, where a CancelEventArgs is passed in, sets Cancel so focus
 * stays in the field. A passing check clears the control's error with an empty string.
 */
using System;
using System.Windows.Forms;
using RunTimeSettings;

namespace brivodex.br.ge06
{
	public class ValidationUtil
	{
		public static void validateDoubleTextBoxControl(ErrorProviderWithReset errorProvider1,Object sender,System.ComponentModel.CancelEventArgs ce, double lowerLimit,double higherLimit, string errorMessage, bool allowEmpty)
		{
			try
			{
				string item=((TextBox)sender).Text;
				// Blank or whitespace-only text is valid only when allowEmpty is true. Otherwise
				// it reaches double.Parse, which throws, and the catch reports the error.
				if (allowEmpty && item.Trim().Length == 0)
				{
					errorProvider1.SetError((TextBox)sender,"");
					return;
				}
				double d=double.Parse(item);
				// Both limits are inclusive: with limits 0 and 100, the values 0 and 100 pass and
				// 100.5 fails with errorMessage.
				if(d<lowerLimit || d>higherLimit) {
					Exception ex=new Exception(errorMessage);
					throw ex;
				}
				errorProvider1.SetError((TextBox)sender,"");
			}
			catch(Exception ex)
			{
				ex.ToString();
				ce.Cancel=true;
				string exceptionMessage="Input string";
				string s=ex.Message;
				((TextBox)sender).Select(0,((TextBox)sender).Text.Length);

				// Parse failures are recognized by this message prefix and replaced by the
				// localized numeric prompt. Any other message, such as the range error, is shown
				// unchanged.
				if (s.StartsWith(exceptionMessage))
					errorProvider1.SetError((TextBox)sender,LanguageSetting.resources.GetString("Please enter a numeric value"));
				else
					errorProvider1.SetError((TextBox)sender,s);
			}
			return;
		}

		/// <summary>
		/// Returns false only when low is greater than high, and any error is shown on txt2. If
		/// allowEmpty is set and either box is blank, the blank boxes are cleared and true is
		/// returned without comparing.
		/// </summary>
		public static bool validateNumericRange(ErrorProviderWithReset errorProvider1,TextBox txt1,TextBox txt2,string errorMessage, bool allowEmpty)
		{
			bool result=true;
			double low=0;
			double high=0;
			bool nulo=false;
			try
			{
				if ((!allowEmpty) || (txt1.Text.Trim().Length > 0))
					low=double.Parse(txt1.Text);
				else
				{	
					errorProvider1.SetError((TextBox)txt1,"");
					nulo=true;
				}
				if ((!allowEmpty) || (txt2.Text.Trim().Length > 0))
					high=double.Parse(txt2.Text);
				else
				{
					errorProvider1.SetError((TextBox)txt2,"");
					nulo=true;
				}

				if (nulo)
				{
					return true;
				}

				// Equal values pass: 5 and 5 clears txt2's error, while 6 and 5 fails.
				if(low>high) {
					result=false;
					Exception ex=new Exception(errorMessage);
					throw ex;
				}
				errorProvider1.SetError((TextBox)txt2,"");
			}
			catch(Exception ex) { 
				ex.ToString();
				txt2.Select(0,txt2.Text.Length);
				errorProvider1.SetError((TextBox)txt2,ex.Message);
			}
			return result;
		}

		public static void validateIntegerTextBoxControl(ErrorProviderWithReset errorProvider1,object sender,System.ComponentModel.CancelEventArgs ce,int lowerLimit,int higherLimit, string errorMessage, bool allowEmpty)
		{
			try
			{
				string item=((TextBox)sender).Text;
				
				if (allowEmpty && item.Trim().Length == 0)
				{
					errorProvider1.SetError((TextBox)sender,"");
					return;
				}

				int d=int.Parse(item);
				if(d<lowerLimit || d>higherLimit) {
					Exception ex=new Exception(errorMessage);
					throw ex;
				}
				errorProvider1.SetError((TextBox)sender,"");
			}
			catch(Exception ex)
			{
				ex.ToString();
				ce.Cancel=true;
				((TextBox)sender).Select(0,((TextBox)sender).Text.Length);

				string exceptionMessage="Input string";
				string s=ex.Message;
				if (s.StartsWith(exceptionMessage))
					errorProvider1.SetError((TextBox)sender,LanguageSetting.resources.GetString("Please enter a numeric value"));
				else
					errorProvider1.SetError((TextBox)sender,s);
			}
			return;
		}

		public static void validateFindTextBoxControl(ErrorProviderWithReset errorProvider1,object sender,System.ComponentModel.CancelEventArgs ce,string errorMessage)
		{
			try
			{
				string item=((TextBox)sender).Text;
				// Empty search text is accepted. Text containing %, * or ? is rejected with
				// errorMessage.
				if (item.Trim().Length == 0)
				{
					errorProvider1.SetError((TextBox)sender,"");
					return;
				}
				// 4.3. Colocar um aviso caso o usuário digite algum dos carcateres “*%?”. Considerar erro, já que o sistema não trata este caso.
				if (item.IndexOfAny(new char[]{'%','*','?'}) >= 0)
				{
					Exception ex=new Exception(errorMessage);
					throw ex;
				}
				errorProvider1.SetError((TextBox)sender,"");
			}
			catch(Exception ex)
			{
				ce.Cancel=true;
				((TextBox)sender).Select(0,((TextBox)sender).Text.Length);
				errorProvider1.SetError((TextBox)sender,ex.Message);
			}
			return;
		}

		public static void validateCardinalPointTextBoxControl(ErrorProviderWithReset errorProvider1,Object sender,System.ComponentModel.CancelEventArgs ce,string card1,string card2, string errorMessage)
		{
			try
			{
				string item=((TextBox)sender).Text;
				item=item.Trim().ToUpper();
				// The comparison uses the trimmed upper-case text, so " n " matches a card1 of "N"
				// and is written back as "N".
				if(item!=card1 && item!=card2) {
					Exception ex=new Exception(errorMessage);
					throw ex;
				}
				((TextBox)sender).Text=item;
				errorProvider1.SetError((TextBox)sender,"");
			}
			catch(Exception ex)
			{
				((TextBox)sender).Select(0,((TextBox)sender).Text.Length);
				ex.ToString();
				ce.Cancel=true;
				errorProvider1.SetError((TextBox)sender,ex.Message);
			}
    
			return;

		}
	}
}
