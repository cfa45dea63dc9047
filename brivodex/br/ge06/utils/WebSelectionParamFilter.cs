/*
 * Holds web search options: plan, frequency bounds, publication and administration filters, flags,
 * and six lists of condition strings that are combined into one filter expression. Setting Plan
 * calls SetFreqRange, which resets FilterFreqMin and FilterFreqMax to that plan's band and records
 * the same values as the defaults that HasFreqFilter, HasFreqMin and HasFreqMax compare against,
 * so Plan must be set before any user bounds. Text and number filters count as present when they
 * differ from their initial empty string or Int32.MinValue. OverallFilter joins the non-empty
 * lists of this object and of an optional additional filter with " and " through prepareFilter.
 */
using System;
using System.Collections.Generic;


namespace brivodex.br.ge06.utils
{
	public class WebSelectionParamFilter
	{
		/// <summary>
		/// Creates every filter list so the Has... properties can read Count without null checks;
		/// assigning null to one of these public fields later makes those properties throw
		/// NullReferenceException.
		/// </summary>
		public WebSelectionParamFilter()
		{
			fmtvTerraFilters_t = new List<String>();
			fmtvPubHistFilters_y = new List<String>();
			circFilters_c = new List<String>();
			pubFilters_h = new List<String>();
			fmtvCoordFilters_x = new List<String>();
			fmtvStatusFilters_m = new List<String>();
			NeedToRemovePreviouslyPublished = false;
			WebSelectionParamFilter_additional = null;
		}

		/// <summary>
		/// Band limits per plan, read by SetFreqRange; FMTV spans from the ST61 minimum to the GE06
		/// maximum, 41 to 862, and LFMF reuses the GE75 band.
		/// </summary>
		protected const double FREQ_MIN_GE06 = 170.0;
		protected const double FREQ_MAX_GE06 = 862.0;
		protected const double FREQ_MIN_GE84 = 87.5;
		protected const double FREQ_MAX_GE84 = 108.0;
		protected const double FREQ_MIN_GE89 = 47.0;
		protected const double FREQ_MAX_GE89 = 254.0;
		protected const double FREQ_MIN_ST61 = 41.0;
		protected const double FREQ_MAX_ST61 = 174.0;
		protected const double FREQ_MIN_GE75 = 150.0;
		protected const double FREQ_MAX_GE75 = 1605.0;
		protected const double FREQ_MIN_RJ81 = 525.0;
		protected const double FREQ_MAX_RJ81 = 1605.0;

		/// <summary>
		/// Optional second filter whose lists OverallFilter appends after this object's own; only
		/// its condition lists are read, not its other settings.
		/// </summary>
		protected WebSelectionParamFilter WebSelectionParamFilter_additional;

		private string filterAdmRefId = "";
		private string filterAssgnID = "";
		/// <summary>
		/// NaN until SetFreqRange runs, and NaN never equals itself, so HasFreqFilter, HasFreqMin
		/// and HasFreqMax report true before a plan has been set.
		/// </summary>
		private double filterFreqMin = Double.NaN;
		private double filterFreqMax = Double.NaN;
		/// <summary>
		/// Int32.MinValue marks these numbers as unset for HasSpecSecNoFilter and HasBrIficNo.
		/// </summary>
		private int specSecNo = Int32.MinValue;
		private int brIficNo = Int32.MinValue;
		private string pubPrefix = "";
		private string pubPart = "";
		private string notifAdm = "";
		/// <summary>
		/// Plan band defaults copied by SetFreqRange; the filter bounds are compared against them.
		/// </summary>
		private double FREQ_MIN = Double.NaN;
		private double FREQ_MAX = Double.NaN;
		protected NTFD_RR_part nTFD_RR_part_ = NTFD_RR_part.UNDEFINED;
		protected ReviewQType reviewQType = ReviewQType.Undefined;
		protected BroadcastingPlan plan = BroadcastingPlan.UNDEFINED;
		/// <summary>
		/// Starts true, unlike the other flags here, which start false.
		/// </summary>
		protected bool isPublic = true;
		// in FMTV and LFMF cases wantPubInfo is Plan dependant (as one can search prev plan info and also publication info)
		protected bool wantPubInfo = false;
		// for TB3/JMP use only
		public bool SpecialBehaviourForTB3JMP = false;
		protected bool isForTests = false;
		public bool isForROC = false;
		protected bool isIngres = false;
		protected bool isLive = false;
		protected bool isAffected = false;
		protected DateTime d_start = DateTime.MinValue;
		protected string adm;
		public List<String> fmtvTerraFilters_t;
		public List<String> fmtvPubHistFilters_y;
		public List<String> circFilters_c;
		public List<String> pubFilters_h;
		public List<String> fmtvCoordFilters_x;
		public List<String> fmtvStatusFilters_m;
		protected bool needToRemovePreviouslyPublished;
		protected FmTvPendingType pendingType = FmTvPendingType.UNDEFINED;

		public NTFD_RR_part nTFD_RR_part
		{
			get
			{
				return nTFD_RR_part_;
			}
			set
			{
				nTFD_RR_part_ = value;
			}
		}

		public ReviewQType ReviewQType
		{
			get
			{
				return reviewQType;
			}
			set
			{
				reviewQType = value;
			}
		}

		/// <summary>
		/// Any review type other than Undefined counts.
		/// </summary>
		public bool IsReviewQ()
		{
			return this.reviewQType != ReviewQType.Undefined;
		}

		public WebSelectionParamFilter WebSelectionParamFilterAdditional
		{
			get
			{
				return WebSelectionParamFilter_additional;
			}
			set
			{
				WebSelectionParamFilter_additional = value;
			}
		}

		/// <summary>
		/// Assigning a plan recomputes the frequency bounds, discarding earlier FilterFreqMin and
		/// FilterFreqMax values, even when the same plan is assigned again.
		/// </summary>
		public BroadcastingPlan Plan
		{
			get
			{
				return plan;
			}
			set
			{
				plan = value;
				SetFreqRange();
			}
		}

		/// <summary>
		/// True for every plan except FMTV and LFMF, including UNDEFINED.
		/// </summary>
		public bool isPlan
		{
			get
			{
				return Plan != BroadcastingPlan.FMTV && Plan != BroadcastingPlan.LFMF;
			}
		}

		public bool IsAffected
		{
			get
			{
				return isAffected;
			}
			set
			{
				isAffected = value;
			}
		}

		public string Adm
		{
			get
			{
				return adm;
			}
			set
			{
				adm = value;
			}
		}

		public DateTime StartDate
		{
			get
			{
				return d_start;
			}
			set
			{
				d_start = value;
			}
		}

		/// <summary>
		/// Throws ApplicationException for UNDEFINED and Recorded; any other value not matched
		/// below returns an empty string. Example: Part2B gives "2B".
		/// </summary>
		public string GetNTFD_RR_part()
		{
			if (nTFD_RR_part == NTFD_RR_part.UNDEFINED || nTFD_RR_part == NTFD_RR_part.Recorded)
			{
				throw new System.ApplicationException();
			}
			else
			{
				string res = "";
				if (nTFD_RR_part == NTFD_RR_part.Part1)
				{
					res = "1";
				}
				else if (nTFD_RR_part == NTFD_RR_part.Part2)
				{
					res = "2";
				}
				else if (nTFD_RR_part == NTFD_RR_part.Part2B)
				{
					res = "2B";
				}
				else if (nTFD_RR_part == NTFD_RR_part.Part3)
				{
					res = "3";
				}
				return res;
			}
		}

		/// <summary>
		/// Each listed plan sets both bounds to its band, and the bounds are then copied into
		/// FREQ_MIN and FREQ_MAX. For a plan with no branch the current bounds stay and become the
		/// defaults, so HasFreqFilter turns false unless they are NaN. Example: GE84 sets 87.5 and
		/// 108.0, and a later FilterFreqMin of 90 makes HasFreqMin true.
		/// </summary>
		public void SetFreqRange()
		{
			if (plan == BroadcastingPlan.GE06 || plan == BroadcastingPlan.GE06A || plan == BroadcastingPlan.GE06L)
			{
				FilterFreqMin = FREQ_MIN_GE06;
				FilterFreqMax = FREQ_MAX_GE06;
			}
			else if (plan == BroadcastingPlan.GE84)
			{
				FilterFreqMin = FREQ_MIN_GE84;
				FilterFreqMax = FREQ_MAX_GE84;
			}
			else if (plan == BroadcastingPlan.GE89)
			{
				FilterFreqMin = FREQ_MIN_GE89;
				FilterFreqMax = FREQ_MAX_GE89;
			}
			else if (plan == BroadcastingPlan.ST61)
			{
				FilterFreqMin = FREQ_MIN_ST61;
				FilterFreqMax = FREQ_MAX_ST61;
			}
			else if (plan == BroadcastingPlan.GE75)
			{
				FilterFreqMin = FREQ_MIN_GE75;
				FilterFreqMax = FREQ_MAX_GE75;
			}
			else if (plan == BroadcastingPlan.RJ81)
			{
				FilterFreqMin = FREQ_MIN_RJ81;
				FilterFreqMax = FREQ_MAX_RJ81;
			}
			else if (plan == BroadcastingPlan.FMTV)
			{
				FilterFreqMin = FREQ_MIN_ST61;
				FilterFreqMax = FREQ_MAX_GE06;
			}
			else if (plan == BroadcastingPlan.LFMF)
			{
				FilterFreqMin = FREQ_MIN_GE75;
				FilterFreqMax = FREQ_MAX_GE75;
			}
			FREQ_MIN = FilterFreqMin;
			FREQ_MAX = FilterFreqMax;
		}

		/// <summary>
		/// Only the empty string means no filter; a null value would count as present.
		/// </summary>
		public bool HasPubPrefix
		{
			get
			{
				return this.PubPrefix != "";
			}
		}

		public bool HasPubPart
		{
			get
			{
				return this.PubPart != "";
			}
		}

		public bool HasBrIficNo
		{
			get
			{
				return this.BrIficNo != Int32.MinValue;
			}
		}

		public bool HasSpecSecNoFilter
		{
			get
			{
				return this.SpecSecNo != Int32.MinValue;
			}
		}

		public bool HasNotifAdmFilter
		{
			get
			{
				return this.NotifAdm != "";
			}
		}

		public bool HasAdmRefIdFilter
		{
			get
			{
				return this.FilterAdmRefId != "";
			}
		}

		public bool HasAssgnIDFilter
		{
			get
			{
				return this.FilterAssgnID != "";
			}
		}

		/// <summary>
		/// True when either bound differs from the band recorded by SetFreqRange, for example GE06
		/// with FilterFreqMax lowered to 600.
		/// </summary>
		public bool HasFreqFilter
		{
			get
			{
				return (this.FilterFreqMax != FREQ_MAX || this.FilterFreqMin != FREQ_MIN);
			}
		}

		public bool HasFreqMin
		{
			get
			{
				return this.FilterFreqMin != FREQ_MIN;
			}
		}

		public bool HasFreqMax
		{
			get
			{
				return this.FilterFreqMax != FREQ_MAX;
			}
		}

		public bool IsForTests
		{
			get
			{
				return this.isForTests;
			}
			set
			{
				this.isForTests = value;
			}
		}

		public bool IsForROC
		{
			get
			{
				return this.isForROC;
			}
			set
			{
				this.isForROC = value;
			}
		}

		public bool IsIngres
		{
			get
			{
				return this.isIngres;
			}
			set
			{
				this.isIngres = value;
			}
		}

		public bool IsLive
		{
			get
			{
				return this.isLive;
			}
			set
			{
				this.isLive = value;
			}
		}

		public string PubPart
		{
			get
			{
				return this.pubPart;
			}
			set
			{
				this.pubPart = value;
			}
		}
		public string PubPrefix
		{
			get
			{
				return this.pubPrefix;
			}
			set
			{
				this.pubPrefix = value;
			}
		}

		public int SpecSecNo
		{
			get
			{
				return this.specSecNo;
			}
			set
			{
				this.specSecNo = value;
			}
		}

		public int BrIficNo
		{
			get
			{
				return this.brIficNo;
			}
			set
			{
				this.brIficNo = value;
			}
		}

		public string NotifAdm
		{
			get
			{
				return this.notifAdm;
			}
			set
			{
				this.notifAdm = value;
			}
		}

		public string FilterAssgnID
		{
			get
			{
				return this.filterAssgnID;
			}
			set
			{
				this.filterAssgnID = value;
			}
		}
		public string FilterAdmRefId
		{
			get
			{
				return this.filterAdmRefId;
			}
			set
			{
				this.filterAdmRefId = value;
			}
		}

		public double FilterFreqMin
		{
			get
			{
				return this.filterFreqMin;
			}
			set
			{
				this.filterFreqMin = value;
			}
		}
		public double FilterFreqMax
		{
			get
			{
				return this.filterFreqMax;
			}
			set
			{
				this.filterFreqMax = value;
			}
		}
		public bool IsPublic
		{
			get
			{
				return this.isPublic;
			}
			set
			{
				this.isPublic = value;
			}
		}

		/// <summary>
		/// For FMTV and LFMF the stored value is ignored and the answer comes from nTFD_RR_part:
		/// true for any part other than Recorded and UNDEFINED. Other plans return what the setter
		/// stored, false by default.
		/// </summary>
		public bool WantPubInfo
		{
			get
			{
				if (isPlan)
				{
					return this.wantPubInfo;
				}
				else
				{
					return nTFD_RR_part != NTFD_RR_part.Recorded && nTFD_RR_part != NTFD_RR_part.UNDEFINED;
				}
			}
			set
			{
				this.wantPubInfo = value;
			}
		}

		/// <summary>
		/// True for GE75, RJ81 and LFMF, the plans whose bands SetFreqRange takes from the GE75 and
		/// RJ81 limits.
		/// </summary>
		public bool isLfMf
		{
			get
			{
				return this.Plan == BroadcastingPlan.GE75 || this.Plan == BroadcastingPlan.RJ81 || this.Plan == BroadcastingPlan.LFMF;
			}
		}

		public FmTvPendingType PendingType
		{
			get
			{
				return this.pendingType;
			}
			set
			{
				this.pendingType = value;
			}
		}

		/// <summary>
		/// Checks only this object's lists, not those of the additional filter that OverallFilter
		/// also reads.
		/// </summary>
		public bool HasFilter
		{
			get
			{
				return this.HasFmtvTerRaFilter || this.HasFmtvPubHistFilter 
					|| this.HasCircFilter || this.HasFmtvStatusFilter 
					|| this.HasFmtvCoordFilter || this.HasPubFilter;
			}
		}
		public bool NeedToRemovePreviouslyPublished
		{
			get
			{
				return needToRemovePreviouslyPublished;
			}
			set
			{
				needToRemovePreviouslyPublished = value;
			}
		}
		public bool HasFmtvTerRaFilter
		{
			get
			{
				return fmtvTerraFilters_t.Count > 0;
			}
		}
		public bool HasFmtvPubHistFilter
		{
			get
			{
				return fmtvPubHistFilters_y.Count > 0;
			}
		}
		public bool HasCircFilter
		{
			get
			{
				return circFilters_c.Count > 0;
			}
		}
		public bool HasFmtvStatusFilter
		{
			get
			{
				return fmtvStatusFilters_m.Count > 0;
			}
		}
		public bool HasFmtvCoordFilter
		{
			get
			{
				return fmtvCoordFilters_x.Count > 0;
			}
		}
		public bool HasPubFilter
		{
			get
			{
				return pubFilters_h.Count > 0;
			}
		}

		/// <summary>
		/// Each of these getters joins its list with " and ", and an empty list yields an empty
		/// string.
		/// </summary>
		public String FmtvTerraFilter
		{
			get
			{
				return prepareFilter(fmtvTerraFilters_t);
			}
		}
		public String FmtvPubHistFilter
		{
			get
			{
				return prepareFilter(fmtvPubHistFilters_y);
			}
		}
		public String CircFilter
		{
			get
			{
				return prepareFilter(circFilters_c);
			}
		}
		public String PubFilter
		{
			get
			{
				return prepareFilter(pubFilters_h);
			}
		}
		public String FmtvCoordFilter
		{
			get
			{
				return prepareFilter(fmtvCoordFilters_x);
			}
		}
		public String FmtvStatusFilter
		{
			get
			{
				return prepareFilter(fmtvStatusFilters_m);
			}
		}

		/// <summary>
		/// Matches the text t.terrakey as a case-sensitive substring anywhere in a terra condition,
		/// so longer names containing it also match.
		/// </summary>
		public bool HasAlreadyAffectedCoordFilter()
		{
			foreach (String terFilter in fmtvTerraFilters_t)
			{
				if (terFilter.Contains("t.terrakey"))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The order is fixed: this object's terra, pub-history, circ, pub, coord and status lists,
		/// then the same kinds from the additional filter. Each group is joined first and the
		/// groups are joined again, giving a flat a and b and c with no brackets. Returns an empty
		/// string when no list has entries.
		/// </summary>
		public String OverallFilter
		{
			get
			{
				List<String> fs = new List<string>();
				if (HasFmtvTerRaFilter)
				{
					fs.Add(FmtvTerraFilter);
				}
				if (HasFmtvPubHistFilter)
				{
					fs.Add(FmtvPubHistFilter);
				}
				if (HasCircFilter)
				{
					fs.Add(CircFilter);
				}
				if (HasPubFilter)
				{
					fs.Add(PubFilter);
				}
				if (HasFmtvCoordFilter)
				{
					fs.Add(FmtvCoordFilter);
				}
				if (HasFmtvStatusFilter)
				{
					fs.Add(FmtvStatusFilter);
				}

				if (WebSelectionParamFilter_additional != null)
				{
					if (WebSelectionParamFilter_additional.HasFmtvTerRaFilter)
					{
						fs.Add(WebSelectionParamFilter_additional.FmtvTerraFilter);
					}
					if (WebSelectionParamFilter_additional.HasFmtvPubHistFilter)
					{
						fs.Add(WebSelectionParamFilter_additional.FmtvPubHistFilter);
					}
					if (WebSelectionParamFilter_additional.HasCircFilter)
					{
						fs.Add(WebSelectionParamFilter_additional.CircFilter);
					}
					if (WebSelectionParamFilter_additional.HasPubFilter)
					{
						fs.Add(WebSelectionParamFilter_additional.PubFilter);
					}
					if (WebSelectionParamFilter_additional.HasFmtvCoordFilter)
					{
						fs.Add(WebSelectionParamFilter_additional.FmtvCoordFilter);
					}
					if (WebSelectionParamFilter_additional.HasFmtvStatusFilter)
					{
						fs.Add(WebSelectionParamFilter_additional.FmtvStatusFilter);
					}
				}

				return prepareFilter(fs);
			}
		}

		/// <summary>
		/// Joins only the pub-history and circ lists, pub-history first; the additional filter is
		/// left out.
		/// </summary>
		public String CircOrAndPubHistFilter
		{
			get
			{
				List<String> fs = new List<string>();
				if (HasFmtvPubHistFilter)
				{
					fs.Add(FmtvPubHistFilter);
				}
				if (HasCircFilter)
				{
					fs.Add(CircFilter);
				}
				return prepareFilter(fs);
			}
		}

		/// <summary>
		/// Adds " and " after every item but the last and then appends the last. Example:
		/// ["x=1","y=2"] gives "x=1 and y=2", a single item comes back unchanged, and an empty list
		/// gives "". Items are not wrapped in brackets, so precedence inside an item is up to the
		/// caller.
		/// </summary>
		private String prepareFilter(List<String> filterList)
		{
			String filter = "";
			for (int idx = 0; idx < filterList.Count - 1; idx++)
			{
				filter += filterList[idx] + " and ";
			}
			if (filterList.Count > 0)
				filter += filterList[filterList.Count - 1];

			return filter;
		}
	}
}
