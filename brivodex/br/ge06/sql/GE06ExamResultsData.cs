using System;
using System.Collections.Generic;
using brivodex.br.ge06;

namespace brivodex.br.ge06.sql
{
    /// <summary>
    /// This base class provides a standardized result from all web service calls.
    /// including ConformityOrRev() and others.
    /// Note that this class will be seen at the Web Service client side.
    /// If you change this class, we will need to re-run wsdl.exe and cache.exe.
    /// See the readme.txt for more details.
    /// </summary>
    public class BaseWSResults
    {
        /// <summary>
        /// True indicates that the exam is completed without issues.
        /// </summary>
        public bool IsExamOK;

        /// <summary>
        /// Human readable error message
        /// </summary>
        public string ErrorMsg;
    }

    /// <summary>
    /// This base class provides a standardized result from the web services
    /// including ConformityOrRev() and others.
    /// </summary>
    public class BaseExamResultsData: BaseWSResults
    {
        /// <summary>
        /// Host station location
        /// </summary>
        public RefPtData RefPtData;

        /// <summary>
        /// A list of administrations over 1000km with OS
        /// </summary>
        public List<AdmIn1000Data> AdmsIn1000;
    }
    
    /// <summary>
    /// This class encapsulates the results given by the GE06 OS Conformity exam.
    /// Note that this class will be seen at the Web Service client side.
    /// </summary>
    public class GE06ExamResultsData: BaseExamResultsData
    {
        /// <summary>
        /// Notices used by the exam
        /// </summary>
        public List<NoticeGroupData> NoticesInGroup;

        /// <summary>
        /// A list of geometrical contours and their relevant points.
        /// </summary>
        public List<GeomContourPtFullData> GeomContours;

        /// <summary>
        /// A list of FS contours and their relevant points.
        /// </summary>
        public List<FSContourPtFullData> FSContours;
    }

    public class OSRxExamResultsData : BaseExamResultsData
    {
        /// <summary>
        /// Geom contour of the OS
        /// </summary>
        public GeomContourPtFullData GeomContour;

        /// <summary>
        /// FS contour of the OS
        /// </summary>
        public FSContourPtFullData FSContour;

        public List<AdmAffectedBroadData> AdmAffectedBroad;

        public ServiceAreaWS ServiceArea;

        /// <summary>
        /// Raw location data (without an administration code)
        /// </summary>
        public GeoSiteWS geoSite;
    }

    public class OSTxExamResultsData : OSRxExamResultsData
    {
    }

    /// <summary>
    /// This class encapsulates the exam results for IsInterferenceIncreased() exam.
    /// </summary>
    public class IsInterferenceIncreasedResultData : BaseWSResults
    {
        /// <summary>
        /// True indicating interference has been increased.
        /// </summary>
        public bool IsInterferenceIncreased;

        /// <summary>
        /// True indicates that conformity exam was required before calculating 
        /// whether or not the interference is increased.
        /// </summary>
        public bool WasConformityExamRun;

        /// <summary>
        /// Encapsulates ConformityExamStageAndResultsData at debug level
        /// </summary>
        public ConformityExamResultsData ConformityExamResults;
    }

    /// <summary>
    /// Encapsulates results of the conformity finding process for an OS.
    /// </summary>
    public class OSExamResultsData
    {
        // Results list for Rxs
        public List<OSRxExamResultsData> oSRxExamResultsData;

        // Results list for Txs
        public List<OSTxExamResultsData> oSTxExamResultsData;

        // a list of administrations over 1000km with OS
        public List<AdmIn1000Data> AdmsIn1000;

        // a set of affected administrations
        public List<AdmAffectedBroadData> AdmsAffectedBroad;
        public List<AdmsAffectedWithProvision> AdmsAffectedWithProvision;

        /// <summary>
        /// True indicates that the exam is completed without issues.
        /// </summary>
        public bool IsExamOK;

        /// <summary>
        /// Human readable error message
        /// </summary>
        public string ErrorMsg;
    }

    public class AdmsAffectedWithProvision
    {
        public AdmAffectedBroadData adm;
        public string provision;
    }

    public class CircleWS
    {
        public GeoPointWS geoPointWS;
        public double radius; //radius of the circle
    }

    public class GeoPointWS
    {
        public double _lon_dec;
        public double lat_dec;
    }

    public class MultiPointWS
    {
        public List<GeoPointWS> multiPointWS;
    }

    public class ServiceAreaWS
    {
        public List<List<GeoPointWS>> serviceAreaWS;
    }

    /// <summary>
    /// Encapsulates either spot center + radius or list of x,y or service area
    /// Any foreign key to GeoSiteWithAdmIn will be omitted.
    /// </summary>
    public class GeoSiteWS
    {
        public MultiPointWS multiPoint;

        public GeoPointWS geoPoint;

        /// <summary>
        /// Set of circle data: x, y and radius in km
        /// zero or more records.
        /// </summary>
        public CircleWS circle;

        /// <summary>
        /// Service area zone by a connected list of GeoSiteWithAdmIn_Pt records.
        /// ORed with the other four geographic fields.
        /// </summary>
        public string zone;

        public GeoTypeWS geoType;

        /// <summary>
        /// key to RefGeoSites table to indicate the location to which geographic
        /// definition applies in the constrained IFIC format.
        /// </summary>
        public int geokey;
    }

    /// <summary>
    /// Encapsulates Geometric Contour associated points.
    /// </summary>
    public class GeomContourPtFullData
    {
        public GeomContourData geoC;
        public List<GeomContourPtData> ContourPts;
    }

    /// <summary>
    /// Encapsulates FS Contour associated points
    /// </summary>
    public class FSContourPtFullData
    {
        public FSContourData fsC;
        public List<FSContourPtData> ContourPts;
        public List<ConcernedOSData> ConcernedOS;
    }

    /// <summary>
    /// Encapsulates data from ConformityOrRevExamArt4() function.
    /// Available only at debug level.
    /// Note that a BaseExamResultsData object is encapsulated.
    /// </summary>
    public class ConformityExamArt4ResultsData : GE06ExamResultsData
    {
        /// <summary>
        /// Calc points from prilaTro DB (raw data).
        /// </summary>
        public List<ConformityCalcPtData> CalcPts;

        /// <summary>
        /// Result data for assignmens with no findings.
        /// </summary>
        public List<FmtvRemarksData> FdgRmks;
    }

    /// <summary>
    /// Encapsulates Stat info about typical GE06 Exams
    /// </summary>
    public class GE06ExamStageAndResultsData
    {
        /// <summary>
        /// List of TKs for which need to apply env/imp is confirmed.
        /// </summary>
        public List<int> tksAdd;

        /// <summary>
        /// List of TKs for which need to apply X8J
        /// </summary>
        public List<int> tksMajorMod;

        /// <summary>
        /// The list of status changes to be applied.
        /// Null entries mean no change. Universal external status data is used, whereas
        /// 2008 ARR does not fully support internal and external status concept.
        /// </summary>
        public List<FmtvStatusData> stati;

        public GE06ExamResultsData CommonResults;
    }

    /// <summary>
    /// Encapsulates Stat info about ConfirmityXXX GE06 Exams
    /// </summary>
    public class ConformityExamArt4StageAndResultsData : GE06ExamStageAndResultsData
    {
        /// <summary>
        /// Encapsulates results only available at debug level.
        /// </summary>
        protected ConformityExamArt4ResultsData results;

        /// <summary>
        /// The setter also stores the value in CommonResults, so readers of the base class see the
        /// same object; assign through this property rather than the field.
        /// </summary>
        public ConformityExamArt4ResultsData Results
        {
            get
            {
                return results;
            }

            set
            {
                results = value;
                CommonResults = value;
            }
        }
    }

    /// <summary>
    /// Encapsulates data from ConformityOrRevExamArt9() function.
    /// Note that a BaseExamResultsData object is encapsulated.
    /// </summary>
    public class ConformityExamResultsData : ConformityExamArt4ResultsData
    {
        /// <summary>
        /// Encapsulates data from FDG class.
        /// Available at accurate and finder level.
        /// </summary>
        public List<FmtvFdgData> Fdgs;

        /// <summary>
        /// Encapsulates data from FDGs class.
        /// Available at accurate and finder level.
        /// </summary>
        public List<FmtvFdgRefData> FdgRefs;
    }

    /// <summary>
    /// Encapsulates data from CoordExam() function.
    /// Note that a BaseExamResultsData object is encapsulated.
    /// </summary>
    public class CoordExamResultsData : GE06ExamResultsData
    {
        /// <summary>
        /// Administrations required to be coordinated with.
        /// </summary>
        public List<CoordData> CoordRequired;

        /// <summary>
        /// Encapsulates affected admistrations with OS
        /// Available at accurate and finder level.
        /// </summary>
        public List<AdmAffectedBroadData> AdmsAffectedBroad;
    }

    /// <summary>
    /// Encapsulates Stat info about ConfirmityXXX GE06 Exams
    /// </summary>
    public class ConformityExamStageAndResultsData : GE06ExamStageAndResultsData
    {
        /// <summary>
        /// Encapsulates results only available at debug level.
        /// </summary>
        protected ConformityExamResultsData results;

        /// <summary>
        /// The setter keeps CommonResults pointing at the same results object as Results.
        /// </summary>
        public ConformityExamResultsData Results
        {
            get
            {
                return results;
            }

            set
            {
                results = value;
                CommonResults = value;
            }
        }
    }

    /// <summary>
    /// Encapsulates Stat info about CoordinationXXX GE06 Exams
    /// </summary>
    public class CoordExamStageAndResultsData : GE06ExamStageAndResultsData
    {
        /// <summary>
        /// Encapsulates results only available at debug level.
        /// </summary>
        protected CoordExamResultsData results;

        /// <summary>
        /// The setter keeps CommonResults pointing at the same results object as Results.
        /// </summary>
        public CoordExamResultsData Results
        {
            get
            {
                return results;
            }

            set
            {
                results = value;
                CommonResults = value;
            }
        }
    }

    /// <summary>
    /// Encapsulates data from CoordCheck() function
    /// </summary>
    public class CoordCheckData
    {
        public FmtvRemarksData Rmks;
        public FmtvStatusData Stata;
    }

    /// <summary>
    /// Encapsulates data from OSRxTxAntGeo common elements
    /// </summary>
    public class OSData
    {
        public OSPlanData px;
        public List<OSRxTxAntGeoPtData> txs;
        public List<OSRxTxAntGeoPtData> rxs;
    }
    public class DebugInfo
    {
        public Dictionary<int, string> MinorMajorDetails = new Dictionary<int, string>();
        public Dictionary<int, IsInterferenceIncreasedResultData> IsInterferenceIncreasedDetails = new Dictionary<int, IsInterferenceIncreasedResultData>();
        public Dictionary<int, string> ConformityExamLog = new Dictionary<int, string>();

        public string ConformityExamReason;
        public bool ConformityExamLookForTargetOnly;
        public bool ConformityExamSkipCutoffFsContour;
        public IProgressable Canceler;

        public PostPubInfo PostPubInfo = new PostPubInfo();
        public AssignCircInfo AssignCircInfo = new AssignCircInfo();

        /// <summary>
        /// This is false while no Canceler is attached, so cancellation is optional.
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                return Canceler != null && Canceler.IsCancelled;
            }
        }

        public IEnumerable<int> conformityTksImpl, conformityTksEnvl;
    }

    public class PostPubInfo
    {
        public int InitPubAddMod;
        public int FinalPubAdd;
        public int FinalPubMajorMod;
        public int FinalPubMinorMod;
        public int FinalPubSUPPRESS;
        public int FinalPubWITHDRAWAL;

        /// <summary>
        /// This is the sum of the six publication counters; adding a counter means adding it here
        /// too.
        /// </summary>
        public int NumNotices
        {
            get
            {
                return InitPubAddMod + FinalPubAdd + FinalPubMajorMod + FinalPubMinorMod + FinalPubSUPPRESS + FinalPubWITHDRAWAL;
            }
        }

        public string ElapsedTime = "0:00";
    }

    public class AssignCircInfo
    {
        public int A1;
        public int B1;
        public int C1;

        /// <summary>
        /// This is the sum of A1, B1 and C1.
        /// </summary>
        public int NumNotices
        {
            get
            {
                return A1 + B1 + C1;
            }
        }

        public string ElapsedTime = "0:00";
    }

    public class BlankFieldsStats
    {
        public int erpdBW;
        public int erpKW;
        public int erphKW;
        public int erpvKW;
        public int longLatRdn;
        public int longLatDec;
        public int bdwdth;
        public int region;
        public int tvChan;
        public int freqBlock;
        public int isRmksCondMetToNull;
        public int hasSignedCommitToNull;
        public int isPublicToTrue;
        public int isRmksCondMetToFalse;
        public int hasSignedCommitToFalse;
        public int isResubToFalse;
        public int isPublicToFalse;
        public int isPubReqFromNullToFalse;
        public int isPubReqFromTrueToFalse;
        public int isDigitalToTrue;
        public int srcNoticeToNotifier;
        public int copySysVarToTranSys;
        public int badAzimuth;
        public int missingRefNetwk;
        public int geomContourKeysWithBadAzimuthHavingFindings;
        public int geomContourKeysWithBadAzimuthWithoutFindings;
        public int fsContourKeysWithBadAzimuth;
        public int d_rcv_Into_d_pub_req;
        public int freqStablToNORMAL;
        public int emiClsToX7FXF;
        public int emiClsToX7EXF;
        public int isNoticeToTrue;
        public int provToRR11_2;
        public int decl_affct_toNOTIFIER;
        public int decl_affct_toBLANK;
        public int d_coord_st_SHOULD_NOT_BE_NULL;
        public int d_coord_st_FILLED_FROM_d_rcv;
        public int d_coord_st_toNULL;
        public int rmk_seq_no_SHOULD_START_AT_1;
        public int rmk_seq_no_increment;
        public int forceValidatedToFinalPub;
        public int notIsKnownFreq;
        public int assocAllotIdIntoPlanAdmRefId;
        public int admRefIdIntoPlanAdmRefId;
        public int cannotDeterminePlanAdmRefIdForConverted;
        public int d_pub_req_toNull;

        /// <summary>
        /// Every public int instance field is summed and logged through reflection, so a new
        /// counter field joins the report and the total with no further change. Only fields whose
        /// count is above zero get a line.
        /// </summary>
        public void PrepareReport(System.Text.StringBuilder sb)
        {
            int total = 0;
            var ff = GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (var field in ff)
            {
                // The check 0.GetType() matches only System.Int32 fields, so fields of other types
                // are skipped.
                if (field.FieldType == 0.GetType())
                {
                    // Reflection is used to read the field by name; its value is unboxed to int.
                    int count = (int)GetType().InvokeMember(field.Name, System.Reflection.BindingFlags.GetField, null, this, new object[0]);

                    total += count;
                    Log(sb, count, field.Name);
                }
            }

            sb.Append(Environment.NewLine);
            sb.Append("Total number of necessary updates: ");
            sb.Append(total);
        }

        void Log(System.Text.StringBuilder sb, int count, string text)
        {
            if (count > 0)
            {
                sb.Append(text);
                sb.Append(": ");
                sb.Append(count);
                sb.Append(Environment.NewLine);
            }
        }
    }

    /// <summary>
    /// Encapsulates a list of terrakey pairs with different 
    /// adm_id and plan_adm_ref_ids.
    /// List will be empty in case of a failure.
    /// </summary>
    public class RelatedAssignmentsData : BaseWSResults
    {
        public List<TerrakeyPair> AssignmentsToBeExaminedTogether =
            new List<TerrakeyPair>();
    }

    public class TerrakeyPair
    {
        public int TerrakeyInMIFR;
        public int TerrakeyInPlan;
        public string DomainInMIFR;
        public string DomainInPlan;
        public bool IsTargetInPlanFound;
    }
}
