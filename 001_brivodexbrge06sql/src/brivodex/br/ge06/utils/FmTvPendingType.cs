namespace brivodex.br.ge06.utils
{
	/// <summary>
	/// Values 15 and 16 come after UNDEFINED, so the numeric order does not follow the stage order.
	/// </summary>
	public enum FmTvPendingType : int
	{
		InitPubNoReview = 0,
		InitPubReview = 1,
		CoordLessThan100 = 2,
		CoordMoreEqual100 = 3,
		CoordLessThan40PubRequest = 4,
		CoordLessThan75 = 5,
		CoordLessThan2Years75ButMoreEqual75 = 6,
		CoordMoreEqual2Years75 = 7,
		CoordMoreEqual100ButLessThan1Year = 8,
		CoordMoreEqual1Year = 9,
		CoordLessThan12Weeks = 10,
		CoordMoreEqual12Weeks = 11,
		FinalPubNoReview = 12,
		FinalPubReview = 13,
		UNDEFINED = 14,
        CoordLessThan2Years75 = 15,
        CoordMoreThan2Years75EarlyWarning = 16
	}
}
