/*
 * Declares contracts only, with no method bodies. A holder interface exposes four settable
 * DataProvider slots. The large DataProvider contract covers reading, updating, exporting and
 * deleting notice, coordination, examination-result, publication-queue and special-section data.
 * IDataRetriever extends data.IGenericDataProvider with raw scalar and object queries, the open
 * connection and table-name affixes. A launcher interface shows allotments by contour. Because
 * these are interfaces, any shared state, call order or transaction rule belongs to the
 * implementing classes, and changing a signature here forces every implementer and caller to
 * change with it.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using brivodex.br.ge06.utils;
using System.Collections;
using brivodex.br.ge06.sql;
using System.Data;
using System.Runtime.Remoting.Messaging;

namespace brivodex.br.ge06
{
    /// <summary>
    /// Holds four independent DataProvider references behind get/set properties, so each slot can
    /// be swapped or left null on its own without touching the others.
    /// </summary>
    public interface DataProviders
    {
        /// <summary>
        /// Each slot is typed as the full DataProvider contract, so the slot a caller picks, not
        /// the member called, decides which implementation answers.
        /// </summary>
        DataProvider dpD { get; set; }
        DataProvider dpA { get; set; }
        DataProvider dpOS { get; set; }
        DataProvider dpLFMF { get; set; }
    }

    /// <summary>
    /// Results come back in three shapes: typed lists, untyped ArrayList, and raw DataSet or
    /// DataTable. Callers of the DataTable members depend on column names that this contract does
    /// not fix.
    /// </summary>
    public interface DataProvider
    {
        Dictionary<int, List<int>> GetNoticesToBeDeletedWithOneMonthEarlyWarning();

        //WebProcesses
        System.Data.DataSet retrieveLfMfDetails(int terrakey);

        /// <summary>
        /// Takes the same three filters as RetrieveNoticesForWhichCoordStatusMustBeOverridden. One
        /// returns CoordData rows and the other returns terrakeys, so the two can be run over the
        /// same selection.
        /// </summary>
        List<CoordData> GetDigitalCoordToBeDeleted(string coord_status, string adm, List<int> terrakeys);

        DataTable GetCoordSummaryCtrlTable(WebSelectionParamFilter webSelectionParam);

        DataSet GetSummaryTableForWebNoticesUnderTreatement(WebSelectionParamFilter webSelPar);

        //WebProcesses
        void CopyRrcRmksForConverted(string Adm, string AdmAllotId, List<int> tksNotice);

        void InsertGE06LogData(List<GE06logData> ge06logData);

        Dictionary<string, bool> GetAuthorizedUsedForWebUpdates();

        TerRaKeyAndNoticeType GetTerRaKeyAndNoticeTypeFromAdmRefID(string adm_ref_id);

        List<FmtvStatusData> GetNoticesInReviewQ(string sfn_id);

        System.Data.DataTable RetrieveNoticesByAdmRefIdRecordedInPlanDataSet(string adm, string adm_ref_id, DateTime d_rcv);

        System.Data.DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt4DataSet(string adm, string adm_allot_id);

        System.Data.DataTable RetrieveRelatedNoticesAlreadyInDBForConformityExamArt5DataSet(string adm, string sfn_id, DateTime d_rcv);

        System.Data.DataTable RetrieveRelatedNoticesAlreadyInDBForCoordExamDataSet(string adm, string sfn_id, DateTime d_rcv);

        /// <summary>
        /// The is40days switch mirrors the isAfter40Days flag taken by
        /// UpdateDatabaseAfterCoordCheck and UpdateDatabaseAfterCoordCheckOK.
        /// </summary>
        System.Data.DataTable RetrieveNoticesForCoordCheckDataSet(bool is40days);

        System.Data.DataTable RetrieveNoticesForConformityExamArt4DataSet();

        System.Data.DataTable RetrieveNoticesForConformityExamArt5BulkDataSet();

        System.Data.DataTable RetrieveNoticesForConformityExamArt5DataSet();

        /// <summary>
        /// Overload of the parameterless method above, narrowed by a receipt date.
        /// </summary>
        System.Data.DataTable RetrieveNoticesForConformityExamArt5DataSet(DateTime d_rcv);

        System.Data.DataTable RetrieveNoticesForPlanningExerciseDataSet(List<string> adms);

        /// <summary>
        /// Same as the list-only overload, with an extra list of frequency ranges to narrow the
        /// selection.
        /// </summary>
        System.Data.DataTable RetrieveNoticesForPlanningExerciseDataSet(List<string> adms, List<FreqRangeStr> freqs);

        System.Data.DataTable RetrieveNoticesForConformityExamArt5AllDataSet();

        /// <summary>
        /// Overload of the parameterless form, restricted to one adm string.
        /// </summary>
        System.Data.DataTable RetrieveNoticesForConformityExamArt5AllDataSet(string adm);

        System.Data.DataTable RetrieveNoticesForCoordExamDataSet();

        System.Data.DataTable RetrieveAmendmentNoticesDataSet();

        System.Data.DataTable RetrieveTB5NoticesDataSet();

        /// <summary>
        /// Takes a list of adms plus a receipt date. The overload further down takes one adm string
        /// and no date.
        /// </summary>
        System.Data.DataTable GetPotentiallyAffectedOSInAdms(List<string> admWithin1000Km, DateTime dateOfReceipt);
        System.Data.DataTable GetPotentiallyAffectedOSInCountries(List<string> countriesWithin1000Km);

        List<string> GetAdmsFromOSTerrakeys(List<int> tkeysList);

        /// <summary>
        /// Returns the pass or fail result and hands back three string lists and a review-queue
        /// flag through out parameters. C# requires every implementation to assign all four out
        /// values on every return path, including early returns.
        /// </summary>
        bool isCoordCheckOK(int terrakey, out List<string> coordRequired, out List<string> coordCompleted, out List<string> objectionBy, out bool isForReviewQ);

        /// <summary>
        /// The isCoordCompleted flag matches the one taken by PopulateFmtvCoordLookup, which fills
        /// a caller-owned dictionary instead of returning a list.
        /// </summary>
        List<string> RetrieveCoordFromNotice(int terrakey, bool isCoordCompleted);

        void updateDBWithAllotSFNIdIfNecessary(string Adm, string AssocAllotSfnId, string AdmAllotId);

        System.Data.DataTable RetrieveNoticeDataSet(int terrakey);

        System.Data.DataTable RetrieveRelatedAllotmentNoticesDataSet(int terrakey);

        System.Data.DataTable RetrieveRelatedAssignmentNoticesDataSet(int terrakey);

        System.Data.DataTable RetrieveRelatedSFNNoticesDataSetForWeb(int terrakey,int target);
        
        /// <summary>
        /// The isForCoord and isForArt5 flags are shared with RetrieveNoticeDataSetLinkedToAllot
        /// below, which selects by allotment reference instead of SFN.
        /// </summary>
        System.Data.DataTable RetrieveNoticeDataSetSFN(string adm, string sfn, DateTime d_rcv, bool isForCoord, bool isForArt5);

        System.Data.DataTable RetrieveNoticeDataSetLinkedToAllot(string adm, string allotRefId, DateTime d_rcv, bool isForCoord, bool isForArt5);

        System.Data.DataTable RetrieveNoticeDataSetAdmRefId(string adm, string sfn, DateTime d_rcv);

        System.Data.DataTable RetrieveAllNoticesDataSetSFNForCoordCheck(string adm, string sfn);

        bool IsInConformityReviewQ(int terrakey);

        /// <summary>
        /// Keys the result by DateTime, each date holding a list of strings.
        /// UpdateD1For30DaysPeriod takes a DateTime plus terrakeys for the same 30-day handling.
        /// </summary>
        Dictionary<DateTime,List<string>> GetAssignmentsInConformityReviewQFor30days();

        List<int> DeleteRelatedArt4NoticeFromConformityReviewQIfNecessary(String sfnID);

        void DeleteArt4Notice(int terrakey, GE06logData ge06logData);

        /// <summary>
        /// Bulk form of DeleteArt4Notice, with terrakeys and log entries in two separate lists.
        /// Nothing in the signature ties their lengths or order together, so the implementer and
        /// caller must agree on how entries correspond.
        /// </summary>
        void DeleteArt4Notices(List<int> terrakey, List<GE06logData> ge06logData);

        /// <summary>
        /// Receives terrakeys and log entries as parallel lists, like DeleteArt4Notices.
        /// </summary>
        void UpdateD1For30DaysPeriod(DateTime d1, List<int> terrakey, List<GE06logData> ge06logData);

        /// <summary>
        /// Returns a string-to-int map. BulkImportAllTablesFromProd returns the same shape without
        /// taking a database name.
        /// </summary>
        Dictionary<string, int> BulkImport(string msAccessDBName);

        Dictionary<string, int> BulkImportAllTablesFromProd();

        void UpdateDatabaseForModificationWhichDoesNotRequireCoordExam(int terrakey, bool isToBePutInPartB);
        
        /// <summary>
        /// Combined entry point next to the separate OK and Fails methods. The Fails variant takes
        /// no after-40-days flag.
        /// </summary>
        void UpdateDatabaseAfterCoordCheck(bool isOK, bool isAfter40Days, List<int> terrakey);

        void UpdateDatabaseAfterCoordCheckOK(bool isAfter40Days, List<int> terrakey);

        void UpdateDatabaseAfterCoordCheckFails(List<int> terrakey);

        /// <summary>
        /// Takes three separate terrakey lists, so callers must sort notices into the right list
        /// before calling.
        /// </summary>
        void SendNoticesInCoordCheckReviewQ(List<int> terrakeyAmend, List<int> terrakeyTB3, List<int> terrakeysCoordToBeLeftInCoordObjections);
        
        /// <summary>
        /// RemovePubRequest lets one call either keep or drop the related publication request along
        /// with the review-queue removal.
        /// </summary>
        void RemoveNoticesFromCoordCheckReviewQ(List<int> terrakey, List<GE06logData> ge06logData, bool RemovePubRequest);

        /// <summary>
        /// The terrakey is passed as a string here, unlike the int used elsewhere, so callers
        /// convert it before calling.
        /// </summary>
        System.Data.DataSet executeStoredProcedureForGE06TestDB(string procedureName, string terrakey, string TestPackageId);

        System.Data.DataSet executeStoredProcedureForGE06WebPub(string procedureName, string terrakey, string ss_no, string brific_no);

        void executeStoredProcedure(string procedureName);

        /// <summary>
        /// The three special-section lookups share the isArt5 switch and differ only in which plan
        /// family they cover.
        /// </summary>
        List<int> GetAvailableSpecialSectionsDigital(bool isArt5);

        List<int> GetAvailableSpecialSectionsAnalog(bool isArt5);

        List<int> GetAvailableSpecialSectionsOS(bool isArt5);

        void ExportMDBArt4TestNoticesWithRelated(string dir, string fileName, int TestPackageId, List<NoticeData> AllNotices);

        void ExportMDBForSpecSecAnalog(string dir, AnalogSelectionParams sp, bool includeArt5, bool append, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs);

        /// <summary>
        /// The sqlQueryProvider parameter is typed object, matching the return type of
        /// GetSqlQueryProvider, so its value can be passed straight through.
        /// </summary>
        void ExportMDBForSpecSec(string dir, DigitalSelectionParams sp, bool includeArt5, bool append, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs, List<string> queryForRelatedInPlan, object sqlQueryProvider);

        void ExportMDBForProcessing(string dir, string mdb);

        void ExportMDBForDigital(string dir, string mdb, DigitalSelectionParams sp);

        void ExportMDBForLeroy(string dir, string mdb, DigitalSelectionParams sp);

        void ExportMDBForAnalog(String dir, string mdb, AnalogSelectionParams sp);

        /// <summary>
        /// Two overloads: this one writes to a named mdb and takes an isSilent flag. The other
        /// writes to a directory, reports through an AbstractStringBuilder and returns a bool.
        /// </summary>
        void ExportMDBForBRIFIC(string dir, string mdb, bool isSilent);

        bool ExportMDBForBRIFIC(string dir, AbstractStringBuilder sb);

        void ExportMDBForTPR(string dir, string mdb);

        void ExportMDBForGE75(string dir, string mdb);

        /// <summary>
        /// Adds an isArt5 switch to the two-argument GE75 export above.
        /// </summary>
        void ExportMDBForGE75(string dir, string mdb, bool isArt5);
 
        /// <summary>
        /// Nine positional parameters, seven of them bool, so argument order must be checked
        /// carefully at each call site.
        /// </summary>
        void ExportMDBForDigitalBackwardCompatible(string dir, string mdb, string adm, bool isArt5, bool isArt4AndArt5, bool includeAnalog, bool includeResults, bool includeRmks, bool include_C7_F7);
        
        void ExportMDBForOS(string dir, string mdb, OSSelectionParams sp);

        void ExportMDBForSpecSecLfMf(string dir, AnalogSelectionParams sp, bool includeArt5, bool append, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs);

        void ExportMDBForSpecSecOS(string dir, OSSelectionParams sp, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs);

        /// <summary>
        /// Writes back the same BakFmtvTerraGxData type that GetDigitalPlanCommonData returns for a
        /// terrakey, so the pair supports a read-modify-write cycle.
        /// </summary>
        void UpdateDigitalPlanCommonData(BakFmtvTerraGxData commonData);

        BakFmtvTerraGxData GetDigitalPlanCommonData(int terrakey);

        
        void UpdateGE06MaestroData(GE06MaestroData ge06MaestroData);

        /// <summary>
        /// The Assign and Allot variants share one parameter shape and differ only in passing a
        /// site name or an allotment name.
        /// </summary>
        void UpdateTargetDataForAdministrativeAmendmentsAssign(List<CoordData> NewCoord, List<FmtvRemarksData> fmtvRmksData, BakFmtvTerraGxData assgnData, string site_name, int terrakey);

        void UpdateTargetDataForAdministrativeAmendmentsAllot(List<CoordData> NewCoord, List<FmtvRemarksData> fmtvRmksData, BakFmtvTerraGxData assgnData, string allot_name, int terrakey);

        void UpdateStageForWaitingReviewQ(List<int> tks, string newStage);

        /// <summary>
        /// Insert and UpdateGE06MaestroData take the same type. GetGE06MaestroData fetches a record
        /// by a guid string, and the in-process and pending lookups return lists.
        /// </summary>
        void InsertGE06MaestroData(GE06MaestroData ge06MaestroData);

        // GE06 SpecSec
        GE06SSLogData GetGE06SSLogData(string ss_no, string brific_no, BroadcastingPlan broadcastingPlan);
        /// <summary>
        /// Get and Update take a BroadcastingPlan, while InsertGE06SSLogData takes only the log
        /// data.
        /// </summary>
        void UpdateGE06SSLogData(GE06SSLogData ge06SSLogData, BroadcastingPlan broadcastingPlan);

        void InsertGE06SSLogData(GE06SSLogData ge06SSLogData);

        GE06MaestroData GetGE06MaestroData(string guid);

        List<GE06MaestroData> GetInProcessGE06MaestroData();

        List<GE06MaestroData> GetPendingGE06MaestroData();

        BakRrcAllotmentData GetAllotmentData(int terrakey);

        List<BakRrcSubAreaData> GetSubAreaData(int allotkey);

        List<BakRrcContourData> GetAllotmentContourData(string adm, string ctry, List<string> contourIds);

        /// <summary>
        /// Overload by terrakey, alongside the one that selects contours by adm, country and a list
        /// of contour ids.
        /// </summary>
        List<BakRrcContourData> GetAllotmentContourData(int terrakey);

        List<List<ContourPtData>> GetContourData(DigitalPlanData d);

        CoordExamResultsData GetCoordExamResultsData(int Terrakey);

        ConformityExamResultsData GetConformityExamResults(int Terrakey);

        ConformityExamArt4ResultsData GetConformityExamArt4Results(int Terrakey);

        void InsertConformityExamArt4Results(ConformityExamArt4StageAndResultsData data, string conformityReason);

        void InsertConformityExamResults(ConformityExamStageAndResultsData data, string conformityReason);

        void InsertCoordExamResults(CoordExamStageAndResultsData data);

        /// <summary>
        /// One deletion method serves both result kinds; the isArt4 flag picks which.
        /// </summary>
        void DeleteConformityExamResults(List<FmtvStatusData> stata, bool isArt4);

        void DeleteCoordExamResults(List<FmtvStatusData> stata);

        List<int> RetrieveNoticesForWhichCoordStatusMustBeOverridden(string coord_status, string adm, List<int> terrakeys);

        List<string> RetrieveSubmittingAdmsForNoticesInCoordForGivenSS(string pub_no, string pub_part);

        List<string> RetrieveAdmsCoordRequiredForNoticesInCoordForGivenSS(string pub_no, string filter, string pub_part);

        void UpgradeCoordInfo(List<CoordData> coordDataToBeDeleted, List<CoordData> coordDataToBeAdded, List<FmtvRemarksData> fmtvRmks, List<GE06logData> ge06logData);

        /// <summary>
        /// Extends UpgradeCoordInfo with a terrakey list and an expiry date, keeping the same
        /// delete-add-remarks-log lists in the same order.
        /// </summary>
        void UpgradeCoordInfoAndSetExpiryDate(List<int> tkeys, List<CoordData> coordDataToBeDeleted, List<CoordData> coordDataToBeAdded, List<FmtvRemarksData> fmtvRmks, List<GE06logData> ge06logData, DateTime dExpiry);

        bool IsPostPubDone(int circ);

        bool IsAssnCircDone(int circ);

        void UpdatePlan(DebugInfo di, bool isPreview);

        /// <summary>
        /// Takes no arguments, unlike UpdatePlan, so whatever it reverses must be identified from
        /// stored state rather than from the caller.
        /// </summary>
        void UnUpdatePlan();

        int GetMaxSpecSecFromPubQueue(string prefix);

        int GetNextSpecSecNumberGE06();

        /// <summary>
        /// Returns a raw DataSet. HasCoordExamResults answers only whether results exist, and
        /// GetCoordExamResultsData returns the typed form.
        /// </summary>
        DataSet GetCoordExamResults(int terrakey);

        bool HasCoordExamResults(int terrakey);

        List<FmtvFdgData> GetFdgs(int terrakey);
        List<FmtvFdgData> GetFdgsOS(int terrakey);

        List<FmtvFdgRefData> GetFdgRefs(int terrakey);
        List<FmtvFdgRefData> GetFdgRefsOS(int terrakey);

        NoticeRrcRmksData GetNoticeRrcRmks(int terrakey);

        List<NoticeFmtvAntDiagData> GetNoticeFmtvAntDiag(int terrakey);

        List<NoticeFmtvAntHgtData> GetNoticeFmtvAntHgt(int terrakey);

        NoticeFmtvTerraData GetNoticeFmtvTerra(int terrakey);

        NoticeFmtvOpPrdData GetNoticeFmtvOpPrd(int terrakey);

        /// <summary>
        /// The three GetSpecSecGE06*Terrakeys families each take a special-section number, then
        /// narrow by adm and then by pub_part. The ByPart forms narrow by pub_part without an adm.
        /// </summary>
        List<int> GetSpecSecGE06DTerrakeys(int specSec);

        List<int> GetSpecSecGE06DTerrakeys(int specSec, String adm);

        List<int> GetSpecSecGE06DTerrakeys(int specSec, String adm, String pub_part);

        List<int> GetSpecSecGE06DTerrakeysByPart(int specSec, String pub_part);

        List<int> GetSpecSecGE06ATerrakeys(int specSec);

        List<int> GetSpecSecGE06ATerrakeys(int specSec, String adm);

        List<int> GetSpecSecGE06ATerrakeys(int specSec, String adm, String pub_part);

        List<int> GetSpecSecGE06ATerrakeysByPart(int specSec, String pub_part);

        List<int> GetSpecSecGE06LTerrakeys(int specSec);

        List<int> GetSpecSecGE06LTerrakeys(int specSec, String adm);

        List<int> GetSpecSecGE06LTerrakeys(int specSec, String adm, String pub_part);

        List<int> GetSpecSecGE06LTerrakeysByPart(int specSec, String pub_part);

        /// <summary>
        /// In each affecting-terrakeys pair, the one-adm overload filters only by affected adm, and
        /// the two-adm overload also filters by affecting adm.
        /// </summary>
        List<int> GetSpecSecGE06DAffectingTerrakeys(int specSec, String affectedAdm);

        List<int> GetSpecSecGE06DAffectingTerrakeys(int specSec, String affectedAdm, String affectingAdm);

        List<int> GetSpecSecGE06AAffectingTerrakeys(int specSec, String affectedAdm);

        List<int> GetSpecSecGE06AAffectingTerrakeys(int specSec, String affectedAdm, String affectingAdm);

        List<int> GetSpecSecGE06LAffectingTerrakeys(int specSec, String affectedAdm);

        List<int> GetSpecSecGE06LAffectingTerrakeys(int specSec, String affectedAdm, String affectingAdm);

        List<SpecSecAffectingData> GetSpecSecGE06DAffectedData(int specSec);

        List<SpecSecAffectingData> GetSpecSecGE06DAffectingData(int specSec, String adm);

        List<SpecSecAffectingData> GetSpecSecGE06AAffectedData(int specSec);

        List<SpecSecAffectingData> GetSpecSecGE06AAffectingData(int specSec, String adm);

        List<SpecSecAffectingData> GetSpecSecGE06LAffectedData(int specSec);

        List<SpecSecAffectingData> GetSpecSecGE06LAffectingData(int specSec, String adm);

        int GetSSToBeExported();

        List<SpecSecGE06DData> GetSpecSecGE06DData(int specSec);

        List<SpecSecGE06AData> GetSpecSecGE06AData(int specSec);

        List<SpecSecGE06LData> GetSpecSecGE06LData(int specSec);


        int GetSpecSecNumber(int circ, String pub_prefix);

        int GetSpecSecGE06LNumber(int circ);

        void AssignCirc(DebugInfo di, bool isPreview, int circ, int specSecGE06, DateTime pubDate);

        /// <summary>
        /// Takes no arguments, like UnUpdatePlan, and is the counterpart of AssignCirc.
        /// </summary>
        void UnAssignCirc();


        /// <summary>
        /// Clears the publication queue for the final or non-final run. RemoveFromPubQueue removes
        /// only the given rows, and InsertIntoPubQueue adds rows.
        /// </summary>
        void RemoveAllFromPubQueue(bool isFinal);

        void RemoveFromPubQueue(List<PubQueueData> rows);

        /// <summary>
        /// The same property name appears on IDataRetriever, so one class implementing both
        /// interfaces can satisfy both with a single public property.
        /// </summary>
        bool ReadOnly { get; }

        void InsertIntoPubQueue(List<PubQueueData> rows);

        /// <summary>
        /// Candidate and selected methods return untyped ArrayList, so callers must cast each
        /// element to the element type the implementation stores.
        /// </summary>
        ArrayList GetDigitalPlanCandidatesForPub(bool isFinal);

        ArrayList GetAnalogPlanCandidatesForPub(bool isFinal);

        List<int> GetDigitalPlanCandidatesForInitPubTerrakeys();

        List<int> GetDigitalPlanCandidatesForFinalPubSlowTrackTerrakeys();

        List<int> GetDigitalPlanCandidatesForFinalPubFastTrackTerrakeys();

        List<int> GetDigitalPlanCandidatesForFinalPubSuppressTerrakeys();

        ArrayList GetDigitalPlanSelectedForPub(bool isFinal);

        List<int> GetDigitalPlanSelectedForPubTerrakeys(bool isFinal);

        ArrayList GetAnalogPlanSelectedForPub();

        ArrayList GetAnalogPlanSelectedForPub(bool isFinal);

        ArrayList GetAnalogPlanPublishedDoc(int specSec);

        ArrayList GetDigitalPlanSelectedForPub();

        ArrayList GetDigitalPlanSelectedForPubDoc();

        ArrayList GetDigitalPlanPublishedDoc(int specSec);

        List<int> GetAnalogPlanSelectedForPubTerrakeys();

        List<int> GetDigitalPlanSelectedForPubTerrakeys();

        List<int> GetDigitalPlanAllTerrakeys();

        /// <summary>
        /// The isPublic flag is shared by the notices and recorded lookups.
        /// </summary>
        List<int> GetDigitalPlanNoticesTerrakeys(bool isPublic);
        List<int> GetDigitalPlanRecordedTerrakeys(bool isPublic);

        List<AntHgtData> GetDigitalAntHgt(string filter);

        List<AntDiagData> GetDigitalAntDiag(string filter);

        /// <summary>
        /// Overload by terrakey of the filter-string form above. GetDigitalAntDiag follows the same
        /// pattern.
        /// </summary>
        List<AntHgtData> GetDigitalAntHgt(int terrakey);

        List<AntDiagData> GetDigitalAntDiag(int terrakey);

        List<CoordData> GetDigitalCoord(int terrakey);

        List<CoordData> GetFxmCoord(int terrakey);

        List<CoordData> GetDigitalCoordNotifiedForPubDoc();

        List<CoordData> GetDigitalCoordRequiredForPubDoc();

        List<CoordData> GetAnalogCoordNotifiedForPubDoc();

        List<CoordData> GetAnalogCoordRequiredForPubDoc();

        List<CoordData> GetOSCoordNotifiedForPubDoc();

        List<CoordData> GetOSCoordRequiredForPubDoc();

        List<FmtvRemarksData> GetFmtvRemarks(int terrakey);

        List<FmtvRemarksData> GetFxmRemarks(int terrakey);

        List<PubHistWithDateData> GetPubHistWithDate(int terrakey);

        List<PubHistWithDateData> GetPubHistWithDateOS(int terrakey);

        List<BakRrcRmksData> GetAllPlanRmks();

        /// <summary>
        /// Single-string overload of the list-plus-date method near the top. It takes no receipt
        /// date, and how several adms fit into one string is left to the implementer.
        /// </summary>
        DataTable GetPotentiallyAffectedOSInAdms(string adms);

        /// <summary>
        /// Ends the provider's use. Calling other members after Close is not covered by this
        /// contract.
        /// </summary>
        void Close();

        DataTable retrieveTerrakeyFromAdmRefID(string adm_ref_id, string adm, int category);

        DataSet retrieveOSDetails(int terrakey);

        DataSet retrieveAnalogDetails(int terrakey);

        DataSet retrieveSFNInfo(string sfnID, string fragment);

        DataSet retrieveDigitalAssignDetails(int terrakey);

        DataSet retrieveDigitalAllotDetails(int terrakey);

        DataSet retrieveTerRaKeyDataSet(string assoc_allot_id);

        DataSet retrieveTerRaKeyDataSetFromAdmAllotId(string adm, string assoc_allot_id);

        DataSet retrieveResultStatisticsByAdm(string adm);

        DataSet retrieveResultStatistics2ByAdm(string adm);

        DataSet retrieveRequirementWithSameSubAreaAsBorder(string ctry);

        DataSet retrieveRequirementWithSameSubAreaAsContour(int contourkey);
        ArrayList retrieveAdminRefIdList();

        /// <summary>
        /// The out_fr parameter has no out keyword. The method can hand data back through it only
        /// by changing the members of the passed object, and only if FreqRange is a reference type.
        /// </summary>
        int GetTerrakeyAndFreqRangeFromAdmRefIdForDigital(string adm, string admRefId, FreqRange out_fr);

        int GetBRIFICNumber();

        bool IsDigitalPlanEntry(string adm, string adm_ref_id);

        // WebProcesses
        DataSet GetDataSet(string query);

        /// <summary>
        /// Like GetDataSet, takes a full query string and returns the first shape chosen by the
        /// implementer, here a DataTable.
        /// </summary>
        DataTable GetDataTable(string query);

        DataSet GetOSDetails11Or12(int Terrakey);

        DataSet GetOSDetails13(int Terrakey);

        DataSet GetOSDetails14(int Terrakey);

            
        List<DigitalPlanData> GetDigitalPlan(String filter);

        List<DigitalPlanData> GetDigitalPlanOrMIFR(DigitalSelectionParams sp);

        ArrayList GetOSPlan(String filter);

        ArrayList GetOSPlan(List<int> tks);

        /// <summary>
        /// Third GetOSPlan overload, beside the filter string and terrakey list. GetOSPlanFull
        /// takes the same selection but returns typed OSData.
        /// </summary>
        ArrayList GetOSPlan(brivodex.br.ge06.utils.OSSelectionParams sp);

        List<OSData> GetOSPlanFull(brivodex.br.ge06.utils.OSSelectionParams sp);

        List<OSRxTxAntGeoPtData> GetOSG13RxData(int terrakey);

        List<OSOpAgcyData> GetOSOpAgcy(int terrakey);

        List<OSNatSrvData> GetOSNatSrv(int terrakey);

        List<OSSystemTypeData> GetOSSystemType(int terrakey);

        ArrayList GetAnalogPlanOrMIFR(AnalogSelectionParams sp);

        int GetNumberOfRecordsForSpecialSection(AnalogSelectionParams sp);

        void UpdatePubHist(List<PubHistData> pubHistData);

        bool IsAuthorizedUserForAssignCirc();

        /// <summary>
        /// DictionaryEntry carries an untyped Key and Value, so callers must cast both.
        /// </summary>
        DictionaryEntry GetTerraKeyRelatedTargetPlanEntry(string plan_adm_ref_id);

        DictionaryEntry GetTerraKeyRelatedTargetPlanEntryGE06A(int terrakey);

        System.Data.DataTable GetSFNMembers(string sfn_id);

        System.Data.DataTable GetOSFeaturesForWeb(string filter);

        EquivalentNoticeType GetEquivalentNoticeType(int terrakey);

        /// <summary>
        /// returns type, terrakey
        /// </summary>
        /// <param name="adm_ref_id"></param>
        /// <returns></returns>
        System.Data.DataTable GetTerRaKeyAndIntent(string adm_ref_id);

        bool HasTerrakey(int terrakey);

        /// <summary>
        /// Returns object, so the value has no compile-time type; it matches the sqlQueryProvider
        /// parameter of ExportMDBForSpecSec.
        /// </summary>
        object GetSqlQueryProvider();

        // For the PopUps
        GE75Stats GetGE75Stats();

        int GetConformityFindingCount(bool isArt5, bool isFav);

        /// <summary>
        /// Takes the same two flags as GetConformityFindingCount, returning the matching terrakeys
        /// instead of only their count.
        /// </summary>
        List<int> GetConformityFindingTerrakeys(bool isArt5, bool isFav);

        // ConformityExam support

        void StoreNoticeDatas(List<NoticeData> dd);

        /// <summary>
        /// This Populate method and the three after it fill a dictionary the caller creates and
        /// passes in, rather than returning one. Whether existing entries are kept, overwritten or
        /// duplicated is left to the implementer.
        /// </summary>
        void PopulateFreqAndCoords(bool isNotice, bool isArt5, string adm, bool isGE06DRelated, Dictionary<FreqAndCoord, List<int>> facs);

        void PopulateAdmRefIdLookup(bool isNotice, bool isArt5, string adm, bool isGE06DRelated, Dictionary<string, int> admRefIds);

        void PopulateFmtvCoordLookup(bool isCoordCompleted, Dictionary<int, List<string>> coords);

        void PopulateFmtvFdgLookup(bool isConformity, Dictionary<int, bool> fdgs);

        /// <summary>
        /// returns points for every tx assignment; first and last are the same
        /// </summary>
        /// <param name="tks"></param>
        /// <returns></returns>
        List<GeoPoint> GetDigitalAssignmentPoints(List<int> tks);

        /// <summary>
        /// returns points for every contour; first and last are the same
        /// </summary>
        /// <param name="tks"></param>
        /// <returns></returns>
        List<List<GeoPoint>> GetDigitalAllotmentPoints(List<int> tks);

        /// <summary>
        /// dir is where the .tab files are written
        /// toBackward, if true, 2d coord system output else, 1d coord system(except FLAG_UNIX false says "use ESRI style")
        /// 
        /// Import GE75 txt file, Import GE85 stats, Convert to MDB, GE75
        /// </summary>
        /// <param name="dir"></param>
        void GenerateFilesForGE75(string dir, bool toBackward, int circ, bool unixStyle);

        /// <summary>
        /// Its result can serve as the circ argument of GenerateFilesForGE75.
        /// </summary>
        int GetBRIFICNumberBestGuessForGE75();

        /// <summary>
        /// The compatibility, output and interference queries all take a filter string plus an
        /// isUHF switch.
        /// </summary>
        ArrayList GetDigitalCompatibility(string filter, bool isUHF);

        ArrayList GetD2OCompatibility(string filter, bool isUHF);

        ArrayList GetO2DCompatibility(string filter, bool isUHF);

        DigitalOutputAndContourDatas GetDigitalOutput(string filter, bool isUHF);

        DigitalAnalysisAndContourDatas GetDigitalAffected(String filter, bool isUHF);

        DigitalAnalysisAndContourDatas GetDigitalInterferers(String filter, bool isUHF);

        List<OSOutputData> GetOSInterfOrAffected(String filter, bool isUHF);
    }
    

    /// <summary>
    /// Narrow contract for raw access on top of data.IGenericDataProvider: direct queries, the open
    /// connection and table-name affixes.
    /// </summary>
    public interface IDataRetriever : data.IGenericDataProvider
    {
        bool ReadOnly { get; }

        /// <summary>
        /// Same signature as the DataProvider member, so a class implementing both interfaces needs
        /// only one public method.
        /// </summary>
        bool IsAuthorizedUserForAssignCirc();

        /// <summary>
        /// Returns the query result as int. GetObject below returns it as object, leaving
        /// conversion to the caller.
        /// </summary>
        int GetScalar(string query);

        Object GetObject(string query);

        /// <summary>
        /// Read-only property exposing the underlying DbConnection, so callers can issue commands
        /// on it directly.
        /// </summary>
        DbConnection Connection { get; }

        /// <summary>
        /// TablePrefix and TableSuffix are settable string properties on the retriever.
        /// </summary>
        string TablePrefix { get; set; }

        string TableSuffix { get; set; }
    }

    /// <summary>
    /// Offers two ways to show allotments that use a contour: by numeric contour key or by a geo
    /// string.
    /// </summary>
    public interface IAllotmentDetailsFormsLauncher
    {
        /// <summary>
        /// The int key form matches the contourkey parameter of
        /// retrieveRequirementWithSameSubAreaAsContour.
        /// </summary>
        void ShowAllotmentsHavingContour(int contourkey);

        void ShowAllotmentsHavingContour(String geo);
    }

}
