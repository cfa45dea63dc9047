/*
 * Reads from and writes to an Access database file, acting as a LocalDataProvider. The constructor
 * wraps the given path in an msAccessDataRetriever and builds the SQL generator with that
 * retriever's table prefix. Nearly every method follows the same pattern: it asks m_sqlQuery for
 * SQL text, runs it through m_dataRetriever and returns a DataTable, a DataSet or a value derived
 * from it. The two report methods stack several query results into one DataSet, and callers find
 * each table by its position. The export method gathers text-import specs through
 * ExportMDBForSpecSec and imports them with Txt2db2, throwing if the import fails.
 */
#region Using directives

using System;
using System.Windows.Forms;

using Iesi.Collections.Generic;

using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting;

#endregion

namespace brivodex.br.ge06.data
{
    public class DataProviderAccess : LocalDataProvider
    {
        #region Variables
        /// <summary>
        /// Keeps the database path exactly as given to the constructor; it is readonly, so it is
        /// fixed for the life of the provider.
        /// </summary>
        public readonly string MDB;

        #endregion

        #region Constructers
        /// <summary>
        /// The base constructor runs before this body, so by the time the body reads
        /// m_dataRetriever.TablePrefix, the provider is already built on this Access retriever.
        /// </summary>
        public DataProviderAccess(string myFullPathDB) : base(new msAccessDataRetriever(myFullPathDB))
        {
            MDB = myFullPathDB;
            // The query provider takes the retriever's table prefix, so the SQL it generates names
            // tables the way this database file does.
            m_sqlQuery = new sqlQueryProvider.sqlQuery(false, false, m_dataRetriever.TablePrefix);
        }
        #endregion

        #region Methods
        public override void ExportMDBArt4TestNoticesWithRelated(string dir, string fileName, int TestPackageId, List<NoticeData> AllNotices)
        {
            writeToLog("ExportMDBArt4TestNoticesWithRelated: start");

            // SourceCoordTableName and TxtSpecs go to ExportMDBForSpecSec, and TxtSpecs is read
            // afterward; the values it holds then are the specs that get imported, and if it is
            // empty the import gets an empty list.
            List<string> SourceCoordTableName = new List<string>();
            Dictionary<string, ITxt2dbSpec2> TxtSpecs = new Dictionary<string, ITxt2dbSpec2>();
            DigitalSelectionParams DigSp = new DigitalSelectionParams(new AdmGeo());
            DigSp.Prov = "TESTING";
            DigSp.IsPublic = false;

            writeToLog("ExportMDBArt4TestNoticesWithRelated: before ExportMDBForSpecSec");
            
            ExportMDBForSpecSec(dir, DigSp, false, false, TxtSpecs, SourceCoordTableName, GetSqlQueryProvider());

            writeToLog("ExportMDBArt4TestNoticesWithRelated: after ExportMDBForSpecSec");

            List<ITxt2dbSpec2> listSpecs = GenericUtils.GetGenericList(TxtSpecs.Values);

            // This builder collects the import's messages; if the import fails, its text becomes
            // the exception message.
            AbstractStringBuilder sb = new StringBuilderStringBuilder();
            // A false return from the import is logged and then turned into an
            // ApplicationException, so callers see a failure as an exception, not as a return
            // value.
            if (!Txt2db2.SimpleImportFiles(fileName, listSpecs, sb, true, false, true))
            {
                writeToLog("ExportMDBArt4TestNoticesWithRelated: problem with Txt2db2.SimpleImportFiles(fileName, specs, sb, true, false, true)");
                throw new ApplicationException(sb.ToString());
            }
        }

        public override DataTable retrieveTerrakeyFromAdmRefID(string adm_ref_id, string adm, int category)
        {
            string Query = m_sqlQuery.retrieveTerrakeyFromAdmRefId(adm_ref_id, adm, category);

            return m_dataRetriever.GetDataTable(Query);
        }

        /// <summary>
        /// Runs ten queries for one terrakey and returns their tables in a fixed order. The plan
        /// remarks table is required: if neither remarks source is available, the method throws
        /// before the last two queries run.
        /// </summary>
        public override DataSet retrieveDigitalAllotDetails(int terrakey)
        {
            // Allotment Details
            DataTable dtAllotDetails;
            DataTable dtAllotDetailsAllot;
            DataTable dtAllotDetailsSubAreas;
            DataTable dtContour;
            DataTable dtRemarks;
            DataTable dtSubAreasGeoAreaBorder;
            DataTable dtContourGeoAreaBorder;
            DataTable dtPlanRemarks;
            DataTable dtAnalogDetailsCoord;
            DataTable dtPubHistWithDate;

            DataSet Result = new DataSet();

            string Query = m_sqlQuery.retrieveQueryDigitalAllotmentDetails(terrakey);
            dtAllotDetails = m_dataRetriever.GetDataTable(Query);

            Query = m_sqlQuery.retrieveQueryDigitalAllotmentAllot(terrakey);
            dtAllotDetailsAllot = m_dataRetriever.GetDataTable(Query);

            Query = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreas(terrakey);
            dtAllotDetailsSubAreas = m_dataRetriever.GetDataTable(Query);

            Query = m_sqlQuery.retrieveQueryDigitalContour(terrakey);
            dtContour = m_dataRetriever.GetDataTable(Query);

            Query = m_sqlQuery.retrieveQueryRemarks(terrakey,HasFmtvRmkSeqNo);
            dtRemarks = m_dataRetriever.GetDataTable(Query);

            Query = m_sqlQuery.retrieveQueryDigitalAllotmentSubAreasGeoAreaBorder(terrakey);
            dtSubAreasGeoAreaBorder = m_dataRetriever.GetDataTable(Query);

            Query = m_sqlQuery.retrieveQueryDigitalContourGeoAreaBorder(terrakey);
            dtContourGeoAreaBorder = m_dataRetriever.GetDataTable(Query);

            // HasPlanRemarks is tested first, so when both flags are true the direct query wins
            // over the denormalized table built from normalized remarks.
            if (HasPlanRemarks)
            {
                Query = m_sqlQuery.retrieveQueryPlanRemarks(terrakey);
                dtPlanRemarks = m_dataRetriever.GetDataTable(Query);
            }
            else if (HasNormalizedPlanRemarks)
            {
                dtPlanRemarks = GetDenormalizedPlanRemarksTable(terrakey, false);
            }
            else
            {
                throw new ApplicationException("no plan remarks for allotment");
            }
            
            Query = m_sqlQuery.retrieveQueryAnalogDetailsCoord(terrakey);
            dtAnalogDetailsCoord = m_dataRetriever.GetDataTable(Query);

            Query = m_sqlQuery.retrieveQueryPubHistWithDate(terrakey);
            dtPubHistWithDate = m_dataRetriever.GetDataTable(Query);

            #region add

            // The order of these Add calls sets each table's index in the DataSet, for example
            // allotment details at 0, plan remarks at 7 and publication history at 9; callers that
            // index by position rely on this order.
            Result.Tables.Add(dtAllotDetails);
            Result.Tables.Add(dtAllotDetailsAllot);
            Result.Tables.Add(dtAllotDetailsSubAreas);
            Result.Tables.Add(dtContour);
            Result.Tables.Add(dtRemarks);
            Result.Tables.Add(dtSubAreasGeoAreaBorder);
            Result.Tables.Add(dtContourGeoAreaBorder);
            Result.Tables.Add(dtPlanRemarks);
            Result.Tables.Add(dtAnalogDetailsCoord);
            Result.Tables.Add(dtPubHistWithDate);
            #endregion add

            return Result;
        }

        public override DataSet retrieveRequirementWithSameSubAreaAsBorder(string ctry)
        {
            string Query = m_sqlQuery.retrieveAllotWithSameSubAreasAsBorder(ctry);
            return m_dataRetriever.GetDataSet(Query);
        }

        public override DataSet retrieveRequirementWithSameSubAreaAsContour(int contourkey)
        {
            string Query = m_sqlQuery.retrieveAllotWithSameSubAreasAsContour(contourkey);
            return m_dataRetriever.GetDataSet(Query);
        }

        public override DataSet retrieveTerRaKeyDataSet(string assoc_allot_id)
        {
            string Query = m_sqlQuery.retrieveMFNAllotTerRaKey(assoc_allot_id);
            return m_dataRetriever.GetDataSet(Query);
        }

        public override DataSet retrieveTerRaKeyDataSetFromAdmAllotId(string adm, string assoc_allot_id)
        {
            string Query = m_sqlQuery.retrieveMFNAssignTerRaKey(adm, assoc_allot_id);
            return m_dataRetriever.GetDataSet(Query);
        }

        /// <summary>
        /// Looks up the reference with category 1 and uses only the first row. It returns -1 when
        /// nothing matches. The frequency range is written into out_fr only when both bounds are
        /// non-null; otherwise out_fr keeps whatever values the caller gave it.
        /// </summary>
        public override int GetTerrakeyAndFreqRangeFromAdmRefIdForDigital(string adm, string admRefId, FreqRange out_fr)
        {  
            DataTable dt = this.retrieveTerrakeyFromAdmRefID(admRefId, adm, 1);
            if (dt.Rows.Count > 0)
            {
                // Unboxing casts: they throw InvalidCastException unless the column value is boxed
                // exactly as int here and as double for the frequency bounds.
                int terrakey = (int)dt.Rows[0]["terrakey"];
                
                if( !GenericDataUtils.IsNull(dt.Rows[0]["freq_min"]) &&
                    !GenericDataUtils.IsNull(dt.Rows[0]["freq_max"]))
                {
                    out_fr.FreqMin = (double)dt.Rows[0]["freq_min"];
                    out_fr.FreqMax = (double)dt.Rows[0]["freq_max"];
                }

                return terrakey;
            }
            return -1;
        }

        public override bool IsDigitalPlanEntry(string adm, string adm_ref_id)
        {
            string Query = m_sqlQuery.GetCountDigitalPlanEntryQuery(adm, adm_ref_id);
            // Any count above zero means the entry exists in the digital plan.
            return m_dataRetriever.GetScalarNoException(Query) > 0;
        }

        /// <summary>
        /// Fills a DataSet with eight tables in a fixed order, indexes 0 to 7; the region labels
        /// name the data each query covers. Two sections carry the same label but run different
        /// queries, and their results sit at indexes 4 and 5.
        /// </summary>
        public override DataSet GetCoordExamResults(int terrakey)
        {
            #region Executa queries para relatorio Detalhes-Analise Tecnica
            DataSet Result = new DataSet();

            #region T0002
            //fundamental t0002 data
            string Query = m_sqlQuery.GetCoordExamResults1(terrakey);
            DataTable dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T0002

            #region T0007
            //Area CT Normalizada
            Query = m_sqlQuery.GetCoordExamResults2(terrakey);
            dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T0007

            #region T0006
            //Area PIRE Normalizada
            Query = m_sqlQuery.GetCoordExamResults3(terrakey);
            dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T0006

            #region T0004/5
            //Digital allot area
            Query = m_sqlQuery.GetCoordExamResults4(terrakey);
            dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T0004/5

            #region T0008
            //t0008 data
            Query = m_sqlQuery.GetCoordExamResults5(terrakey);
            dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T0008

            #region T0008
            //t0008 data
            Query = m_sqlQuery.GetCoordExamResults6(terrakey);
            dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T0008

            #region T0001
            //Station type
            Query = m_sqlQuery.GetCoordExamResults7(terrakey);
            dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T0001

            #region T8032
            //t8032 data
            Query = m_sqlQuery.GetCoordExamResults8(terrakey);
            dt = m_dataRetriever.GetDataTable(Query);
            Result.Tables.Add(dt);
            #endregion T8032

            #endregion Executa queries para relatorio Detalhes-Analise Tecnica

            return Result;
        }
        #endregion
    }
}
