/*
 * Static helpers used across the application. The helpers map pending-category label texts to
 * FmTvPendingType and to per-plan label lists, build statistics DataTables, and prune duplicate
 * terrakey rows from DataTables. They also send mail and call web endpoints through GetServerFor
 * redirection, project a point along a great circle, convert degrees, minutes and seconds, and
 * move or delete files with one-second retries. GetPendingTypes picks a cached label list by
 * fragment, and createAndFillStatsTable turns each label back into a pending type with
 * GetPendingType to find its statistics record. The shared state is the lazily built static label
 * lists and the ServerSettings dictionary, which is consulted before the application settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using brivodex.br.ge06.sql;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using brivodex.br.ge06.utils;
using System.Net;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.Mail;
using RunTimeSettings;

namespace brivodex.br.ge06
{
    /// <summary>
    /// Every member is static except checkForInternetConnection, so the cached label lists and
    /// ServerSettings are shared by all callers in the process.
    /// </summary>
    public class util
    {
        /// <summary>
        /// These texts are both displayed labels and the switch keys of GetPendingType. Editing one
        /// changes which FmTvPendingType it maps to and so which statistics record
        /// createAndFillStatsTable finds for it.
        /// </summary>
        public const String INITPUB_NOREVIEW = "Initial Publication; not in Review";
        public const String INITPUB_REVIEW = "Initial Publication; Review";
        public const String FINALPUB_NOREVIEW = "Final Publication; not in Review";
        public const String FINALPUB_REVIEW = "Final Publication; Review";

        public const String COORD_LESS40_PUBREQ = "Coordination < 40 days if is_pub_req = TRUE";

        /// <summary>
        /// The day and year bounds inside these texts are never evaluated here; the strings are
        /// only compared for exact equality.
        /// </summary>
        public const String COORD_LESS75 = "Coordination < 75 days";
        public const String COORD_LESS2YEARS75_MORE75 = "75 days < Coordination < 2 years and 75 days";
        public const String COORD_MORE2YEARS75 = "Coordination > 2 years + 75 days";

        public const String COORD_LESS2YEARS75 = "Coordination < 2 years + 75 days";
        public const String COORD_MORE2YEARS75_EARLYWARNING = "Coordination > 2 years + 75 days (30 days early warning!)";

        public const String COORD_LESS100 = "Coordination < 100 days";
        public const String COORD_MORE100 = "Coordination >= 100 days";

        public const String COORD_LESS1YEAR_MORE100 = "100 days <= Coordination < 1 year";
        public const String COORD_MORE1YEAR = "Coordination >= 1 year";

        public const String COORD_LESS12WEEKS = "Coordination < 12 weeks";
        public const String COORD_MORE12WEEKS = "Coordination >= 12 weeks";

        /// <summary>
        /// getDegree substitutes these when a minute or second value is DBNull or null, so a
        /// missing part adds 0 to the result.
        /// </summary>
        static int DEFAULT_MIN = 0;
        static int DEFAULT_SEC = 0;

        /// <summary>
        /// Each list stays null until its Get...PendingTypes method first runs. After that the same
        /// instance is returned on every call, so anything a caller adds to a returned list is seen
        /// by all later callers.
        /// </summary>
        public static System.Collections.Generic.List<String> GE06APendingTypes;
        public static System.Collections.Generic.List<String> GE06DPendingTypes;
        public static System.Collections.Generic.List<String> GE84PendingTypes;
        public static System.Collections.Generic.List<String> MIFRPendingTypes;
        public static System.Collections.Generic.List<String> GE89PendingTypes;
        public static System.Collections.Generic.List<String> ST61PendingTypes;

        /// <summary>
        /// Columns added by name only are string columns, so the ints and DateTimes the fill
        /// methods assign are stored converted to text.
        /// </summary>
        public static System.Data.DataTable createStatsTable()
        {
            DataTable statsTable = new DataTable();
            statsTable.Columns.Add("lnk_txt");
            statsTable.Columns.Add("numbNotices");
            statsTable.Columns.Add("assgn_id_oldest");
            statsTable.Columns.Add("d_rcv_oldest");
            statsTable.Columns.Add("assgn_id_earlier_pub");
            statsTable.Columns.Add("d_pub_earliest");
            return statsTable;
        }


        public static FmTvPendingType GetPendingType(String lnkBtnTxt)
        {
            // Starts as Invalid, so a text that equals none of the constants gives Invalid. This
            // includes a text that differs only in case or spacing, and a null text.
            FmTvPendingType pt = FmTvPendingType.Invalid;
            switch (lnkBtnTxt)
            {
                case util.COORD_LESS75:
                    pt = FmTvPendingType.COORD_LESS75;
                    break;
                case util.COORD_LESS100:
                    pt = FmTvPendingType.COORD_LESS100;
                    break;
                case util.COORD_LESS12WEEKS:
                    pt = FmTvPendingType.COORD_LESS12Weeks;
                    break;
                case util.COORD_LESS1YEAR_MORE100:
                    pt = FmTvPendingType.COORD_LESS1Year_MORE100;
                    break;
                case util.COORD_LESS2YEARS75_MORE75:
                    pt = FmTvPendingType.COORD_LESS2Years75_MORE75;
                    break;
                case util.COORD_LESS40_PUBREQ:
                    pt = FmTvPendingType.COORD_LESS40_PUBREQ;
                    break;
                case util.COORD_MORE100:
                    pt = FmTvPendingType.COORD_MORE100;
                    break;
                case util.COORD_MORE12WEEKS:
                    pt = FmTvPendingType.COORD_MORE12Weeks;
                    break;
                case util.COORD_MORE1YEAR:
                    pt = FmTvPendingType.COORD_MORE1Year;
                    break;
                case util.COORD_MORE2YEARS75:
                    pt = FmTvPendingType.COORD_MORE2Years75;
                    break;
                case util.COORD_LESS2YEARS75:
                    pt = FmTvPendingType.CoordLessThan2Years75;
                    break;
                case util.COORD_MORE2YEARS75_EARLYWARNING:
                    pt = FmTvPendingType.CoordMoreThan2Years75EarlyWarning;
                    break;
                case util.INITPUB_NOREVIEW:
                    pt = FmTvPendingType.INITPUB_NOREVIEW;
                    break;
                case util.INITPUB_REVIEW:
                    pt = FmTvPendingType.INITPUB_REVIEW;
                    break;
                case util.FINALPUB_NOREVIEW:
                    pt = FmTvPendingType.FINALPUB_NOREVIEW;
                    break;
                case util.FINALPUB_REVIEW:
                    pt = FmTvPendingType.FINALPUB_REVIEW;
                    break;
            }
            return pt;
        }
        //note: This method should only be used when DataTable information comes from Adm-specific datasets
        public static System.Data.DataTable createAndFillStatsTable(System.Data.DataSet ds, System.Collections.Generic.List<String> heads)
        {
            DataTable statsTable = createStatsTable();
            int numbResults;
            // The DataSet must hold five tables per head, in this order: notice count, oldest
            // receive date, oldest assignment id, earliest publication-request date, and
            // earliest-publication assignment id. Head i reads tables 5i to 5i+4; for example, the
            // third head (i = 2) reads tables 10 to 14.
            for (int i = 0; i < heads.Count; i++)
            {
                int tblIdx = i * 5; //5 tables per head
                //Add to datatable
                DataRow dr = statsTable.NewRow();
                // Only the first row of the count table is read, and Rows[0] throws if that table
                // is empty.
                object val = ds.Tables[tblIdx].Rows[0]["noNotices"];
                dr["lnk_txt"] = heads[i];
                numbResults = 0;
                // A DBNull count is shown as 0, and the date and id columns of that row stay
                // empty.
                if (val != System.DBNull.Value)
                {
                    // Unboxing with (int) needs the stored value to be exactly an Int32; any other
                    // numeric type throws InvalidCastException.
                    numbResults = (int)val;
                    dr["numbNotices"] = numbResults;
                }
                else
                {
                    dr["numbNotices"] = 0;
                }
                if (numbResults != 0)
                {
                    val = ds.Tables[tblIdx + 1].Rows[0]["DRCV"];
                    if (val != null)
                    {
                        // The date is formatted with ToShortDateString, so its text follows the
                        // current culture.
                        dr["d_rcv_oldest"] = ((System.DateTime)val).ToShortDateString();
                    }
                    val = ds.Tables[tblIdx + 2].Rows[0]["assgn_id"];
                    if (val != null)
                    {
                        dr["assgn_id_oldest"] = (string)val;
                    }
                    val = ds.Tables[tblIdx + 3].Rows[0]["DPUBREQ"];
                    if (val != null && val != System.DBNull.Value) //it may happen that no pub_req date exists (because query just looks at PUBLIC GE75 allotments) (==pub_req not accepted)
                    {
                        dr["d_pub_earliest"] = ((System.DateTime)val).ToShortDateString();
                    }
                    if (ds.Tables[tblIdx + 4].Rows.Count > 0)
                    {//it may happen that no GE75 public allotments exist at all
                        val = ds.Tables[tblIdx + 4].Rows[0]["assgn_id"];
                        if (val != null && val != System.DBNull.Value)
                        {
                            dr["assgn_id_earlier_pub"] = (string)val;
                        }
                    }
                }
                statsTable.Rows.Add(dr);
            }
            return statsTable;
        }

        //note: This method should only be used when DataTable information comes form Adm-specific datasets
        public static System.Data.DataTable createAndFillStatsTable(List<ROCMonthlyStatsData> rocMonthlyStatsData, System.Collections.Generic.List<String> heads)
        {
            // Reads the statistics from typed records instead of a DataSet. Each record is matched
            // to a head through its stats_type number.
            DataTable statsTable = createStatsTable();
            int numbResults;
            for (int i = 0; i < heads.Count; i++)
            {
                //Add to datatable
                DataRow dr = statsTable.NewRow();
                dr["lnk_txt"] = heads[i];
                FmTvPendingType pt = GetPendingType(heads[i]);
                // Each head's text is turned back into its pending type. Exactly one record with
                // that stats_type must exist; zero or several records throw ApplicationException.
                List<ROCMonthlyStatsData> foundStats = rocMonthlyStatsData.FindAll(delegate(ROCMonthlyStatsData p) { return p.stats_type == (int)pt; });
                if (foundStats.Count != 1) throw new ApplicationException();
                numbResults = foundStats[0].no_notices;
                dr["numbNotices"] = numbResults;
                // A zero count leaves the date and id columns empty, as in the DataSet overload.
                if (numbResults != 0)
                {
                    // DateTime.MinValue marks a missing date, so that cell stays empty instead of
                    // showing the minimum date.
                    if (foundStats[0].d_rcv_oldest != DateTime.MinValue) dr["d_rcv_oldest"] = foundStats[0].d_rcv_oldest;
                    dr["assgn_id_oldest"] = foundStats[0].assgn_id_oldest;
                    if (foundStats[0].d_pub_request_earliest != DateTime.MinValue) dr["d_pub_earliest"] = foundStats[0].d_pub_request_earliest;
                    dr["assgn_id_earlier_pub"] = foundStats[0].assgn_id_earliest;
                }
                statsTable.Rows.Add(dr);
            }
            return statsTable;
        }

       
       /// <summary>
       /// Returns the cached list shared for that fragment. Any other fragment text, including null
       /// or different casing, returns null, so the result must be checked before use.
       /// </summary>
       public static System.Collections.Generic.List<String> GetPendingTypes(String statsFrag)
        {
             switch (statsFrag)
            {
                case "GE06A":
                    return util.GetGE06APendingTypes();
                case "GE06D":
                    return util.GetGE06DPendingTypes();
                case "GE84":
                    return util.GetGE84PendingTypes();
                case "GE89" :
                    return util.GetGE89PendingTypes();
                case "ST61":
                    return util.GetST61PendingTypes();
                case "MIFR_FMTV":
                    return util.GetMIFRPendingTypes();
            }
            return null;
        }
        
        /// <summary>
        /// Everything under myFolder is removed, then the folder itself. Files lying directly in
        /// myFolder go with the final recursive delete. A missing folder is a no-op.
        /// </summary>
        public static void DeleteFolderAndFilesRecursive(String myFolder)
        {
            if (System.IO.Directory.Exists(myFolder))
            {
                string[] allFolders = System.IO.Directory.GetDirectories(myFolder);
                foreach (string folder in allFolders)
                {
                    foreach (string file in System.IO.Directory.GetFiles(folder))
                    {
                        System.IO.File.Delete(file);
                    }
                    System.IO.Directory.Delete(folder, true);
                }
                System.IO.Directory.Delete(myFolder, true);
            }

        }

        /// <summary>
        /// Only files lying directly in myFolder are deleted; subfolders and their contents are
        /// kept. A missing folder is a no-op.
        /// </summary>
        public static void DeleteFilesRecursive(String myFolder)
        {
            if (System.IO.Directory.Exists(myFolder))
            {
                foreach (string file in System.IO.Directory.GetFiles(myFolder))
                {
                    System.IO.File.Delete(file);
                }
            }
        }

        /// <summary>
        /// The order of the Add calls is the row order of any statistics table built from this
        /// list.
        /// </summary>
        public static System.Collections.Generic.List<String> GetST61PendingTypes()
        {
            if (util.ST61PendingTypes == null)
            {
                util.ST61PendingTypes = new System.Collections.Generic.List<String>();
                util.ST61PendingTypes.Add(util.INITPUB_NOREVIEW);
                util.ST61PendingTypes.Add(util.INITPUB_REVIEW);
                util.ST61PendingTypes.Add(util.COORD_LESS12WEEKS);
                util.ST61PendingTypes.Add(util.COORD_MORE12WEEKS);
                util.ST61PendingTypes.Add(util.FINALPUB_NOREVIEW);
                util.ST61PendingTypes.Add(util.FINALPUB_REVIEW);
                
            }
            return util.ST61PendingTypes;
        }

        /// <summary>
        /// Uses the 100-day and 1-year coordination bands between the initial- and
        /// final-publication stages.
        /// </summary>
        public static System.Collections.Generic.List<String> GetGE89PendingTypes()
        {
            if (util.GE89PendingTypes == null)
            {
                util.GE89PendingTypes = new System.Collections.Generic.List<String>();
                util.GE89PendingTypes.Add(util.INITPUB_NOREVIEW);
                util.GE89PendingTypes.Add(util.INITPUB_REVIEW);
                util.GE89PendingTypes.Add(util.COORD_LESS100);
                util.GE89PendingTypes.Add(util.COORD_LESS1YEAR_MORE100);
                util.GE89PendingTypes.Add(util.COORD_MORE1YEAR);
                util.GE89PendingTypes.Add(util.FINALPUB_NOREVIEW);
                util.GE89PendingTypes.Add(util.FINALPUB_REVIEW);
            }
            return util.GE89PendingTypes;
        }

        /// <summary>
        /// Has only the four publication stages and no coordination bands.
        /// </summary>
        public static System.Collections.Generic.List<String> GetMIFRPendingTypes()
        {
            if (util.MIFRPendingTypes == null)
            {
                util.MIFRPendingTypes = new System.Collections.Generic.List<String>();
                util.MIFRPendingTypes.Add(util.INITPUB_NOREVIEW);
                util.MIFRPendingTypes.Add(util.INITPUB_REVIEW);
                util.MIFRPendingTypes.Add(util.FINALPUB_NOREVIEW);
                util.MIFRPendingTypes.Add(util.FINALPUB_REVIEW);
            }
            return util.MIFRPendingTypes;
        }

        public static System.Collections.Generic.List<String> GetGE84PendingTypes()
        {
            if (util.GE84PendingTypes == null)
            {
                util.GE84PendingTypes = new System.Collections.Generic.List<String>();
                util.GE84PendingTypes.Add(util.INITPUB_NOREVIEW);
                util.GE84PendingTypes.Add(util.INITPUB_REVIEW);
                util.GE84PendingTypes.Add(util.COORD_LESS100);
                util.GE84PendingTypes.Add(util.COORD_MORE100);
                util.GE84PendingTypes.Add(util.FINALPUB_NOREVIEW);
                util.GE84PendingTypes.Add(util.FINALPUB_REVIEW);
            }
            return util.GE84PendingTypes;
        }

        /// <summary>
        /// Has two initial-publication stages, then four coordination bands from the 40-day
        /// publication-request band upward, then the two final-publication stages.
        /// </summary>
        public static System.Collections.Generic.List<String> GetGE06APendingTypes()
        {
            if (util.GE06APendingTypes == null)
            {
                util.GE06APendingTypes = new System.Collections.Generic.List<String>();
                util.GE06APendingTypes.Add(util.INITPUB_NOREVIEW);
                util.GE06APendingTypes.Add(util.INITPUB_REVIEW);
                util.GE06APendingTypes.Add(util.COORD_LESS40_PUBREQ);
                util.GE06APendingTypes.Add(util.COORD_LESS75);
                util.GE06APendingTypes.Add(util.COORD_LESS2YEARS75_MORE75);
                util.GE06APendingTypes.Add(util.COORD_MORE2YEARS75);
                util.GE06APendingTypes.Add(util.FINALPUB_NOREVIEW);
                util.GE06APendingTypes.Add(util.FINALPUB_REVIEW);
            }
            return util.GE06APendingTypes;
        }


        /// <summary>
        /// Has only coordination bands and no publication stages. It is the only list with the
        /// early-warning band and the plain "&lt; 2 years + 75 days" band.
        /// </summary>
        public static System.Collections.Generic.List<String> GetGE06DPendingTypes()
        {
            if (util.GE06DPendingTypes == null)
            {
                util.GE06DPendingTypes = new System.Collections.Generic.List<String>();
                util.GE06DPendingTypes.Add(util.COORD_LESS40_PUBREQ);
                util.GE06DPendingTypes.Add(util.COORD_LESS75);
                util.GE06DPendingTypes.Add(util.COORD_LESS2YEARS75_MORE75);
                util.GE06DPendingTypes.Add(util.COORD_LESS2YEARS75);
                util.GE06DPendingTypes.Add(util.COORD_MORE2YEARS75_EARLYWARNING);
                util.GE06DPendingTypes.Add(util.COORD_MORE2YEARS75);
            }
            return util.GE06DPendingTypes;
        }

        /// <summary>
        /// Comparisons are exact and case-sensitive; unmatched text, including null, gives
        /// UNDEFINED. "GE06" and "GE06L" map to their own values, not to GE06A or GE06D.
        /// </summary>
        public static BroadcastingPlan GetBroadcatingPlanFromStringPlan(String plan)
        {
            BroadcastingPlan ePlan = BroadcastingPlan.UNDEFINED;
            if (plan == "GE06D") ePlan = BroadcastingPlan.GE06D;
            else if (plan == "GE06A") ePlan = BroadcastingPlan.GE06A;
            else if (plan == "GE84") ePlan = BroadcastingPlan.GE84;
            else if (plan == "GE89") ePlan = BroadcastingPlan.GE89;
            else if (plan == "ST61") ePlan = BroadcastingPlan.ST61;
            else if (plan == "GE75") ePlan = BroadcastingPlan.GE75;
            else if (plan == "RJ81") ePlan = BroadcastingPlan.RJ81;
            else if (plan == "NTFD_RR") ePlan = BroadcastingPlan.NTFD_RR;
            else if (plan == "GE06") ePlan = BroadcastingPlan.GE06;
            else if (plan == "GE06L") ePlan = BroadcastingPlan.GE06L;
            return ePlan;
        }


        /// <summary>
        /// Groups row descriptions by terrakey. After all rows of a DataTable are recorded, the
        /// matching DeleteRows method can then find terrakeys that occur more than once.
        /// </summary>
        public static void AddItemToDictionaryForFlaggingRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<RowIndexPubNumberAndPubPart>> myDict, int index, int pub_no, String pub_part, int tk)
        {
            RowIndexPubNumberAndPubPart result = new RowIndexPubNumberAndPubPart();
            result.index = index;
            result.pub_no = pub_no;
            result.pub_part = pub_part;
            result.terrakey = tk;
            System.Collections.Generic.List<RowIndexPubNumberAndPubPart> foundItems = null;
            // The indexer assignment stores back the same list object that is already in the
            // dictionary, so the Add on the line above is what records the row.
            if (myDict.ContainsKey(tk))
            {
                foundItems = myDict[tk];
                foundItems.Add(result);
                myDict[tk] = foundItems;
            }
            else
            {
                foundItems = new System.Collections.Generic.List<RowIndexPubNumberAndPubPart>();
                foundItems.Add(result);
                myDict.Add(tk, foundItems);
            }
        }

        /// <summary>
        /// Only terrakeys with two or more recorded rows are touched; a single row stays whatever
        /// its pub_part. For example, terrakey 7 with (index 3, pub 12, "A") and (index 8, pub 15,
        /// "B"): with wanted "B", index 3 is removed; with wanted "A", both rows are removed.
        /// </summary>
        public static void DeleteRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<RowIndexPubNumberAndPubPart>> myDict, System.Data.DataTable dt1, String wanted_pub_part)
        {
            System.Collections.Generic.List<RowIndexPubNumberAndPubPart> deleteItems = new System.Collections.Generic.List<RowIndexPubNumberAndPubPart>();
            String pub_partFound;
            foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<RowIndexPubNumberAndPubPart>> item in myDict)
            {
                if (item.Value.Count > 1)
                {
                    // Because max starts at 0, a group whose pub_no values are all 0 or below
                    // leaves pub_partFound as "". Such a group matches only when wanted_pub_part
                    // is "".
                    int max = 0;
                    pub_partFound = "";
                    foreach (RowIndexPubNumberAndPubPart dupl in item.Value)
                    {
                        // The comparison is strict, so on a tie for the highest pub_no the
                        // pub_part of the first row met is the one compared.
                        if (dupl.pub_no > max)
                        {
                            max = dupl.pub_no;
                            pub_partFound = dupl.pub_part;
                        }
                    }
                    
                    if (wanted_pub_part == pub_partFound)
                    {
                        //wanted_pub_part item is in the pack
                        //remove all elements with pub_no != max
                        System.Collections.Generic.List<RowIndexPubNumberAndPubPart> lst = item.Value.FindAll(delegate(RowIndexPubNumberAndPubPart p) { return p.pub_no < max; });
                        deleteItems.AddRange(lst);
                    }
                    else
                    {
                       
                        deleteItems.AddRange(item.Value);
                    }
                }
            }
            int totItems = deleteItems.Count;
            if (totItems > 0)
            {
                // Indices are sorted ascending and then walked from the end, so each RemoveAt
                // takes a higher index first and the lower indices still point at their rows.
                // Indices 2, 5 and 9 are removed in the order 9, 5, 2.
                deleteItems.Sort(delegate(RowIndexPubNumberAndPubPart l1, RowIndexPubNumberAndPubPart l2) { return l1.index.CompareTo(l2.index); });
                for (int i = 0; i < totItems; i++)
                {
                    RowIndexPubNumberAndPubPart item = deleteItems[totItems - 1 - i];
                    // The index was recorded against dt1 before any deletion. If the row there no
                    // longer holds the same terrakey, the table has changed since the dictionary
                    // was filled and ApplicationException is thrown.
                    int tk = (int)dt1.Rows[item.index]["terrakey"];
                    if (tk == item.terrakey)
                    {
                        dt1.Rows.RemoveAt(item.index);
                    }
                    else
                    {
                        throw new ApplicationException("Problem with duplicates");
                    }
                }
            }
        }

        public static void AddItemToDictionaryForFlaggingRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<RowIndexAndPubNumber>> myDict, int index, int pub_no, int tk)
        {
            RowIndexAndPubNumber result = new RowIndexAndPubNumber();
            result.index = index;
            result.pub_no = pub_no;
            result.terrakey = tk;
            System.Collections.Generic.List<RowIndexAndPubNumber> foundItems = null;
            if (myDict.ContainsKey(tk))
            {
                foundItems = myDict[tk];
                foundItems.Add(result);
                myDict[tk] = foundItems;
            }
            else
            {
                foundItems = new System.Collections.Generic.List<RowIndexAndPubNumber>();
                foundItems.Add(result);
                myDict.Add(tk, foundItems);
            }
        }

        /// <summary>
        /// Per duplicated terrakey, every row with the highest pub_no is kept and rows with a lower
        /// pub_no are removed. For example, rows with pub 3, 5 and 5 lose only the pub 3 row.
        /// </summary>
        public static void DeleteRowsWhichNeedsToBeDeletedFromDataTableAffectedForPortal(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<RowIndexAndPubNumber>> myDict, System.Data.DataTable dt1)
        {
            System.Collections.Generic.List<RowIndexAndPubNumber> deleteItems = new System.Collections.Generic.List<RowIndexAndPubNumber>();
            
            foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<RowIndexAndPubNumber>> item in myDict)
            {
                if (item.Value.Count > 1)
                {
                    int max = 0;
                    foreach (RowIndexAndPubNumber dupl in item.Value)
                    {
                        if (dupl.pub_no > max)
                        {
                            max = dupl.pub_no;
                        }
                    }

                    System.Collections.Generic.List<RowIndexAndPubNumber> lst = item.Value.FindAll(delegate(RowIndexAndPubNumber p) { return p.pub_no < max; });
                    deleteItems.AddRange(lst);
                }
            }
            int totItems = deleteItems.Count;
            if (totItems > 0)
            {
                deleteItems.Sort(delegate(RowIndexAndPubNumber l1, RowIndexAndPubNumber l2) { return l1.index.CompareTo(l2.index); });
                for (int i = 0; i < totItems; i++)
                {
                    RowIndexAndPubNumber item = deleteItems[totItems - 1 - i];
                    int tk = (int)dt1.Rows[item.index]["terrakey"];
                    if (tk == item.terrakey)
                    {
                        dt1.Rows.RemoveAt(item.index);
                    }
                    else
                    {
                        throw new ApplicationException("Problem with duplicates");
                    }
                }
            }
        }

        public static DBHost.HostType GetHostTypeFromConfig()
        {
               // A missing Platform setting gives null, and the Trim below then throws
               // NullReferenceException.
               string Platform = System.Configuration.ConfigurationManager.AppSettings["Platform"];
                DBHost.HostType currentHost = DBHost.HostType.Invalid;
                // Surrounding whitespace is ignored. "0" maps to A06ROC, "1" to Preview and "2" to
                // Stage; any other value throws ApplicationException.
                if (Platform.Trim() == "0") currentHost = DBHost.HostType.A06ROC;
                else if (Platform.Trim() == "2") currentHost = DBHost.HostType.Stage;
                else if (Platform.Trim() == "1") currentHost = DBHost.HostType.Preview;
                else
                {
                    throw new ApplicationException();
                }
                return currentHost;
        }


        public static String prepareFilterInts(System.Collections.Generic.List<int> terrakeys)
        {

            // The output has a space after the opening parenthesis, for example [4, 9] gives "(
            // 4,9)". An empty list gives "( )" with no values.
            String resultInt = "( ";
            for (int i = 0; i < terrakeys.Count; i++)
            {
                resultInt = resultInt + terrakeys[i];
                if (i != terrakeys.Count - 1) resultInt += ",";
            }
            resultInt = resultInt + ")";
            return resultInt;
        }
        public static String prepareFilterStrings(System.Collections.Generic.List<String> adms)
        {

            String resultInt = "( ";
            for (int i = 0; i < adms.Count; i++)
            {
                resultInt += "'";
                // Each value is wrapped in single quotes, with embedded quotes doubled and null
                // written as an empty quoted string. For example, ["F", "D'x"] gives "(
                // 'F','D''x')".
                resultInt += (adms[i] ?? "").Replace("'", "''");
                resultInt += "'";
                if (i != adms.Count - 1) resultInt += ",";
            }
            resultInt = resultInt + ")";
            return resultInt;
        }
        public static String RenameFile(String LogFileName)
        {
            FileInfo _fileInfo = new FileInfo(LogFileName);
            // FileInfo.Length throws FileNotFoundException for a missing file. An empty file is
            // left in place and null is returned.
            if (_fileInfo.Length > 0)//size if file is greater than zero
            {
                // The stamp uses local time to the second. For example, "run.txt" becomes
                // "run-yyyyMMdd_HHmmss.txt" with the current time filled in. A second rename in
                // the same second targets an existing name, and File.Move then throws IOException.
                String fileDT = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // Replace drops every ".txt" in the path, not only the final extension, before
                // ".txt" is appended again.
                String fn = LogFileName.Replace(".txt", "");
                string outFileName = fn + "-" + fileDT + ".txt";
                File.Move(LogFileName, outFileName);
                return outFileName;
            }
            else return null;//empty file
        }

        public static EquivalentNoticeType getEquivalentNoticeType(String notice_type, String stn_cls)
        {
            EquivalentNoticeType noticeType = EquivalentNoticeType.unsupportedNoticeType;
            // The order of the tests matters: "1A1" with station class FX becomes type 11, and any
            // other "1A1" falls through to type 12. A null notice_type throws
            // NullReferenceException, and an unmatched one throws with the type in the message.
            if (notice_type.EndsWith("11") || (notice_type == "1A1" && stn_cls == "FX"))
                noticeType = EquivalentNoticeType.eNoticeType_11;
            else if (notice_type.EndsWith("12") || (notice_type == "1A1"))
                noticeType = EquivalentNoticeType.eNoticeType_12;
            else if (notice_type.EndsWith("13") || (notice_type == "1B1"))
                noticeType = EquivalentNoticeType.eNoticeType_13;
            else if (notice_type.EndsWith("14") || (notice_type == "1C1"))
                noticeType = EquivalentNoticeType.eNoticeType_14;
            else throw new System.Exception("Unknown Notice Type: " + notice_type);//unsupported Notice Type
            return noticeType;
        }

        /// <summary>
        /// Where a server the code names (mail relay, web portal) is reached: the entry for the
        /// named host here, else the app setting "Server:" + the named host, as "host" or
        /// "host:port"; this machine (127.0.0.1) when neither is given, so no run reaches a host
        /// the code names unless a setting says so.
        /// </summary>
        public static readonly Dictionary<String, String> ServerSettings = new Dictionary<String, String>();

        public static String GetServerFor(String namedHost)
        {
            String server;
            if (!ServerSettings.TryGetValue(namedHost, out server))
                server = System.Configuration.ConfigurationManager.AppSettings["Server:" + namedHost];
            return String.IsNullOrEmpty(server) ? "127.0.0.1" : server.Trim();
        }

        /// <summary>
        /// An SMTP client for the server that stands for namedHost, on the setting's port if it
        /// gives one, else on port.
        /// </summary>
        private static SmtpClient NewSmtpClient(String namedHost, int port)
        {
            String server = GetServerFor(namedHost);
            // Only a colon after the first character splits off a port. For example, "relay:2525"
            // gives server "relay" on port 2525. Text after the colon that is not a number throws
            // FormatException.
            int colon = server.LastIndexOf(':');
            if (colon > 0)
            {
                port = int.Parse(server.Substring(colon + 1));
                server = server.Substring(0, colon);
            }
            return new SmtpClient(server, port);
        }

        /// <summary>
        /// The url with its host (and port, if the setting gives one) replaced by the server that
        /// stands for that host; path and query stay.
        /// </summary>
        public static String PointAtServer(String url)
        {
            // The lookup key is the bare host of the url, so the setting is "Server:" plus that
            // host name with no scheme or path.
            UriBuilder ub = new UriBuilder(url);
            String server = GetServerFor(ub.Host);
            int colon = server.LastIndexOf(':');
            if (colon > 0)
            {
                // The url's own port is kept unless the setting supplies one.
                ub.Port = int.Parse(server.Substring(colon + 1));
                server = server.Substring(0, colon);
            }
            ub.Host = server;
            // AbsoluteUri re-serializes the url, so its escaping can differ from the input text.
            return ub.Uri.AbsoluteUri;
        }

        /// <summary>
        /// The only recipient is the given address. isExternal chooses which of two named relays to
        /// use, and NewSmtpClient passes that name through GetServerFor, so settings decide the
        /// real server.
        /// </summary>
        public static void SendEmailPortal(String EmailSubject, String EmailBody, String TiesUserEmail, bool isExternal)
        {
            // Create the e-mail message
            String SMTPServer;
            MailMessage Email = new MailMessage();
            Email.From = new MailAddress("broadcast.desk@mail.example");
            // MailAddressCollection.Add throws FormatException on a malformed address, before any
            // connection is made.
            Email.To.Add(TiesUserEmail);
            Email.Subject = EmailSubject;
            Email.Body = EmailBody;
            if (isExternal) SMTPServer = "203.0.113.22";
            else SMTPServer = "203.0.113.45";
            // Create the SmtpClient object
            SmtpClient mySmtpClient = NewSmtpClient(SMTPServer, 25);
            mySmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            mySmtpClient.Credentials = CredentialCache.DefaultNetworkCredentials; // what UseDefaultCredentials = true sets (Mono throws on that setter)

            // Send the e-mail message
            mySmtpClient.Send(Email);
        }

        public static void SendEmailPortal(String EmailSubject, String EmailBody)
        {
            // Create the e-mail message

            MailMessage Email = new MailMessage();
            // Fixed sender with two fixed recipients; the send is synchronous, and an
            // SmtpException reaches the caller.
            Email.From = new MailAddress("processing.user@mail.example");
            Email.To.Add("staff.one@mail.example");
            Email.To.Add("broadcast.desk@mail.example");
            Email.Subject = EmailSubject;
            Email.Body = EmailBody;
            // Create the SmtpClient object
            SmtpClient mySmtpClient = NewSmtpClient("smtp.mail.example", 25);
            mySmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            mySmtpClient.Credentials = CredentialCache.DefaultNetworkCredentials; // what UseDefaultCredentials = true sets (Mono throws on that setter)

            // Send the e-mail message
            mySmtpClient.Send(Email);
        }

        public static void SendEmail(String EmailSubject, String EmailBody, System.Collections.Generic.List<String> fileNames, DBHost.HostType hostType)
        {
            // Create the e-mail message

            MailMessage Email = new MailMessage();
            Email.From = new MailAddress("processing.user@mail.example");
            Email.To.Add("staff.one@mail.example");
            // Recipients grow with the host type. A06ROC gets only the base address, Stage adds
            // one, and Preview adds three. A Preview mail whose subject contains "GE06D
            // Processing" adds two more.
            if (hostType == DBHost.HostType.Preview)
            {
                Email.To.Add("staff.two@mail.example");
                Email.To.Add("staff.three@mail.example");
            }
            if (hostType == DBHost.HostType.Preview || hostType == DBHost.HostType.Stage)
            {
                Email.To.Add("staff.four@mail.example");
            }
            if (hostType == DBHost.HostType.Preview && EmailSubject.Contains("GE06D Processing"))
            {
                Email.To.Add("staff.five@mail.example");
                Email.To.Add("staff.six@mail.example");
            }
            Email.Subject = EmailSubject;
            Email.Body = EmailBody;
            if (fileNames != null && fileNames.Count > 0)
            {
                foreach (String fileName in fileNames)
                {
                    // Each attachment opens its file here, so a missing path throws before
                    // anything is sent.
                    Email.Attachments.Add(new Attachment(fileName));
                }
            }
            // Create the SmtpClient object
            SmtpClient mySmtpClient = NewSmtpClient("203.0.113.45", 25);
            mySmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
            mySmtpClient.Credentials = CredentialCache.DefaultNetworkCredentials; // what UseDefaultCredentials = true sets (Mono throws on that setter)

            // Send the e-mail message
            mySmtpClient.Send(Email);
        }

        public static bool authenticateTIES(String user, String pass)
        {
            String _uri = "https://www.portal.example/cgi-bin/htsh/mm/scripts/tiesquery";
            // The values are URL-escaped before ASCII encoding, so every byte of the form is
            // already ASCII. A null user or password is sent as an empty value.
            byte[] form = Encoding.ASCII.GetBytes("username=" + Uri.EscapeDataString(user ?? "") + "&password=" + Uri.EscapeDataString(pass ?? ""));
            bool authenticated = false;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(PointAtServer(_uri));
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Accept = "text/xml"; 
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is set to the exact byte count written below; the request stream
                // is then closed by the using block before the response is requested.
                request.ContentLength = form.Length;
                using (Stream formStream = request.GetRequestStream())
                    formStream.Write(form, 0, form.Length);
                // An HTTP error status makes GetResponse throw WebException, which the catch below
                // turns into a message box and a false result.
                response = (HttpWebResponse)request.GetResponse();
                Stream xmlResponseStream = response.GetResponseStream();
                XmlTextReader reader = new XmlTextReader(xmlResponseStream);
                // With no resolver, external resources named in the response document are not
                // fetched while reading.
                reader.XmlResolver = null;
                String responseMsg = "";
                bool found = false;
                while (reader.Read())
                {
                    // Only the node read right after the first "response" start tag is tested. Its
                    // value has newlines and spaces removed, so "<response> OK </response>" passes
                    // and "<response>FAIL</response>" does not. A failing value stops the loop.
                    if (found)
                    {
                        responseMsg = reader.Value;
                        responseMsg = responseMsg.Replace("\n", "");
                        responseMsg = responseMsg.Replace(" ", "");
                        responseMsg = responseMsg.Trim();
                        if (!responseMsg.StartsWith("OK")) break;

                        authenticated = true;
                        break;
                    }

                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        String xmlElementName = reader.Name;

                        if (xmlElementName == "response")
                        {
                            found = true;
                        }
                    }
                }
                reader.Close();
            }
            catch (WebException e)
            {
                String errorText = e.ToString();
                MessageBox.Show(errorText, "TIES authentication",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return authenticated;
        }

        static private bool checkForNewVersion(string currentVersion, string latestVersion)
        {
            bool isNewVersion = false;
            try
            {
                // An unparsable version string throws here, and the empty catch below turns that
                // into false.
                Version v1 = new Version(currentVersion);
                Version v2 = new Version(latestVersion);

                // Versions compare component by component, so "1.2.0" is older than "1.10.0"
                // because 2 < 10.
                if (v1.CompareTo(v2) < 0)
                {
                    DialogResult dr = MessageBox.Show(LanguageSetting.resources.GetString("A new version is available. Do you want to download it now?"), LanguageSetting.resources.GetString("Information"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dr == DialogResult.Yes)
                    {
                        string downloadLink = "http://www.portal.example/PRILATRO-R/conferences/rrc/rrc-04/intersession/progs/RRC_output_display/index.html";
                        System.Diagnostics.Process.Start(PointAtServer(downloadLink));
                        // True only when the user chose Yes and the download page was opened.
                        isNewVersion = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return isNewVersion;
        }

        static public DataTable GetEffectiveAntHeight(int long_deg, string long_ew, int long_min, int long_sec, int lat_deg, string lat_ns, int lat_min, int lat_sec, int hgt_agl)
        {
            // Builds signed compact DMS text with unpadded degrees. Longitude 5°W 7' 3" gives
            // "-50703", and latitude 45°N 30' 0" gives "453000". Only exact "W" and "S" add the
            // minus sign.
            string long_dms = (long_ew.Equals("W")) ? "-" : ""; 
            long_dms += long_deg + long_min.ToString("D2") + long_sec.ToString("D2");
            string lat_dms = (lat_ns.Equals("S")) ? "-" : "";
            lat_dms += lat_deg + lat_min.ToString("D2") + lat_sec.ToString("D2");

            WebResponse objResponse = null;
            WebRequest objRequest = null;
            StreamReader sr = null;
            string html = null;
            try
            {                
                objRequest = WebRequest.Create(PointAtServer("http://www.portal.example/cgi-bin/htsh/SRTM3/eff.hgt.srtm3?LON=" + long_dms + "&LAT=" + lat_dms + "&HGT=" + hgt_agl + "&ADM=&SIT=&EAH=EFFHGT&ok=Submit"));
                objResponse = objRequest.GetResponse();
                // The answer is decoded with code page 1252 before parsing.
                Encoding myEncoding = System.Text.Encoding.GetEncoding(1252); 
                sr = new StreamReader(objResponse.GetResponseStream(), myEncoding); 
                html = sr.ReadToEnd();
                return ParseEffectiveAntHeight(html);
            }
            catch (WebException webExcp)
            {
                String _noop = webExcp.ToString();
                // A WebException gives null. A page without a table also gives null through
                // ParseEffectiveAntHeight.
                return null;
            }
            finally
            {
                if (objResponse != null) objResponse.Close();
                if (sr != null) sr.Close();
            }
        }

        /// <summary>
        /// The answer page's table: its header cells are the columns, each further row a row.
        /// </summary>
        private static DataTable ParseEffectiveAntHeight(string html)
        {
            // Only the first table is taken, and the lazy match ends at the first closing tag, so
            // a nested table cuts it short.
            Match table = Regex.Match(html, "<table.*?</table>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!table.Success) return null;
            DataTable dt = new DataTable("EffectiveAntHeight");
            foreach (Match tr in Regex.Matches(table.Value, "<tr[\\s>].*?</tr>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                List<string> cells = new List<string>();
                // Tags inside a cell are stripped and entities decoded, then the text is trimmed.
                foreach (Match td in Regex.Matches(tr.Value, "<t[hd](\\s[^>]*)?>(.*?)</t[hd]>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                    cells.Add(WebUtility.HtmlDecode(Regex.Replace(td.Groups[2].Value, "<[^>]*>", "")).Trim());
                // The first row with cells names the columns. A first row without cells adds no
                // columns, so the next row becomes the header. For example, a header row of A and
                // B followed by a row of 1 and 2 gives columns A and B with one row (1, 2). A row
                // with more cells than columns throws ArgumentException, and repeated header text
                // throws DuplicateNameException.
                if (dt.Columns.Count == 0)
                    foreach (string c in cells) dt.Columns.Add(c);
                else
                    dt.Rows.Add(cells.ToArray());
            }
            return dt;
        }

        /// <summary>
        /// True only when the page request returns a response. Any WebException, including an HTTP
        /// error status, gives false.
        /// </summary>
        public bool checkForInternetConnection()
        {
            bool connectionIsUp = false;
            WebResponse objResponse = null;
            WebRequest objRequest = null;
            try
            {
                objRequest = WebRequest.Create(PointAtServer("http://www.portal.example/PRILATRO-R/conferences/rrc/rrc-04/intersession/progs/RRC_output_display/index.html"));
                objResponse = objRequest.GetResponse();
                connectionIsUp = true;
            }
            catch (WebException webExcp)
            {
                String _noop = webExcp.ToString();
            }
            finally
            {
                if (objResponse != null) objResponse.Close();
            }
            return connectionIsUp;
        }
            
        public static String formatAdmRefID(String tempAdmRefId)
        {
            // Right-pads with spaces to 20 characters: "ABC" gains 17 spaces. A longer id gives a
            // negative count, so the loop never runs and the id is returned unchanged. A null id
            // throws.
            int tofill = 20 - tempAdmRefId.Length;
            String char2Fill = " ";
            String filling = "";
            for (int i = 0; i < tofill; ++i)
            {
                filling += char2Fill;
            }
            return tempAdmRefId + filling;
        }

        /// <summary>
        /// Find the location of point P2, given distance and azimuth from P1.
        /// </summary>
        /// <param name="P1">Define position of point P1 in geographic coordinates
        /// (radians).</param>
        /// <param name="dist">Arc distance from P1 to P2 (km).</param>
        /// <param name="azi">Azimuth for distance dist at point P1 (deg).</param>
        /// <returns> Geographic coordinates for P2 (radians)</returns>
        public static geoPoint GEOPDAP(geoPoint P1, double dist, double azi)
        {
            geoPoint P2 = new geoPoint();
            // The geoPoint wrapper passes longitude and latitude in radians and receives P2
            // through out fields.
            GEOPDAP(P1.longitude, P1.latitude, dist, azi, out P2.longitude, out P2.latitude);
            return P2;
        }

        public static void GEOPDAP(double P1LON, double P1LAT, double dist, double azi, out double P2LON, out double P2LAT)
        {
            double azr, rngr, rlat1, rlon1, arglon, sint, cost, sini, cosi, sino, coso;
            int ind;
            double pi, pi2, p2pi, dtr, eps1, eps2, erad, azi1, rlat, rlon, arg1, arg2, rng, arglat1, ct;

            pi = Math.PI;
            pi2 = pi / 2;
            p2pi = 2 * pi;
            dtr = (Math.PI / 180.0);
            eps1 = 1E-10;
            // eps2 is 0.2 arc-second in radians, the tolerance for treating a start point as a
            // pole and an azimuth as due north or south.
            eps2 = 0.2 * (dtr / 3600.0);
            // A spherical earth of radius 6373 km is used, so 1° of arc is about 111.23 km.
            erad = 6373.0;
            double sydif = Math.Abs(P1LAT) - pi2; // |P1LAT| - PI/2

            //
            //        Take special cases of polar regions and directions of
            //        0, 180 and 360 degrees.
            //
            azi1 = azi;
            rng = dist;
            // The general spherical solution is used unless the start is at a pole or the azimuth
            // is within tolerance of 0, 180 or 360 degrees. Those cases travel along the meridian
            // in the else branch.
            if (!(Math.Abs(sydif) <= eps2 || Math.Abs(azi1) <= eps2 || Math.Abs(azi1 - 360) <= eps2
                || Math.Abs(azi1 - 180) <= eps2))
            {
                rlon1 = P1LON;
                // The start longitude is moved into 0 to 2π so the additions below wrap
                // predictably.
                if (rlon1 < 0)
                    rlon1 = p2pi + rlon1;
                // The latitude is turned into a colatitude measured from the north pole.
                rlat1 = pi2 - P1LAT;
                sint = Math.Sin(rlat1);
                cost = Math.Cos(rlat1);
                rngr = rng / erad;
                // An azimuth over 180° is turned into a westward angle, and ind = 2 makes the
                // longitude step subtract. For example, 270° gives 2π − 3π/2 = π/2, a quarter turn
                // west.
                if (azi1 > 180)
                {
                    azr = p2pi - azi1 * dtr;
                    ind = 2;
                }
                else
                {
                    azr = azi1 * dtr;
                    ind = 1;
                }
                sini = Math.Sin(rngr);
                cosi = Math.Cos(rngr);
                sino = Math.Sin(azr);
                coso = Math.Cos(azr);
                // Spherical law of cosines for the destination colatitude: cos c2 = cos c1·cos d +
                // sin c1·sin d·cos az.
                arg1 = cost * cosi + sint * sini * coso;
                // Clamping keeps rounding from pushing the argument outside the domain of Acos;
                // Asin below is clamped the same way.
                if (arg1 >= 1d)
                    arg1 =  0.9999999d;
                if (arg1 <= -1d)
                    arg1 = -0.9999999d;
                arglat1 = Math.Acos(arg1);
                ct = Math.Sin(arglat1);
                // Flooring sin c2 at eps1 keeps the division below finite when the destination
                // lies at a pole.
                if (ct < eps1)
                    ct = eps1;
                // Sine rule for the longitude step: sin Δlon = sin d·sin az / sin c2.
                arg2 = sini / ct * sino;
                if(arg2 >= 1d)
                    arg2 =  0.9999999d;
                if(arg2 <= -1d)
                    arg2 = -0.9999999d;
                arglon = Math.Asin(arg2);
                // Asin only returns −90° to 90°, so when cos d − cos c2·cos c1 is negative the
                // step lies beyond 90° and is reflected to π − arglon.
                if ((cosi - arg1 * cost) < 0)
                    arglon = pi - arglon;
                rlat = pi2 - arglat1;
                if (ind == 1)
                {
                    rlon = rlon1 + arglon;
                    if (rlon > p2pi)
                        rlon = rlon - p2pi;
                }
                else
                {
                    rlon = rlon1 - arglon;
                    if (rlon < 0.0)
                        rlon = rlon + p2pi;
                }
                // The result is brought into −π to π. For example, starting at 170°E and stepping
                // 20° east gives 190°, which becomes −170°.
                if (rlon > pi)
                    rlon = rlon - p2pi;
                P2LAT = rlat;
                P2LON = rlon;
            }

            else
            {
                // Along a meridian the longitude is kept and the latitude moves by dist/6373
                // radians. The move is south from the north pole, north from the south pole, north
                // for azimuth 0 or 360, and otherwise south.
                P2LON = P1LON;
                arglon = rng / erad;
                if (Math.Abs(pi2 - P1LAT) <= eps2)
                    P2LAT = P1LAT - arglon;
                else if (Math.Abs(pi2 + P1LAT) <= eps2)
                    P2LAT = P1LAT + arglon;
                else if (Math.Abs(azi1) <= eps2 || Math.Abs(azi1 - 360) <= eps2)
                    P2LAT = P1LAT + arglon;
                else
                    P2LAT = P1LAT - arglon;

                if (P2LAT > pi)
                    P2LAT = P2LAT - p2pi;
                if (P2LAT < -pi)
                    P2LAT = P2LAT + p2pi;

                // Crossing a pole reflects the latitude and moves to the opposite meridian. For
                // example, 80° plus 20° northward gives 100°, which becomes 80° with longitude +
                // π.
                if (P2LAT > pi2)
                {
                    P2LAT = pi - P2LAT;
                    P2LON = P2LON + pi;
                }
                else if (P2LAT < -pi2)
                {
                    P2LAT = -(pi + P2LAT);
                    P2LON = P2LON + pi;
                }

                // After a pole crossing the longitude can exceed π, so it is wrapped back once.
                if (P2LON > pi)
                    P2LON = P2LON - p2pi;
            }
        }

        [Obsolete("Replaced by CoordinateFormatterFactory.GetFormatter().GetDegreesDecimal() in Base")]
        public static Double getDegree(int deg, object _min, object _sec, String nsew)
        {
            // The objects must be boxed Int32 when present; null and DBNull fall back to 0.
            int min = (_min == System.DBNull.Value || _min == null) ? DEFAULT_MIN : (int)_min;
            int sec = (_sec == System.DBNull.Value || _sec == null) ? DEFAULT_SEC : (int)_sec;
            Double res = deg + (min * 60 + sec) / 3600.0;
            // Only exact "N" or "E" keep the value positive; anything else, including lowercase,
            // negates it. For example, 45, 30, 0 with "S" gives −45.5.
            if (!nsew.Equals("N") && (!(nsew.Equals("E"))))
                return (0 - res);
            else return res;
        }

        [Obsolete("Replaced by CoordinateFormatterFactory.GetFormatter().FormatCoordinate() in Base")]
        public static String getDegreeString(object deg, object min, object sec, object nsew)
        {
            // Missing degrees give "". Otherwise the text looks like 45°N30'0" with no zero
            // padding. Minutes are omitted when null or DBNull, and seconds are shown only when
            // minutes are.
            if (deg != System.DBNull.Value && deg != null)
            {
                System.Text.StringBuilder sb = new StringBuilder(String.Concat(deg), 11);
                sb.Append('°');
                sb.Append((String)nsew);
                if (min != System.DBNull.Value && min != null)
                {
                    sb.Append((int)min);
                    sb.Append('\'');
                    if (sec != System.DBNull.Value && sec != null)
                    {
                        sb.Append((int)sec);
                        sb.Append('\"');
                    }
                }
                return sb.ToString();
            }
            else return "";
        }

        [Obsolete("Replaced by CoordinateFormatterFactory.GetFormatter().FormatCoordinate() in Base")]
        public static String getDegree(Double dec, bool isLongitude)
        {
            DegNSEW retVal = new DegNSEW(dec, isLongitude);
            return retVal.deg + "°" + retVal.nsew + retVal.min + "'" + retVal.sec + "\"";
        }

        [Obsolete("Replaced by CoordinateFormatterFactory.GetFormatter().FormatCoordinate() in Base")]
        public static String getDegreeD_MMSS(Double dec, bool isLongitude)
        {
            DegNSEW retVal = new DegNSEW(dec, isLongitude);
            // Degrees carry the sign and minutes and seconds follow as two digits each. Degrees
            // 12, minutes 5, seconds 7 with a negative sign give "-12.0507".
            return (retVal.deg * retVal.sign) + "." + retVal.min.ToString("D2") + retVal.sec.ToString("D2"); 
        }

        [Obsolete("Replaced by CoordinateFormatterFactory.GetFormatter().FormatCoordinate() in Base")]
        public static String getDegreeDDDMMSS(Double dec, bool isLongitude)
        {
            DegNSEW retVal = new DegNSEW(dec, isLongitude);
            // Longitude degrees are padded to three digits and latitude degrees to two. For
            // example, a western longitude of 5° 7' 3" gives "-0050703".
            return ((retVal.sign < 0) ? "-" : "") + retVal.deg.ToString(isLongitude ? "D3" : "D2") + retVal.min.ToString("D2") + retVal.sec.ToString("D2");
        }

        public static Double getDegreeFromDDDMMSS(String _from)
        {
            // The last two characters are seconds, the two before are minutes, and the rest are
            // degrees. "0123015" gives 12 + 30/60 + 15/3600 = 12.50417. Fewer than four characters
            // throws ArgumentOutOfRangeException.
            int sec = int.Parse(_from.Substring(_from.Length-2));
            int mins = int.Parse(_from.Substring(_from.Length - 4, 2));
            int degs = int.Parse(_from.Substring(0, _from.Length - 4));
            Double res = Math.Abs(degs) + (((double)mins) * 1) / 60 + (((double)sec) * 1) / 3600;
            // The sign comes from the leading "-" rather than the parsed degrees, so "-0003000"
            // still gives −0.5 even though −000 parses as 0.
            return _from.TrimStart().StartsWith("-") ? -res : res;
        }


        [Obsolete("Replaced by CoordinateFormatterFactory.GetFormatter().FormatCoordinate() in Base")]
        public static String getDegreePadded(Double dec, bool isLongitude)
        {
            DegNSEW retVal = new DegNSEW(dec, isLongitude);
            // The hemisphere letter sits between degrees and minutes. For example, a western
            // longitude of 5° 7' 3" gives "005W0703".
            return (isLongitude ? retVal.deg.ToString("D3") : retVal.deg.ToString("D2")) + retVal.nsew + retVal.min.ToString("D2") + retVal.sec.ToString("D2");
        }

        public static void setLongLat(Double dec, TextBox textBoxDeg, TextBox textBoxNSEW, TextBox textBoxMin, TextBox textBoxSec, bool isLongitude)
        {
            DegNSEW retVal = new DegNSEW(dec, isLongitude);
            textBoxDeg.Text = retVal.deg + "";
            textBoxNSEW.Text = retVal.nsew;
            textBoxMin.Text = retVal.min + "";
            textBoxSec.Text = retVal.sec + "";
        }

        public static Double getDegree(TextBox textBoxDeg, TextBox textBoxNSEW, TextBox textBoxMin, TextBox textBoxSec)
        {
            // Empty or non-numeric box text throws FormatException. The hemisphere text is passed
            // as typed to the conversion.
            int deg = System.Convert.ToInt32(textBoxDeg.Text);
            int min = System.Convert.ToInt32(textBoxMin.Text);
            int sec = System.Convert.ToInt32(textBoxSec.Text);
            return UtilsGIS.GetDegreesDecimal(deg, textBoxNSEW.Text, min, sec);           
        }

        public static void log(System.Text.StringBuilder sb, String txt)
        {
            // The timestamp uses DateTime's default culture formatting, and each entry ends with a
            // bare "\n".
            sb.Append(System.DateTime.Now);
            sb.Append(":");
            sb.Append(txt);
            sb.Append("\n");
        }

        public static String RemoveNonAlphaChars(String a)
        {
            if (a == null) return null;
            System.Text.StringBuilder sb = new StringBuilder();
            char[] aa = a.ToCharArray();
            foreach (char c in aa)
            {
                // Only ASCII letters are kept, so digits, accented letters and punctuation are
                // dropped. For example, "Ab-1é" gives "Ab". A null input returns null.
                if ((c >= 'a' && c <= 'z') ||
                    (c >= 'A' && c <= 'Z')) sb.Append(c);
            }
            return sb.ToString();
        }



        public static void MoveWithWait(String file1, String file2)
        {
            System.TimeSpan eachLoop = new TimeSpan(0, 0, 1);

            int loopsNeeded = 0;
            bool done = false;
            
            // Up to five attempts with a one-second sleep after each failure, so the wait is about
            // five seconds at most. Any exception counts as a failure, and its details are
            // discarded.
            while (loopsNeeded < 5 && !done)
            {
                try
                {
                    File.Move(file1, file2);
                    done = true;
                }
                catch
                {
                    System.Threading.Thread.Sleep(eachLoop);//sleep for 1 sec
                    loopsNeeded++;
                }
            }
            // Four failures followed by a success leave the counter at 4, so only five failures in
            // a row throw.
            if (loopsNeeded >= 5) throw new ApplicationException("unable to move file in spite of waiting for 5 secs");


        }

        public static void DeleteDirWithWait(String dir)
        {
            System.TimeSpan eachLoop = new TimeSpan(0, 0, 1);
            int loopsNeeded = 0;
            bool done = false;
            // A missing directory also fails on every attempt, so it ends in this
            // ApplicationException after about five seconds.
            while (loopsNeeded < 5 && !done)
            {
                try
                {
                    System.IO.Directory.Delete(dir, true);//recurse and delete
                    done = true;
                }
                catch
                {
                    System.Threading.Thread.Sleep(eachLoop);//sleep for 1 sec
                    loopsNeeded++;
                }
            }
            if (loopsNeeded >= 5) throw new ApplicationException("unable to delete dir in spite of waiting for 5 secs");
        }
        public static void DeleteFilesWithWait(String dir)
        {
            System.TimeSpan eachLoop = new TimeSpan(0, 0, 1);
            int loopsNeeded = 0;
            bool done = false;
            // The whole directory, subfolders included, is deleted and then recreated empty, with
            // up to ten one-second retries. A missing directory fails all ten attempts and throws.
            while (loopsNeeded < 10 && !done)
            {
                try
                {
                    System.IO.Directory.Delete(dir, true);//recurse and delete
                    done = true;
                }
                catch
                {
                    System.Threading.Thread.Sleep(eachLoop);//sleep for 1 sec
                    loopsNeeded++;
                }
            }
            if (loopsNeeded >= 10) throw new ApplicationException("unable to delete dir in spite of waiting for 10 secs");
            // Recreation happens only after a successful delete; if all attempts fail, the
            // exception above is thrown first.
            System.IO.Directory.CreateDirectory(dir);//Recreate the directory
        }
        public static void DeleteFilesOnlyWithWait(String dir)
        {
            System.TimeSpan eachLoop = new TimeSpan(0, 0, 1);
            int loopsNeeded = 0;
            bool done = false;
            // Only files lying directly in dir are deleted, and subfolders stay. After a failure
            // the next attempt lists the files again, so files already deleted are not retried. Up
            // to ten attempts are made.
            while (loopsNeeded < 10 && !done)
            {
                try
                {
                    string[] files=System.IO.Directory.GetFiles(dir);
                    foreach (string file in files)
                    {
                        System.IO.File.Delete(file);
                    }
                    done = true;
                }
                catch
                {
                    System.Threading.Thread.Sleep(eachLoop);//sleep for 1 sec
                    loopsNeeded++;
                }
            }
            if (loopsNeeded >= 10) throw new ApplicationException("unable to remove all files in spite of waiting for 10 secs");
        }
    }
}
