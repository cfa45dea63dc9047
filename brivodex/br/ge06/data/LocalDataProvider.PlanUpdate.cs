/*
 * Runs the post-publication plan update for the current BRIFIC circular. It first checks that
 * assignment circulation is finished and post-publication is not yet done. Inside one database
 * transaction it marks the circular POSTPUB_DONE, moves queued entries forward and applies
 * additions. It then selects minor and major modifications and suppressions as terrakey lists and
 * backs up and deletes their dependent rows, with ApplyMod copying identifiers and dates from
 * target rows onto the notice rows that modify them. Finally it moves plan_entry values between 3
 * and 4 and removes group data no longer referenced by unrecorded terra rows. In preview mode
 * every SELECT still runs and counts are reported on di.PostPubInfo, but no write, commit or
 * rollback happens.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;


using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data {
    public abstract partial class LocalDataProvider : AbstractDataProvider {
        /// <summary>
        /// Precondition failures throw before any transaction starts. Once StartTransaction has
        /// run, any exception, including those thrown by ApplyMod, leaves done false, so the
        /// finally block rolls everything back.
        /// </summary>
        public override void UpdatePlan(DebugInfo di, bool isPreview) {
            // Taken before the precondition checks, so the reported elapsed time covers the whole
            // method.
            long ticks = DateTime.Now.Ticks;
            int circ = GetBRIFICNumber();

            // The order is fixed: assignment circulation must be complete for this circular and
            // post-publication must not have run yet. Otherwise nothing is read or written beyond
            // these checks.
            if (!IsAssnCircDone(circ)) {
                throw new ApplicationException("AssgnCirc not done");
            }
            if (IsPostPubDone(circ)) {
                throw new ApplicationException("PostPub already done");
            }
            // Every BackUp and BackUpAndDelete call below receives this section number as its
            // first argument.
            int specSec = GetSpecSecNumber(circ, "GE06");

            // Set true only after the last step (and after the commit outside preview), so the
            // finally block can tell success from failure.
            bool done = false;
            try {
                if (!isPreview) m_dataRetriever.StartTransaction();

                // The circular's status row is written first inside the transaction. If any later
                // step fails, the rollback undoes this status change together with everything
                // else.
                CircData r1 = new CircData();
                r1.circ_no = circ;
                r1.d_pub = BRIFICUtil.GetInfo(circ).published;
                r1.d_updated = DateTime.Now;
                r1.src_update = Environment.UserName;
                r1.pub_status = POSTPUB_DONE;
                ArrayList arr = new ArrayList();
                arr.Add(r1);

                if (!isPreview) m_dataRetriever.Update((m_sqlQuery.m_circ), arr);

                #region 
                // Queue entries in part A1 are moved to the INIT_PUB stage with "COORD". Their
                // count is reported even in preview.
                string hql1 = "SELECT terrakey FROM " +
                    m_sqlQuery.m_pub_queue +
                    " WHERE pub_part = 'A1' ";

                List<int> prTrkMinorToPublish = m_dataRetriever.FillListOfInt(hql1);

                di.PostPubInfo.InitPubAddMod = prTrkMinorToPublish.Count;

                if (!isPreview) {
                    UpdateStage(prTrkMinorToPublish, INIT_PUB, "COORD");
                }

                #endregion
                #region 

                // Additions chosen for final publication are applied through ApplyAdd with the
                // circular number. In preview only their count is recorded.
                string hql2 = m_sqlQuery.GetAdditionsSelectedForFinalPubTerrakeys(false);
                List<int> prTrkFinalPubAddMod = m_dataRetriever.FillListOfInt(hql2);

                di.PostPubInfo.FinalPubAdd = prTrkFinalPubAddMod.Count;
                if (!isPreview) {
                    ApplyAdd(prTrkFinalPubAddMod, circ, false);
                }
                
                #endregion
                #region 

                // Most of these lists are replaced by query or concatenation results below. The
                // initial empty values matter only for the allotment lists, which stay empty when
                // their guarding source list has no entries.
                List<int> tksMinorFinalTarget = new List<int>();
                List<int> tksMinorFinalNotice = new List<int>();

                List<int> tksMajorFinalTarget = new List<int>();
                List<int> tksMajorFinalNotice = new List<int>();

                List<int> tksMinorFinalTargetSpectral = new List<int>();
                List<int> tksMinorFinalNoticeSpectral = new List<int>();

                List<int> tksMajorFinalTargetSpectral = new List<int>();
                List<int> tksMajorFinalNoticeSpectral = new List<int>();
                
                List<int> tksMajorMinorFinalTarget = new List<int>();
                List<int> tksMajorMinorFinalNotice = new List<int>();

                List<int> tksMajorMinorFinalTargetSpectral = new List<int>();
                List<int> tksMajorMinorFinalNoticeSpectral = new List<int>();

                List<int> tksMajorMinorFinalSpectral = new List<int>();

                List<int> tksMinorFinalTargetNoRmks = new List<int>();
                List<int> tksMinorFinalTargetNoRmksSpectral = new List<int>();
                List<int> tksMajorFinalTargetNoRmks = new List<int>();
                List<int> tksMajorFinalTargetNoRmksSpectral = new List<int>();

                List<int> tksMajorMinorFinalTargetNoRmks = new List<int>();
                List<int> tksMajorMinorFinalTargetNoRmksSpectral = new List<int>();

                List<int> tksRmksToCopy = new List<int>();
                List<int> tksRmksToCopySpectral = new List<int>();

                List<int> tksAllAllotsAffected = new List<int>();

                // The MINOR and MAJOR fragments differ only in mod_type, and the NoRmks variants
                // also exclude assgn_code 'C'. Each fragment ends in "AND " so a notice-type
                // condition must follow it.
                string tablea3 =
                    " FROM " + m_sqlQuery.m_rrc_fmtv_terra +
                        " WHERE " +
                        " mod_type = 'MINOR' AND " + 
                        "stage = 'FINAL PUB' AND " +
                        "is_public = 'TRUE' AND ";

                string tablea3NoRmks =
                    " FROM " + m_sqlQuery.m_rrc_fmtv_terra +
                        " WHERE  mod_type = 'MINOR' AND stage = 'FINAL PUB' AND is_public = 'TRUE' AND assgn_code <> 'C' AND ";

                string tablea4 =
                    " FROM " + m_sqlQuery.m_rrc_fmtv_terra +
                        " WHERE  mod_type = 'MAJOR' AND stage = 'FINAL PUB' AND is_public = 'TRUE' AND ";

                string tablea4NoRmks =
                    " FROM " + m_sqlQuery.m_rrc_fmtv_terra +
                        " WHERE  mod_type = 'MAJOR' AND stage = 'FINAL PUB' AND is_public = 'TRUE' AND assgn_code <> 'C' AND ";

                // Each filter has two select shapes: terrakey only, and target first followed by
                // terrakey. The target-first lists are later passed to ApplyMod as targets and
                // used for deleting the target-side rows.
                string a3 =
                    "SELECT terrakey " + tablea3;

                string a3TkTarget =
                    "SELECT target, terrakey " + tablea3;

                string a4 =
                    "SELECT terrakey " + tablea4;

                string a4TkTarget =
                    "SELECT target, terrakey " + tablea4;

                string a3NoRmks =
                    "SELECT terrakey " + tablea3NoRmks;

                string a3NoRmksTkTarget =
                    "SELECT target, terrakey " + tablea3NoRmks;

                string a4NoRmks =
                    "SELECT terrakey " + tablea4NoRmks;

                string a4NoRmksTkTarget =
                    "SELECT target, terrakey " + tablea4NoRmks;
                
                // Type 1 codes (GT1/GS1) build the lists named Target and type 2 codes (GT2/GS2)
                // build those named Notice. The backup steps later split them into the Gx1 and Gx2
                // tables in the same way.
                string gs1 =
                    "(notice_typ = 'GT1' OR notice_typ = 'GS1') ";

                string gs2 =
                    "(notice_typ = 'GT2' OR notice_typ = 'GS2') ";

                // Restricts every modification query to terrakeys queued in pub_part 'B1'. For
                // example, a3 + gs1 + afterOrderGS1 + afterOrder reads "SELECT terrakey FROM
                // <terra> WHERE mod_type = 'MINOR' AND stage = 'FINAL PUB' AND is_public = 'TRUE'
                // AND (notice_typ = 'GT1' OR notice_typ = 'GS1') AND terrakey IN (SELECT terrakey
                // FROM <queue> WHERE pub_part = 'B1') ORDER BY terrakey".
                string afterOrderGS1 = " AND terrakey IN (" +
                    "SELECT terrakey FROM " + m_sqlQuery.m_pub_queue + 
                        " WHERE pub_part = 'B1') ";

                string afterOrder =
                    " ORDER BY terrakey ";

                tksMinorFinalTarget = m_dataRetriever.FillListOfInt(a3 + gs1 + afterOrderGS1 + afterOrder);
                tksMinorFinalNotice = m_dataRetriever.FillListOfInt(a3 + gs2 + afterOrderGS1 + afterOrder);

                tksMinorFinalTargetSpectral = m_dataRetriever.FillListOfInt(a3TkTarget + gs1 + afterOrderGS1 + afterOrder);
				tksMinorFinalNoticeSpectral = m_dataRetriever.FillListOfInt(a3TkTarget + gs2 + afterOrderGS1 + afterOrder);

                tksMajorFinalTarget = m_dataRetriever.FillListOfInt(a4 + gs1 + afterOrderGS1 + afterOrder);
                tksMajorFinalNotice = m_dataRetriever.FillListOfInt(a4 + gs2 + afterOrderGS1 + afterOrder);

                tksMajorFinalTargetSpectral = m_dataRetriever.FillListOfInt(a4TkTarget + gs1 + afterOrderGS1 + afterOrder);
				tksMajorFinalNoticeSpectral = m_dataRetriever.FillListOfInt(a4TkTarget + gs2 + afterOrderGS1 + afterOrder);

                tksMinorFinalTargetNoRmks = m_dataRetriever.FillListOfInt(a3NoRmks + gs1 + afterOrderGS1 + afterOrder);
                tksMinorFinalTargetNoRmksSpectral = m_dataRetriever.FillListOfInt(a3NoRmksTkTarget + gs1 + afterOrderGS1 + afterOrder);

                tksMajorFinalTargetNoRmks = m_dataRetriever.FillListOfInt(a4NoRmks + gs1 + afterOrderGS1 + afterOrder);
                tksMajorFinalTargetNoRmksSpectral = m_dataRetriever.FillListOfInt(a4NoRmksTkTarget + gs1 + afterOrderGS1 + afterOrder);

                // The reported minor count adds both notice types. For example, 3 GT1/GS1 rows and
                // 2 GT2/GS2 rows give FinalPubMinorMod = 5. The next concatenation combines only
                // the two major lists.
                List<int> tksInterference = GenericUtils.ConcatenateLists(tksMinorFinalTarget, tksMinorFinalNotice);
				di.PostPubInfo.FinalPubMinorMod = tksInterference.Count;

                List<int> tksMajorMinorRecord = GenericUtils.ConcatenateLists(tksMajorFinalTarget, tksMajorFinalNotice);
				di.PostPubInfo.FinalPubMajorMod = tksMajorMinorRecord.Count;

                // Major and minor lists are merged per side so that each backup, delete and
                // remarks step below is called once per side rather than once per mod type.
                tksMajorMinorFinalTarget = GenericUtils.ConcatenateLists(tksMajorFinalTarget, tksMinorFinalTarget);
                tksMajorMinorFinalNotice = GenericUtils.ConcatenateLists(tksMajorFinalNotice, tksMinorFinalNotice);

                tksMajorMinorFinalTargetSpectral = GenericUtils.ConcatenateLists(tksMajorFinalTargetSpectral, tksMinorFinalTargetSpectral);
                tksMajorMinorFinalNoticeSpectral = GenericUtils.ConcatenateLists(tksMajorFinalNoticeSpectral, tksMinorFinalNoticeSpectral);

                tksMajorMinorFinalSpectral = GenericUtils.ConcatenateLists(tksMajorMinorFinalTargetSpectral, tksMajorMinorFinalNoticeSpectral);

                // Remarks to copy come from the type 1 rows without assgn_code 'C' plus all type 2
                // rows. The Spectral pair is built the same way from the target-first queries, and
                // both go to CopyRrcRmks.
                tksMajorMinorFinalTargetNoRmks = GenericUtils.ConcatenateLists(tksMajorFinalTargetNoRmks, tksMinorFinalTargetNoRmks);
                tksRmksToCopy = GenericUtils.ConcatenateLists(tksMajorMinorFinalTargetNoRmks, tksMajorMinorFinalNotice);

                tksMajorMinorFinalTargetNoRmksSpectral = GenericUtils.ConcatenateLists(tksMajorFinalTargetNoRmksSpectral, tksMinorFinalTargetNoRmksSpectral);
                tksRmksToCopySpectral = GenericUtils.ConcatenateLists(tksMajorMinorFinalTargetNoRmksSpectral, tksMajorMinorFinalNoticeSpectral);
               
				#region 

				// The guard avoids an empty IN () list. The allotkeys must be collected here,
				// while the allotment rows still exist, because the sub-area rows keyed by them
				// are deleted before the allotments themselves.
				if (tksMajorMinorFinalNoticeSpectral.Count > 0) {
                    string in_clause = DBUtil.GetCommaDelimitedStr(tksMajorMinorFinalNoticeSpectral);
                    string hqlX =
                            "SELECT allotkey FROM " + m_sqlQuery.m_rrc_allotment + 
                            " WHERE  terrakey IN (" + in_clause + ") ";
                    
                    tksAllAllotsAffected = m_dataRetriever.FillListOfInt(hqlX);
                }

				#endregion
               
				#region 
				// Suppression lists are filled below without the B1 queue restriction used for
				// modifications.
				List<int> tksMinorFinalSpectralSuppressTargetGSNotice = new List<int>();
                List<int> tksMinorFinalSpectralSuppressNoticeGSoTarget = new List<int>();

                List<int> tksMajorFinalSpectralSuppressTargetGSNotice = new List<int>();
                List<int> tksMajorFinalSpectralSuppressNoticeGSoTarget = new List<int>();

                List<int> tksAllotmentsSpectralSuppress = new List<int>();
                List<int> tksAllAllotsAffected_SpectralSuppressNotice = new List<int>();
                
                // Self-join: alias a is the SUPPRESS row and b is the row named by a.target. The
                // notice-type conditions are applied to b, so the lists are split by the type of
                // the suppressed row, including DT/DS codes.
                string tableSpectral =
                    " FROM " + m_sqlQuery.m_rrc_fmtv_terra +
					" a INNER JOIN " + m_sqlQuery.m_rrc_fmtv_terra + " b" + 
						" on a.target = b.terrakey " +
                        " WHERE " +
                        " a.intent = 'SUPPRESS' AND " +
                        "a.stage = 'FINAL PUB' AND " +
                        "a.is_public = 'TRUE' AND ";

                string suppressSpectral =
                    "SELECT a.terrakey " + tableSpectral;

                string suppressSpectralTkTarget =
                    "SELECT a.target, a.terrakey " + tableSpectral;
								
                string GSTargetSuppressSpectral =
                    "(b.notice_typ = 'GT1' OR b.notice_typ = 'GS1' OR b.notice_typ = 'DT1' OR b.notice_typ = 'DS1') ";  

                string GSNoticeSuppressSpectral =
                    "(b.notice_typ = 'GT2' OR b.notice_typ = 'GS2' OR b.notice_typ = 'DT2' OR b.notice_typ = 'DS2') ";

                // Four suppress queries follow, in the terrakey-only and target-first shapes, each
                // for type 1 and type 2 suppressed rows. Despite their Minor/Major names, these
                // queries do not filter on mod_type.
                string orderSuppressSpectral =
					" ORDER BY a.terrakey ";

				// ALL SPECTRAL OPERATIONS
				// SUPPRESS
				tksMinorFinalSpectralSuppressTargetGSNotice = m_dataRetriever.FillListOfInt(suppressSpectral + 
					GSTargetSuppressSpectral + orderSuppressSpectral);
				// Type 2 suppressions, terrakey only; their allotments and terra rows are removed
				// further down.
				tksMinorFinalSpectralSuppressNoticeGSoTarget = m_dataRetriever.FillListOfInt(suppressSpectral + 
					GSNoticeSuppressSpectral + orderSuppressSpectral);
				// see targets too, will be deleted
				tksMajorFinalSpectralSuppressTargetGSNotice = m_dataRetriever.FillListOfInt(suppressSpectralTkTarget + 
					GSTargetSuppressSpectral + orderSuppressSpectral);
				// Type 2 suppressions, target first, so the suppressed rows are included in the
				// deletions.
				tksMajorFinalSpectralSuppressNoticeGSoTarget = m_dataRetriever.FillListOfInt(suppressSpectralTkTarget + 
					GSNoticeSuppressSpectral + orderSuppressSpectral);

				// SUPPRESS ALL
				List<int> tksAllSpectralSuppressNotice = GenericUtils.ConcatenateLists(
					tksMinorFinalSpectralSuppressTargetGSNotice, tksMinorFinalSpectralSuppressNoticeGSoTarget);

				// Two combined sets are built from the suppress lists. The reported count and
				// tksAllSpectralSuppressNotice come from the terrakey-only lists, while
				// tksAllSpectralSuppressTarget combines the target-first lists; both sets then
				// drive the status, coord and remarks deletions.
				di.PostPubInfo.FinalPubSUPPRESS = tksAllSpectralSuppressNotice.Count;
				List<int> tksAllSpectralSuppressTarget = GenericUtils.ConcatenateLists(
					tksMajorFinalSpectralSuppressTargetGSNotice, tksMajorFinalSpectralSuppressNoticeGSoTarget);

                // Collects allotkeys under the type 2 suppress rows, skipped when the list is
                // empty, so their sub-area rows can be removed before the allotments.
                if (tksMinorFinalSpectralSuppressNoticeGSoTarget.Count > 0) {
                    string in_clause = DBUtil.GetCommaDelimitedStr(tksMinorFinalSpectralSuppressNoticeGSoTarget);
                        string hqlX = 
                            "SELECT allotkey FROM " + m_sqlQuery.m_rrc_allotment + 
                            " WHERE  terrakey IN (" + in_clause + ") ";
                        
                    tksAllotmentsSpectralSuppress = m_dataRetriever.FillListOfInt(hqlX);
                }

                // Same collection for the target-first type 2 suppress list.
                if (tksMajorFinalSpectralSuppressNoticeGSoTarget.Count > 0) {
                    string in_clause = DBUtil.GetCommaDelimitedStr(tksMajorFinalSpectralSuppressNoticeGSoTarget);
                    string hqlX =
                            "SELECT allotkey FROM " + m_sqlQuery.m_rrc_allotment + 
                            " WHERE  terrakey IN (" + in_clause + ") ";

                    tksAllAllotsAffected_SpectralSuppressNotice = m_dataRetriever.FillListOfInt(hqlX);
                }

                #endregion

			#endregion
               
				// The order matters here. The flag-true side is cleared before the rows read with
				// flag false are inserted with flag true, and the flag-false side is cleared only
				// after that copy. In preview only GetPubQueue runs, and its rows are discarded.
				if (!isPreview) RemoveAllFromPubQueue(null, true);
				List<PubQueueData> pubRows = GetPubQueue(false);
				if (!isPreview) InsertIntoPubQueue(pubRows, true);
				if (!isPreview) RemoveAllFromPubQueue(null, false);

                // Sub-area rows are removed by allotkey before the allotments they belong to are
                // removed by terrakey in the next group.
                if (!isPreview) BackUpAndDelete<BakRrcSubAreaData, BakRrcSubAreaConsumer>(specSec, tksAllAllotsAffected, "allotkey", m_sqlQuery.m_rrc_sub_area);
                if (!isPreview) BackUpAndDelete<BakRrcSubAreaData, BakRrcSubAreaConsumer>(specSec, tksAllAllotsAffected_SpectralSuppressNotice, "allotkey", m_sqlQuery.m_rrc_sub_area);
                if (!isPreview) BackUpAndDelete<BakRrcSubAreaData, BakRrcSubAreaConsumer>(specSec, tksAllotmentsSpectralSuppress, "allotkey", m_sqlQuery.m_rrc_sub_area);

                if (!isPreview) BackUpAndDelete<BakRrcAllotmentData, BakRrcAllotmentConsumer>(specSec,
                                tksMajorMinorFinalNoticeSpectral, "terrakey", m_sqlQuery.m_rrc_allotment);
                if (!isPreview)BackUpAndDelete<BakRrcAllotmentData, BakRrcAllotmentConsumer>(specSec,
                                tksMinorFinalSpectralSuppressNoticeGSoTarget, "terrakey", m_sqlQuery.m_rrc_allotment);
                if (!isPreview) BackUpAndDelete<BakRrcAllotmentData, BakRrcAllotmentConsumer>(specSec,
                                tksMajorFinalSpectralSuppressNoticeGSoTarget, "terrakey", m_sqlQuery.m_rrc_allotment);

                // Remarks, status and coordination rows are removed for modified rows of both
                // sides and for both suppression sets.
                if (!isPreview) BackUpAndDelete<BakFmtvRmksData, BakFmtvRmksConsumer>(specSec, tksMajorMinorFinalSpectral,
                "terrakey", m_sqlQuery.m_rrc_fmtv_rmks);
                if (!isPreview) BackUpAndDelete<BakFmtvRmksData, BakFmtvRmksConsumer>(specSec, tksAllSpectralSuppressTarget, 
                "terrakey", m_sqlQuery.m_rrc_fmtv_rmks);
                if (!isPreview) BackUpAndDelete<BakFmtvRmksData, BakFmtvRmksConsumer>(specSec, tksAllSpectralSuppressNotice, 
                "terrakey", m_sqlQuery.m_rrc_fmtv_rmks);

                // BACKUP and DELETE
                if (!isPreview) BackUpAndDelete<BakFmtvStatusData, BakFmtvStatusConsumer>(specSec, tksMajorMinorFinalSpectral, 
                "terrakey", 
                m_sqlQuery.m_fmtv_status);
                if (!isPreview) BackUpAndDelete<BakFmtvStatusData, BakFmtvStatusConsumer>(specSec, tksAllSpectralSuppressTarget, 
                "terrakey", m_sqlQuery.m_fmtv_status);
                if (!isPreview) BackUpAndDelete<BakFmtvStatusData, BakFmtvStatusConsumer>(specSec, tksAllSpectralSuppressNotice, 
                "terrakey", m_sqlQuery.m_fmtv_status);

                if (!isPreview) BackUpAndDelete<BakCoordData, BakCoordConsumer>(specSec, tksMajorMinorFinalSpectral, "terrakey", m_sqlQuery.m_fmtv_coord);
                if (!isPreview) BackUpAndDelete<BakCoordData, BakCoordConsumer>(specSec, tksAllSpectralSuppressTarget, 
                "terrakey", m_sqlQuery.m_fmtv_coord);
                if (!isPreview) BackUpAndDelete<BakCoordData, BakCoordConsumer>(specSec, tksAllSpectralSuppressNotice, 
                	"terrakey", m_sqlQuery.m_fmtv_coord);

                // Antenna height and diagram rows are removed only for type 1 sets: modified
                // targets and type 1 suppressions.
                if (!isPreview) BackUpAndDelete<BakFmtvAntHgtData, BakFmtvAntHgtConsumer>(specSec, tksMajorMinorFinalTargetSpectral,
                    "terrakey", m_sqlQuery.m_rrc_ant_hgt);
                if (!isPreview) BackUpAndDelete<BakFmtvAntHgtData, BakFmtvAntHgtConsumer>(specSec, tksMajorFinalSpectralSuppressTargetGSNotice, 
                "terrakey", m_sqlQuery.m_rrc_ant_hgt);
                if (!isPreview) BackUpAndDelete<BakFmtvAntHgtData, BakFmtvAntHgtConsumer>(specSec, tksMinorFinalSpectralSuppressTargetGSNotice,
                                "terrakey", m_sqlQuery.m_rrc_ant_hgt);

                if (!isPreview) BackUpAndDelete<BakFmtvAntDiagData, BakFmtvAntDiagConsumer>(specSec,
                    tksMajorMinorFinalTargetSpectral, "terrakey", m_sqlQuery.m_rrc_ant_diag);
                if (!isPreview) BackUpAndDelete<BakFmtvAntDiagData, BakFmtvAntDiagConsumer>(specSec,
                    tksMajorFinalSpectralSuppressTargetGSNotice, "terrakey", 
                m_sqlQuery.m_rrc_ant_diag);
                if (!isPreview) BackUpAndDelete<BakFmtvAntDiagData, BakFmtvAntDiagConsumer>(specSec,
                    tksMinorFinalSpectralSuppressTargetGSNotice, "terrakey", 
                m_sqlQuery.m_rrc_ant_diag);

                // Remarks are copied before the rrc_rmks rows for the modified terrakeys are
                // backed up and deleted. Reversing these steps would copy from rows already
                // removed.
                if (!isPreview) CopyRrcRmks(tksRmksToCopySpectral, tksRmksToCopy);
                if (!isPreview) BackUpAndDelete<BakRrcRmksData, BakRrcRmksConsumer>(specSec,
                    tksMajorMinorFinalSpectral, "terrakey", m_sqlQuery.m_rrc_rrc_rmks);
                if (!isPreview) BackUpAndDelete<BakRrcRmksData, BakRrcRmksConsumer>(specSec, tksAllSpectralSuppressTarget, 
                    "terrakey", m_sqlQuery.m_rrc_rrc_rmks);
                if (!isPreview) BackUpAndDelete<BakRrcRmksData, BakRrcRmksConsumer>(specSec, tksAllSpectralSuppressNotice, 
                    "terrakey", m_sqlQuery.m_rrc_rrc_rmks);

                // Publication history rows are gathered even in preview. Outside preview they are
                // deleted and then written to the backup table named by GetBak, so each row moves
                // rather than being duplicated.
                List<PubHistData> pubHistRows = GetPubHist(tksMajorMinorFinalSpectral);
                pubHistRows.AddRange(GetPubHist(tksAllSpectralSuppressTarget));
                pubHistRows.AddRange(GetPubHist(tksAllSpectralSuppressNotice));
                if (!isPreview) m_dataRetriever.Delete(m_sqlQuery.m_fmtv_pub_hist, pubHistRows);
                if (!isPreview) m_dataRetriever.Insert(m_sqlQuery.GetBak(m_sqlQuery.m_fmtv_pub_hist), pubHistRows);

                // BACKUP 3.1
                if (!isPreview) BackUp<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(specSec, tksMajorMinorFinalTarget, 
                    "terrakey", m_sqlQuery.m_rrc_fmtv_terra);

                // APPLY 3.1
                if (!isPreview) ApplyMod(tksMinorFinalTargetSpectral, tksMinorFinalTarget, false, circ);
                // The minor call passes isMajor false and the major call passes true, which
                // changes only how d_recog and d_rcv are carried over inside ApplyMod.
                if (!isPreview) ApplyMod(tksMajorFinalTargetSpectral, tksMajorFinalTarget, true, circ);

                // DELETE 3.1
                if (!isPreview) BackUpAndDelete<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(specSec, tksMajorMinorFinalTargetSpectral,
                    "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
                // Type 1 suppress rows are removed from the terra table together with the modified
                // targets.
                if (!isPreview) BackUpAndDelete<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(specSec, tksMinorFinalSpectralSuppressTargetGSNotice,
                    "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
                if (!isPreview) BackUpAndDelete<BakFmtvTerraGx1Data, BakFmtvTerraGx1Consumer>(specSec, tksMajorFinalSpectralSuppressTargetGSNotice,
                    "terrakey", m_sqlQuery.m_rrc_fmtv_terra);

                // BACKUP 3.2
                if (!isPreview) BackUp<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(specSec, tksMajorMinorFinalNotice, 
                                "terrakey", m_sqlQuery.m_rrc_fmtv_terra);

                // APPLY 3.2
                if (!isPreview) ApplyMod(tksMinorFinalNoticeSpectral, tksMinorFinalNotice, false, circ); 
                // Type 2 rows are backed up before ApplyMod rewrites them and deleted afterwards
                // by the target-first lists, matching the type 1 sequence above.
                if (!isPreview) ApplyMod(tksMajorFinalNoticeSpectral, tksMajorFinalNotice, true, circ);

                // DELETE 3.2
                if (!isPreview) BackUpAndDelete<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(specSec, tksMajorMinorFinalNoticeSpectral, 
                    "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
                // Type 2 suppress rows are removed from the terra table in the same way.
                if (!isPreview) BackUpAndDelete<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(specSec, tksMinorFinalSpectralSuppressNoticeGSoTarget,
                    "terrakey", m_sqlQuery.m_rrc_fmtv_terra);
                if (!isPreview) BackUpAndDelete<BakFmtvTerraGx2Data, BakFmtvTerraGx2Consumer>(specSec, tksMajorFinalSpectralSuppressNoticeGSoTarget,
                    "terrakey", m_sqlQuery.m_rrc_fmtv_terra);

#region apply downgrade & upgrades
                // Runs only outside preview. Each query returns ids and each id gets its own
                // plan_entry update: allotments go through the Gx2 types and assignments through
                // the Gx1 types. Upgrades from 3 to 4 run before downgrades from 4 to 3.
                if (!isPreview) {
                    // Apply upgrades and downgrades
                    // Update 3 to 4
                    string hqlU = m_sqlQuery.GetAllotmentsToBeUpgradedFrom3To4();
                    List<int> tksToUpdate34 = m_dataRetriever.FillListOfInt(hqlU);
                    foreach (int t in tksToUpdate34) {
                        UpdateStringField<BakFmtvTerraGx2Consumer, BakFmtvTerraGx2Data>(t, "plan_entry", "4");
                    }

                    string hqlU2 = m_sqlQuery.GetAssignmentsToBeUpgradedFrom3To4();
                    List<int> tgxIds34 = m_dataRetriever.FillListOfInt(hqlU2);
                    foreach (int id in tgxIds34) {
                        UpdateStringField<BakFmtvTerraGx1Consumer, BakFmtvTerraGx1Data>(id, "plan_entry", "4");
                    }
                    string hqlU3 = m_sqlQuery.GetAssignmentsToBeDowngradedFrom4To3();
                    List<int> tgxIds43 = m_dataRetriever.FillListOfInt(hqlU3);
                    foreach (int id in tgxIds43) {
                        UpdateStringField<BakFmtvTerraGx1Consumer, BakFmtvTerraGx1Data>(id, "plan_entry", "3");
                    }

                    string hqlU3b = m_sqlQuery.GetAllotmentsToBeDowngradedFrom4To3();
                    List<int> tgxIds43b = m_dataRetriever.FillListOfInt(hqlU3b);
                    foreach (int id in tgxIds43b) {
                        UpdateStringField<BakFmtvTerraGx2Consumer, BakFmtvTerraGx2Data>(id, "plan_entry", "3");
                    }

                }
#endregion

				// delete non-referenced groups 3.2.1, 3.2.3
                if (!isPreview) {
                    // A group is kept if any linked terra row has a stage other than RECORDED, and
                    // every other group's data is deleted. Because this runs after the rows above
                    // were removed, groups whose only unrecorded rows were just deleted are
                    // included.
                    string del_group =
                    "(select distinct groupkey from " + m_sqlQuery.m_fmtv_terra + " t inner join " +
                        m_sqlQuery.m_ge06_notice_group + " g on t.terrakey = g.terrakey where t.stage <> 'RECORDED')";

                    // Child rows go first: contour points before contours, and affected OS rows
                    // before fs contours. Their subselects rely on the parent contour rows still
                    // existing. ge06_notice_group is emptied last because del_group itself joins
                    // on it.
                    string[] queries = new string[] {
						"delete from "+m_sqlQuery.m_ge06_geom_contour_pt+" where geom_contourkey in (select geom_contourkey from "+m_sqlQuery.m_ge06_geom_contour+
							" where groupkey not in "+del_group + ")",
						"delete from "+m_sqlQuery.m_ge06_geom_contour + " where groupkey not in " + del_group,

						"delete from "+m_sqlQuery.ge06_fs_contour_pt+" where fs_contourkey in (select fs_contourkey from "+m_sqlQuery.m_ge06_fs_contour+
							" where groupkey not in "+del_group + ")",

						"delete from "+m_sqlQuery.m_ge06_affected_os+" where fs_contourkey in (select fs_contourkey from "+m_sqlQuery.m_ge06_fs_contour+
							" where groupkey not in "+del_group + ")",

						"delete from "+m_sqlQuery.m_ge06_conformity_potentially_affected_os+" where fs_contourkey in (select fs_contourkey from "+m_sqlQuery.m_ge06_fs_contour+
							" where groupkey not in "+del_group + ")",

						"delete from "+m_sqlQuery.m_ge06_fs_contour + " where groupkey not in " + del_group,
						"delete from "+m_sqlQuery.m_ge06_adm_affected_broad + " where groupkey not in " + del_group,
						"delete from "+m_sqlQuery.m_ge06_adm_in_1000 + " where groupkey not in " + del_group,
						"delete from "+m_sqlQuery.m_ge06_conformity_calc_pt + " where groupkey not in " + del_group,
						"delete from "+m_sqlQuery.m_ge06_ref_pt + " where groupkey not in " + del_group,
						"delete from "+m_sqlQuery.m_ge06_notice_group + " where groupkey not in " + del_group,
					};

					foreach (string sql in queries) {
						m_dataRetriever.Execute(sql);
					}

                }

                // Commit only outside preview. done is set after it, so a failed commit still
                // triggers the rollback in the finally block.
                if (!isPreview) m_dataRetriever.CommitTransaction();
                done = true;
            } finally {
                if (!isPreview && !done) {
                    m_dataRetriever.RollBackTransaction();
                }
            }//finally
            // Elapsed time formatting example: 125 seconds gives q/60 = 2 and q%60 = 5, which is
            // below 10 so gets a leading zero, producing "2:05". Minutes are not capped at 60.
            ticks = DateTime.Now.Ticks - ticks;
            long q = ticks / TimeSpan.TicksPerSecond;
            di.PostPubInfo.ElapsedTime = (q / 60) + ":" + (q % 60 < 10 ? "0" : "") + q % 60;
        }

        /// <summary>
        /// Applies one batch of modifications: each notice row takes its assgn_id and dates from
        /// its paired target row and is then written back as a recorded row. An empty target list
        /// returns before any check. Otherwise both lists must have the same length, and that count
        /// must also match the rows found, or an ApplicationException is thrown.
        /// </summary>
        protected void ApplyMod(List<int> tksTarget, List<int> tksNotice, bool isMajor, int circ) {

            if (tksTarget.Count == 0) return;

            if (tksTarget.Count != tksNotice.Count) {
                throw new ApplicationException("diff count of targets and notices");
            }

            // The circular's publication date becomes the recognition date for major
            // modifications.
            DateTime date = BRIFICUtil.GetInfo(circ).published;

            string tbl = m_sqlQuery.m_rrc_fmtv_terra;

            // Notices are read ordered by their target and targets by terrakey, and the two lists
            // are paired by position. For example, notices 50 (target 7) and 40 (target 9) come
            // back as 50, 40 and pair with targets 7, 9.
            string IN = DBUtil.GetCommaDelimitedStr(tksNotice);
            BakFmtvTerraGxConsumer terraBak = new BakFmtvTerraGxConsumer();
            string sql1 = "SELECT " + terraBak.FieldsForSQL + " FROM " + tbl +
                    " t WHERE  t.terrakey IN (" + IN + ") ORDER BY t.target";

            m_dataRetriever.FillReaderConsumer(terraBak, sql1);

            // A terrakey without a row, or a list with duplicates, makes the counts differ. The
            // exception then triggers the rollback in UpdatePlan.
            if (terraBak.Rows.Count != tksNotice.Count) {
                throw new ApplicationException("diff count of tks and found notices");
            }
            // list order now corresp. to target all.target
            List<BakFmtvTerraGxData> notices = GenericUtils.GetGenericList<BakFmtvTerraGxData>(terraBak.Rows);
            // Notice rows become plain recorded rows: the modification fields are cleared and
            // target is set to Int32.MaxValue.
            foreach (BakFmtvTerraGxData r in notices) {
                r.mod_type = "";
                r.amend_type = RECORDED;
                r.intent = RECORDED;
                r.is_notice = FALSE;
                r.stage = RECORDED;
                r.target = Int32.MaxValue;
                r.d_updated = DateTime.Now;
                r.src_update = "PRILATRO";
            }

            IN = DBUtil.GetCommaDelimitedStr(tksTarget);
            BakFmtvTerraGxConsumer terra1Bak = new BakFmtvTerraGxConsumer();
            string sql2 = "SELECT " + terra1Bak.FieldsForSQL + " FROM " + tbl +
                    " t WHERE  t.terrakey IN (" + IN + ") ORDER BY t.terrakey";

            m_dataRetriever.FillReaderConsumer(terra1Bak, sql2);

            if (terra1Bak.Rows.Count != tksTarget.Count) {
                throw new ApplicationException("diff count of tks and found targets");
            }

            List<BakFmtvTerraGxData> targets = terra1Bak.Rows;
            int i = 0;
            // assgn_id is always copied. For minor modifications the target's received and
            // recognition dates are kept, while for major ones d_recog becomes the publication
            // date and d_rcv stays as on the notice.
            foreach (BakFmtvTerraGxData r in targets) {
                notices[i].assgn_id = r.assgn_id;
                if (!isMajor) {
                    notices[i].d_rcv = r.d_rcv;
                    notices[i].d_recog = r.d_recog;
                } else {
                    notices[i].d_recog = date;
                }
                i++;
            }
            // Only the notice rows are written. The target rows are left as they are here;
            // UpdatePlan backs them up and deletes them afterwards.
            m_dataRetriever.Update(tbl, terraBak.Rows);

        }

    }
}
