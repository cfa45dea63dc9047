namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for BroadcastingPlan.
	/// </summary>
	public enum BroadcastingPlan : int
	{
		/// <summary>
		/// GE06L is 11 and UNDEFINED is 12.
		/// </summary>
		GE06D = 0,GE06A = 1, GE75 = 2, GE84=3, GE89=4, RJ81=5 , ST61=6 , FMTV=7, LFMF=8, NTFD_RR = 9, GE06=10, GE06L, UNDEFINED, IMT
	}
}
