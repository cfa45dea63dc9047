/*
 * Holds the criteria for a record selection: administration and country include/exclude lists with
 * matching index lists, terrakey, notice type and publication lists, up to two frequency ranges or
 * a single frequency, receipt dates and flags, and checks them for consistency. Unset frequencies
 * keep the sentinel MAGIC_LOW; IsValid treats anything above MAGIC_HIGH as set, while HasFreq,
 * IsFreqRange and the freqRange getters count only positive values. Tri-state flags and receipt
 * dates pair a value with a has-field, and their getters throw until the setter has run. Static
 * tables, filled once by the static constructor, map administrations to geo lists and notice types
 * to plan fragments.
 */
using System;
using System.Collections;
using System.Collections.Generic ;
using System.Text;

namespace brivodex.br.ge06.utils
{
	public class SelectionParams
	{
		/// <summary>
		/// Every member has an explicit value, so reordering or adding members does not change the
		/// existing values.
		/// </summary>
		public enum AnalysisType
		{
			D2D = 74,
			D2A = 54,
			D2O = 84,
			A2D = 44,
			O2D = 64

		} ;

		/// <summary>
		/// Every frequency field starts at MAGIC_LOW and IsValid treats only values above
		/// MAGIC_HIGH as set, so the gap between the two keeps the default from counting as a real
		/// value.
		/// </summary>
		protected const double MAGIC_LOW = (-5000.0);
		protected const double MAGIC_HIGH = (-4000.0);

		/// <summary>
		/// The setters for these lists accept null, which is why each Has... property tests for
		/// null as well as for an empty list.
		/// </summary>
		protected List<int> tksInclude = new List<int> ();
		protected List<int> tksExclude = new List<int> ();

		protected List<int> pubNumbers = new List<int>();

		protected List<string> intents = new List<string> () ;
		protected List<string> fragments = new List<string> () ;
		protected List<string> noticeTypes = new List<string>();
		protected List<string> pubPartsInclude = new List<string>();
		protected List<string> pubPartsExclude = new List<string>();

		/// <summary>
		/// Shared by every instance; GetGeosForAdm hands out these lists themselves, so a caller
		/// that modifies a returned list changes it for all later lookups.
		/// </summary>
		static protected Dictionary<string, List<string>> geos = new Dictionary<string, List<string>>();
		/// <summary>
		/// Read by GetPlan; a notice type missing from this table makes GetPlan throw
		/// KeyNotFoundException.
		/// </summary>
		static protected Dictionary<string, string> noticeTypeToFragment = new Dictionary<string, string>();

		/// <summary>
		/// LoadSelectedAdm fills admInclude and admIdxsInclude as parallel lists, entry i of one
		/// matching entry i of the other; LoadSelectedCtry does the same for the country pair.
		/// </summary>
		protected ArrayList admInclude = new ArrayList ();
		protected ArrayList admIdxsInclude = new ArrayList ();
		protected ArrayList admExclude = new ArrayList ();
		protected ArrayList admIdxsExclude = new ArrayList ();
		protected ArrayList ctryInclude = new ArrayList ();
		protected ArrayList ctryIdxsInclude = new ArrayList ();
		protected double minFreq = MAGIC_LOW;
		protected double maxFreq = MAGIC_LOW;
		protected double minFreq2 = MAGIC_LOW;
		protected double maxFreq2 = MAGIC_LOW;
		protected double freq = MAGIC_LOW;
		public bool HasExactFrequencyMatch = false;
		protected string admRefId = "";

		public ArrayList AdmInclude
		{
			get
			{
				return admInclude;
			}
			set
			{
				admInclude = value;
			}
		}

		public ArrayList AdmIdxsInclude
		{
			get
			{
				return admIdxsInclude;
			}
			set
			{
				admIdxsInclude = value;
			}
		}
		public ArrayList AdmExclude
		{
			get
			{
				return admExclude;
			}
			set
			{
				admExclude = value;
			}
		}
		public ArrayList AdmIdxsExclude
		{
			get
			{
				return admIdxsExclude;
			}
			set
			{
				admIdxsExclude = value;
			}
		}

		public ArrayList CtryInclude
		{
			get
			{
				return ctryInclude;
			}
			set
			{
				ctryInclude = value;
			}
		}

		public ArrayList CtryIdxsInclude
		{
			get
			{
				return ctryIdxsInclude;
			}
			set
			{
				ctryIdxsInclude = value;
			}
		}


		public double MinFreq
		{
			get
			{
				return minFreq;
			}
			set
			{
				minFreq = value;
			}
		}
		public double MaxFreq
		{
			get
			{
				return maxFreq;
			}
			set
			{
				maxFreq = value;
			}
		}

		public double MinFreq2
		{
			get
			{
				return minFreq2;
			}
			set
			{
				minFreq2 = value;
			}
		}
		public double MaxFreq2
		{
			get
			{
				return maxFreq2;
			}
			set
			{
				maxFreq2 = value;
			}
		}

		public double Freq
		{
			get
			{
				return freq;
			}
			set
			{
				freq = value;
			}
		}

		/// <summary>
		/// Each flag is paired with a has-field that only its setter turns on; the IsNotice and
		/// IsPublic getters throw ApplicationException while the pair is unset, so callers test
		/// HasIsNotice or HasIsPublic first.
		/// </summary>
		protected bool isNotice = false;
		protected bool hasIsNotice = false;
		protected bool isPublic = false;
		protected bool hasIsPublic = false;

		public bool HasIsNotice
		{
			get
			{
				return this.hasIsNotice;
			}
		}

		public bool HasIsPublic
		{
			get
			{
				return this.hasIsPublic;
			}
		}


		public bool HasTerrakeysInclude
		{
			get
			{
				return tksInclude != null && tksInclude.Count > 0;
			}
		}

		public bool HasTerrakeysExclude
		{
			get
			{
				return tksExclude != null && tksExclude.Count > 0;
			}
		}

		public bool HasFragments
		{
			get
			{
				return fragments != null && fragments.Count > 0;
			}
		}

		public bool HasIntents
		{
			get
			{
				return intents != null && intents.Count > 0;
			}
		}

		public bool HasNoticeTypes
		{
			get
			{
				return noticeTypes != null && noticeTypes.Count > 0;
			}
		}

		protected bool isPubReq = false;
		public bool IsPubReq
		{
			get
			{
				return this.isPubReq;
			}
			set
			{
				this.isPubReq = value;
			}
		}

		public bool IsNotice
		{
			get
			{
				if (!HasIsNotice)
				{
					throw new System.ApplicationException();
				}
				else
				{
					return isNotice;
				}
			}
			set
			{
				this.isNotice = value;
				this.hasIsNotice = true;
			}
		}

		public bool IsPublic
		{
			get
			{
				if (!HasIsPublic)
				{
					throw new System.ApplicationException();
				}
				else
				{
					return isPublic;
				}
			}
			set
			{
				this.isPublic = value;
				this.hasIsPublic = true;
			}
		}

		public List<int> TerrakeysInclude
		{
			get
			{

				return tksInclude;
			}
			set
			{
				tksInclude = value;
			}
		}

		public List<int> TerrakeysExclude
		{
			get
			{
				return tksExclude;
			}
			set
			{
				tksExclude = value;
			}
		}

		public List<int> PubNumbers
		{
			get
			{
				return pubNumbers;
			}
			set
			{
				pubNumbers = value;
			}
		}

		public List<string> Fragments
		{
			get
			{
				return fragments;
			}
			set
			{
				fragments = value;
			}
		}

		public List<string> NoticeTypes
		{
			get
			{
				return noticeTypes;
			}
			set
			{
				noticeTypes = value;
			}
		}

		public List<string> Intents
		{
			get
			{
				return intents;
			}
			set
			{
				intents = value;
			}
		}

		public List<string> PubPartsInclude
		{
			get
			{
				return pubPartsInclude;
			}
			set
			{
				pubPartsInclude = value;
			}
		}

		public List<string> PubPartsExclude
		{
			get
			{
				return pubPartsExclude;
			}
			set
			{
				pubPartsExclude = value;
			}
		}

		/// <summary>
		/// Throws when there is no frequency or when the primary range straddles 300, for example
		/// 200 to 400. If a second range is set the answer is false. Otherwise a range is judged by
		/// its upper bound and a single value by Freq: 470 to 862 gives true, 174 to 230 gives
		/// false, and a range ending exactly at 300 is not above 300 and gives false.
		/// </summary>
		public bool IsUHF
		{
			get
			{
				if ((!HasFreq) || ((IsFreqRange && (MinFreq < 300.0) && (MaxFreq > 300.0))))
				{
					throw new System.InvalidOperationException("Should not call IsUHF on mixed-band selection params");
				}
				else if (IsFreqRange2)
				{
					return false;
				}
				else
				{
					return (IsFreqRange && (MaxFreq > 300.0)) || ((!IsFreqRange) && (Freq > 300.0));
				}
			}
		}

		/// <summary>
		/// Tests for positive values instead of the sentinel, so zero or a negative frequency
		/// counts as absent; a range needs both bounds positive.
		/// </summary>
		public bool HasFreq
		{
			get
			{
				return (minFreq > 0 && maxFreq > 0) || freq > 0;
			}
		}
		public bool IsFreqRange
		{
			get
			{
				return minFreq > 0 && maxFreq > 0;
			}
		}
		public bool IsFreqRange2
		{
			get
			{
				return minFreq2 > 0 && maxFreq2 > 0;
			}
		}
		public bool HasAdmInclude
		{
			get
			{
				return admInclude != null && admInclude.Count > 0;
			}
		}
		public bool HasAdmExclude
		{
			get
			{
				return admExclude != null && admExclude.Count > 0;
			}
		}
		public bool HasCtryInclude
		{
			get
			{
				return ctryInclude != null && ctryInclude.Count > 0;
			}
		}
		public string AdmRefId
		{
			get
			{
				return this.admRefId;
			}
			set
			{
				this.admRefId = value;
			}
		}

		/// <summary>
		/// Null and the empty string both count as absent.
		/// </summary>
		public bool HasAdmRefId
		{
			get
			{
				return (this.admRefId != null && this.admRefId.Length > 0);
			}
		}


		/// <summary>
		/// Rebuilt by each IsValid call and read by ErrMsg.
		/// </summary>
		protected StringBuilder sb;
		/// <summary>
		/// Set only by Invalidate and never cleared in this class, so once it is set every later
		/// IsValid call fails.
		/// </summary>
		protected bool failsValidation = false;
		public AdmGeoBase agb;
		/// <summary>
		/// A plain indexer lookup: an unlisted notice type throws KeyNotFoundException instead of
		/// returning null.
		/// </summary>
		public static string GetPlan(string noticeType)
		{
			return noticeTypeToFragment[noticeType];
		}

		/// <summary>
		/// Runs once before the type is first used, so both tables are ready for the static helpers
		/// and for every instance; Dictionary.Add throws on a duplicate key, so each key may appear
		/// only once below.
		/// </summary>
		static SelectionParams()
		{
			geos.Add("DNK", new List<string>(new string[] { "DNK", "FRO", "S" }));
			geos.Add("E", new List<string>(new string[] { "E", "CNR" }));
			geos.Add("F", new List<string>(new string[] { "F", "MYT", "REU" }));
			geos.Add("G", new List<string>(new string[] { "G", "ASC", "GIB", "SHN", "TRC" }));
			geos.Add("ISR", new List<string>(new string[] { "ISR", "XWB" }));
			geos.Add("MRC", new List<string>(new string[] { "MRC", "AOE" }));
			geos.Add("POR", new List<string>(new string[] { "POR", "AZR", "MDR" }));
			geos.Add("PSE", new List<string>(new string[] { "XGZ", "XWB" }));//PSE is not a valid ADM_GEO_INFO.GEO
			geos.Add("XYZ", new List<string>(new string[] { "XWB" }));//XYZ is not a valid ADM_GEO_INFO.GEO
			geos.Add("LIE", new List<string>(new string[] { "LIE", "SUI" }));
			geos.Add("SUI", new List<string>(new string[] { "SUI", "AUT", "D", "F" }));
			geos.Add("D", new List<string>(new string[] { "D", "AUT", "LUX", "SUI" }));
			geos.Add("BEL", new List<string>(new string[] { "BEL", "D" }));
			geos.Add("HRV", new List<string>(new string[] { "HRV", "SVN" }));

			noticeTypeToFragment.Add("DT1", "GE06D");
			noticeTypeToFragment.Add("DT2", "GE06D");
			noticeTypeToFragment.Add("DS1", "GE06D");
			noticeTypeToFragment.Add("DS2", "GE06D");
			noticeTypeToFragment.Add("GT1", "GE06D");
			noticeTypeToFragment.Add("GT2", "GE06D");
			noticeTypeToFragment.Add("GS1", "GE06D");
			noticeTypeToFragment.Add("GB1", "GE06D");

			noticeTypeToFragment.Add("G02", "GE06A");
			noticeTypeToFragment.Add("T02", "GE06A");
			noticeTypeToFragment.Add("TP2", "GE06A");
			noticeTypeToFragment.Add("1A4", "GE06A");
			noticeTypeToFragment.Add("1A6", "GE06A");
			noticeTypeToFragment.Add("TB1", "GE06A");
			noticeTypeToFragment.Add("TB2", "GE06A");

			noticeTypeToFragment.Add("1A1", "GE06L");
			noticeTypeToFragment.Add("1C1", "GE06L");
			noticeTypeToFragment.Add("T11", "GE06L");
			noticeTypeToFragment.Add("T12", "GE06L");
			noticeTypeToFragment.Add("T13", "GE06L");
			noticeTypeToFragment.Add("G11", "GE06L");
			noticeTypeToFragment.Add("G12", "GE06L");
			noticeTypeToFragment.Add("G13", "GE06L");
			noticeTypeToFragment.Add("G14", "GE06L");
		}

		protected bool isDateOfReceiptStartSet = false;
		protected bool isDateOfReceiptEndSet = false;
		protected DateTime dateOfReceiptStart;
		protected DateTime dateOfReceiptEnd;

		/// <summary>
		/// The getter throws ArgumentException until a value has been assigned, so test
		/// HasDateOfReceiptStart first; the default DateTime held in the field is never returned.
		/// </summary>
		public DateTime DateOfReceiptStart
		{
			get
			{
				if (!isDateOfReceiptStartSet)
				{
					throw new System.ArgumentException();
				}
				else
				{
					return dateOfReceiptStart;
				}
			}
			set
			{
				isDateOfReceiptStartSet = true;
				dateOfReceiptStart = value;
			}
		}

		/// <summary>
		/// Uses the same guard as DateOfReceiptStart, with HasDateOfReceiptEnd as the test.
		/// </summary>
		public DateTime DateOfReceiptEnd
		{
			get
			{
				if (!isDateOfReceiptEndSet)
				{
					throw new System.ArgumentException();
				}
				else
				{
					return dateOfReceiptEnd;
				}
			}
			set
			{
				isDateOfReceiptEndSet = true;
				dateOfReceiptEnd = value;
			}
		}

		public bool HasDateOfReceiptStart
		{
			get
			{
				return this.isDateOfReceiptStartSet;
			}
		}

		public bool HasDateOfReceiptEnd
		{
			get
			{
				return this.isDateOfReceiptEndSet;
			}
		}

		public bool IsMIFR = false;
		public bool IsSpecSecOnly = false;

		/// <summary>
		/// agb must be non-null before any LoadSelected method runs, because those methods look up
		/// indexes through it.
		/// </summary>
		public SelectionParams(AdmGeoBase _agb)
		{
			this.agb = _agb;
		}

		/// <summary>
		/// Collects one message for each broken rule and returns true only when none was found.
		/// Example: minFreq 470 with maxFreq left at -5000 adds "maxFreq not initialized"; minFreq
		/// 862 with maxFreq 470 adds "maxFreq less than minFreq"; a range plus freq 500 adds the
		/// conflict message. These checks use MAGIC_HIGH, not zero, as the threshold for a set
		/// value. Call it before ErrMsg, which reports only the latest run.
		/// </summary>
		public virtual bool IsValid()
		{
			sb = new StringBuilder();

			if (minFreq > MAGIC_HIGH && maxFreq < MAGIC_HIGH)
			{
				sb.Append("maxFreq not initialized" + "\n");
			}
			if (maxFreq > MAGIC_HIGH && minFreq < MAGIC_HIGH)
			{
				sb.Append("minFreq not initialized" + "\n");
			}
			if (minFreq > MAGIC_HIGH && maxFreq > MAGIC_HIGH && maxFreq < minFreq)
			{
				sb.Append("maxFreq less than minFreq" + "\n");
			}
			if (minFreq > MAGIC_HIGH || maxFreq > MAGIC_HIGH)
			{
				if (freq > MAGIC_HIGH)
				{
					sb.Append("freq in conflict with minFreq/maxFreq" + "\n");
				}
			}
			if (failsValidation)
			{
				sb.Append("fails validation" + "\n");
			}

			return (sb.Length == 0);
		}

		public void Invalidate()
		{
			this.failsValidation = true;
		}



		/// <summary>
		/// Returns an empty string when IsValid has never run.
		/// </summary>
		public string ErrMsg()
		{
			if (sb == null)
			{
				return "";
			}
			else
			{
				return sb.ToString();
			}
		}

		/// <summary>
		/// Replaces both include lists instead of appending to them, storing each code next to the
		/// index agb.GetAdmIdx gives for it at the same position; an empty array leaves both lists
		/// empty.
		/// </summary>
		public void LoadSelectedAdm(string[] selected)
		{
			ArrayList selectedAdm = new ArrayList();
			ArrayList selectedAdmIdx = new ArrayList();

			foreach (String a in selected)
			{
				selectedAdm.Add(a);
				selectedAdmIdx.Add(agb.GetAdmIdx(a));
			}
			AdmInclude = selectedAdm;
			AdmIdxsInclude = selectedAdmIdx;
		}

		/// <summary>
		/// Works like the array overload but reads every item in the list box, not only the
		/// selected ones; foreach casts each item to String, so a non-string item throws
		/// InvalidCastException.
		/// </summary>
		public void LoadSelectedAdm(System.Windows.Forms.ListBox lstAdm2)
		{
			ArrayList selectedAdm = new ArrayList();
			ArrayList selectedAdmIdx = new ArrayList();
			foreach (String admStr in lstAdm2.Items)
			{
				selectedAdm.Add(admStr);
				selectedAdmIdx.Add(agb.GetAdmIdx(admStr));
			}
			AdmInclude = selectedAdm;
			AdmIdxsInclude = selectedAdmIdx;
		}

		/// <summary>
		/// Fills CtryInclude and CtryIdxsInclude the same way, with indexes from agb.GetGeoIdx
		/// instead of GetAdmIdx.
		/// </summary>
		public void LoadSelectedCtry(System.Windows.Forms.ListBox lstCtry2)
		{
			ArrayList selectedAdm = new ArrayList();
			ArrayList selectedAdmIdx = new ArrayList();
			foreach (String admStr in lstCtry2.Items)
			{
				selectedAdm.Add(admStr);
				selectedAdmIdx.Add(agb.GetGeoIdx(admStr));
			}
			CtryInclude = selectedAdm;
			CtryIdxsInclude = selectedAdmIdx;
		}

		/// <summary>
		/// A range takes precedence over Freq, and a single frequency becomes a zero-width range
		/// such as 500 to 500; throws InvalidOperationException when HasFreq is false.
		/// </summary>
		public FreqRange freqRange
		{
			get
			{

				FreqRange fr = null;
				if (this.HasFreq)
				{
					if (this.IsFreqRange)
					{
						fr = new FreqRange(this.MinFreq, this.MaxFreq);
					}
					else
					{
						fr = new FreqRange(this.Freq, this.Freq);
					}
				}
				else
				{ 
					throw new InvalidOperationException("Selection Params do not have frequency information");
				}
				return fr;
			}
		}

		/// <summary>
		/// Needs both a primary frequency and a positive second range; if either is missing it
		/// throws ArgumentException.
		/// </summary>
		public FreqRange freqRange2
		{
			get
			{

				FreqRange fr = null;
				if (this.HasFreq)
				{
					if (this.IsFreqRange2)
					{
						fr = new FreqRange(this.MinFreq2, this.MaxFreq2);
					}
				}
				if (fr == null)
				{
					throw new ArgumentException("incorrect usage");
				}
				return fr;
			}
		}

		/// <summary>
		/// A code with a table entry gets its listed geos, which need not include the code itself:
		/// PSE yields XGZ and XWB. Any other code yields a new one-element list holding just that
		/// code.
		/// </summary>
		public static List<String> GetGeosForAdm(String adm)
		{
			if (geos.ContainsKey(adm))
			{
				return geos[adm];
			}
			else
			{
				return new List<String>(new String[] { adm });
			}
		}

	}
}
