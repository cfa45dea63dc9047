/*
 * Pending-state codes for FmTv records, with distinct values 0 to 18 and 14 named both UNDEFINED
 * and Invalid. All other names are aliases in three naming styles, so different spellings map onto
 * the same stored number.
 */
namespace brivodex.br.ge06.utils
{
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
        CoordMoreThan2Years75EarlyWarning = 16,
		Invalid = UNDEFINED,
		INITPUB_NOREVIEW = InitPubNoReview, INITPUB_REVIEW = InitPubReview,
		FINALPUB_NOREVIEW = FinalPubNoReview, FINALPUB_REVIEW = FinalPubReview,
		COORD_LESS75 = CoordLessThan75, COORD_LESS100 = CoordLessThan100,
		COORD_LESS12Weeks = CoordLessThan12Weeks, COORD_LESS40_PUBREQ = CoordLessThan40PubRequest,
		COORD_LESS1Year_MORE100 = CoordMoreEqual100ButLessThan1Year,
		COORD_LESS2Years75_MORE75 = CoordLessThan2Years75ButMoreEqual75,
		COORD_MORE100 = CoordMoreEqual100, COORD_MORE12Weeks = CoordMoreEqual12Weeks,
		COORD_MORE1Year = CoordMoreEqual1Year, COORD_MORE2Years75 = CoordMoreEqual2Years75,
		// names of the web filter (014 sqlQuery.GetPendingFilter): days since publication
		FM_INIT_PUB_NIR = InitPubNoReview, FM_INIT_PUB_IR = InitPubReview,
		FM_FINAL_PUB_NIR = FinalPubNoReview, FM_FINAL_PUB_IR = FinalPubReview,
		/// <summary>
		/// The U_GAP names alias Coord values; for instance U_GAP_LTV equals CoordMoreEqual1Year
		/// (9) and U_GAP_30 equals CoordLessThan12Weeks (10).
		/// </summary>
		U_GAP_LTV = CoordMoreEqual1Year, U_GAP_SI14 = CoordMoreEqual12Weeks,
		U_GAP_2M100_LTV = CoordMoreEqual100ButLessThan1Year, U_GAP_100 = CoordMoreEqual100,
		U_GAP_75 = CoordLessThan75, U_GAP_3M40 = CoordLessThan40PubRequest,
		U_GAP_2 = CoordLessThan2Years75ButMoreEqual75, U_GAP_805 = CoordMoreEqual2Years75,
		U_GAP_30 = CoordLessThan12Weeks, U_GAP_2M100 = CoordLessThan100,
		/// <summary>
		/// 17 and 18 have no aliases and follow the highest Coord value, 16.
		/// </summary>
		CHANGE_TEMPLATE = 17,
		CO_ALL = 18
	}
}
