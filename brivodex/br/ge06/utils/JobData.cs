namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Summary description for JobData.
	/// </summary>
	public struct JobData
	{
		/// <summary>
		/// This pairs a test packet with its job.
		/// </summary>
		public int TestPacketId;
		public int JobId;
	}
}
