namespace brivodex.br.ge06.Constants
{
	/// <summary>
	/// Kind of data grid a detailed analysis is started from (IDetailedAnalysisRunner).
	/// The front end that names its members is not part of this code; no caller here reads one.
	/// </summary>
	public enum DataGridType
	{
	}
}
