namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// NTFD_RR-Part.
	/// </summary>
	public enum NTFD_RR_part
	{
		Part1,
		Part2,
		Part2B,
		Part3,
		Recorded, // NTF publicada, or assignment published as recorded (Board decided it and operators need to be notified about that).
		/// <summary>
		/// UNDEFINED is 5, so a default or zeroed field reads as Part1, not UNDEFINED.
		/// </summary>
		UNDEFINED,
		UNSPEC = UNDEFINED,
		NSP = Recorded, // not a notice any more: recorded, so it has no part
		RR1 = 6,
		RR2 = 7,
	}
}
