namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for ExeType.
	/// </summary>
	public enum ExeType : int
	{
		/// <summary>
		/// The values run from 0 to 5 in the order listed.
		/// </summary>
		d2dUHF = 0, d2dVHF, d2oUHF, d2oVHF, o2dUHF, o2dVHF
	}
}
