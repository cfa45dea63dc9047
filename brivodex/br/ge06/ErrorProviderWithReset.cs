using System;
using System.Windows.Forms;
using System.Collections;

namespace brivodex.br.ge06
{

	/// <summary>
	/// Wraps an ErrorProvider and remembers which controls hold a message so Reset can clear them
	/// all.
	/// </summary>
	public class ErrorProviderWithReset 
	{

		private System.Windows.Forms.ErrorProvider ep;
		// estou usando o valor nulo apenas para obedecer o contrato do Hashtable
		// nao precisao de nada, apenas das chaves... vazio e cheio...
		private Hashtable cs = new Hashtable();

		public ErrorProviderWithReset(System.Windows.Forms.ErrorProvider myErrorProvider)
		{
			this.ep = myErrorProvider; 
		}

		
		public void SetError(Control c, String error)
		{
			/* se o procresso de verificação não passou,
			 * coloca o controle na lista das "chaves"
			 * caso contrário, remover o controle, caso seja erro
			 * caso contrário, tentar incluir o controle na lista
			 * caso ele nao esteja. Colocando um valor, nao importa qual...
			 */
			if ( error.Equals("") && cs[c]!= null ) cs.Remove(c);
			else if ( cs[c]== null ) cs.Add(c,0);
			this.ep.SetError(c,error);

		}
		#region "javadoc"
		/// <summary> 
		/// Reset() calls <c>SetError</c> and passes in String.empty
		///  for each of the controls that has previously had errors set 
		///</summary>
		#endregion
		public void Reset() 
		{
			foreach(Control c in cs.Keys) 
			{
				ep.SetError(c,"");
			} 
			// A new table is created after the loop because removing keys during the foreach would
			// invalidate the enumerator.
			cs = new Hashtable();
		}

	}

}
