using System;
using System.Collections.Generic;
using System.Text;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.data;
using brivodex.br.ge06.sql;
using sqlQueryProvider;
using System.Data;
using System.Collections;
using TatukGIS.NDK;
using Iesi.Collections.Generic;

namespace brivodex.br.ge06
{
    /// <summary>
    /// Holds static helpers only. With no instance or static fields, each method depends solely on
    /// its arguments and on the databases and files those arguments reach.
    /// </summary>
    public class PrepareDataUtil
    {
        #region Methods related to filling blanks
        /// <summary>
        /// Maps a connection to the matching IDataRetriever by its runtime type and reports the SQL
        /// dialect through two flags, which callers pass on to sqlQuery. SqlConnection gives isMSDE
        /// true. IngresConnection gives isIngres true. Every other connection is treated as Access
        /// through OLE DB, with both flags false. The retriever is built from the caller's
        /// connection object rather than from a connection string.
        /// </summary>
        public static IDataRetriever GetConnection(System.Data.Common.DbConnection conn, out bool isMSDE, out bool isIngres)
        {
            IDataRetriever idr = null;
            // Both out flags start false so that every branch leaves them assigned; at most one of
            // them is set true below.
            isMSDE = false;
            isIngres = false;
            if (conn is System.Data.SqlClient.SqlConnection)
            {
                isMSDE = true;
                idr = new sqlServerDataRetriever((System.Data.SqlClient.SqlConnection)conn, false);   
            }
            else if (conn is Ingres.Client.IngresConnection)
            {
                isMSDE = false;
                isIngres = true;
                idr = new IngresDataRetriever((Ingres.Client.IngresConnection)conn, false);
            }
            else
            {
                // Any connection that is neither SQL Server nor Ingres is cast to OleDbConnection.
                // Another provider type therefore fails right here with InvalidCastException,
                // before any query is built.
                idr = new msAccessDataRetriever((System.Data.OleDb.OleDbConnection)conn, false);
            }
            return idr;
        }

        /// <summary>
        /// Convenience overload that keeps VALIDATED stages unchanged by passing
        /// forceValidatedToFinalPub as false. Everything else, including report mode when sb is
        /// non-null, comes from the six-argument overload.
        /// </summary>
        public static void FillInBlanks(
            System.Data.Common.DbConnection conn, 
            StringBuilder sb, 
            bool chkForceRefreshAll, 
            bool chkForceRefreshOnlyVALIDATED,
            string tablePrefix)
        {
            FillInBlanks(conn, sb, chkForceRefreshAll, chkForceRefreshOnlyVALIDATED, tablePrefix, false);
        }

        /// <summary>
        /// Connection-based entry point. It builds the retriever for the connection's dialect,
        /// applies tablePrefix, and hands everything to _FillInBlanks. A null sb means write mode,
        /// where edits are committed in one transaction. A non-null sb means report mode, where
        /// nothing is written and counts are appended to sb instead.
        /// </summary>
        public static void FillInBlanks(
            System.Data.Common.DbConnection conn,
            StringBuilder sb,
            bool chkForceRefreshAll,
            bool chkForceRefreshOnlyVALIDATED,
            string tablePrefix,
            bool forceValidatedToFinalPub)
        {
            bool isMSDE;
            bool isIngres;
            IDataRetriever idr = GetConnection(conn, out isMSDE, out isIngres);
            // The prefix must be set before _FillInBlanks runs, because the sqlQuery created there
            // takes idr.TablePrefix to form every table name it exposes.
            idr.TablePrefix = tablePrefix;
            _FillInBlanks(idr, sb, isMSDE, isIngres, chkForceRefreshAll, chkForceRefreshOnlyVALIDATED, forceValidatedToFinalPub);
        }

        /// <summary>
        /// Retriever-based overload for callers that already own an IDataRetriever. It runs in
        /// write mode and leaves VALIDATED stages unchanged.
        /// </summary>
        public static void FillInBlanks(IDataRetriever idr, bool chkForceRefreshAll, bool chkForceRefreshOnlyVALIDATED)
        {
            FillInBlanks(idr, chkForceRefreshAll, chkForceRefreshOnlyVALIDATED, false);
        }

        /// <summary>
        /// Derives the dialect flags from the retriever's concrete type rather than from a
        /// connection, and passes a null StringBuilder, so this path edits and commits. A retriever
        /// type other than the three known ones throws NotImplementedException before any data is
        /// read. TablePrefix is left as the caller set it, unlike the connection overloads.
        /// </summary>
        public static void FillInBlanks(IDataRetriever idr, bool chkForceRefreshAll, bool chkForceRefreshOnlyVALIDATED, bool forceValidatedToFinalPub)
        {
            if (idr is sqlServerDataRetriever)
            {
                _FillInBlanks(idr, null, true, false, chkForceRefreshAll, chkForceRefreshOnlyVALIDATED, forceValidatedToFinalPub);
            }
            else if (idr is IngresDataRetriever)
            {
                _FillInBlanks(idr, null, false, true, chkForceRefreshAll, chkForceRefreshOnlyVALIDATED, forceValidatedToFinalPub);
            }
            else if (idr is msAccessDataRetriever)
            {
                _FillInBlanks(idr, null, false, false, chkForceRefreshAll, chkForceRefreshOnlyVALIDATED, forceValidatedToFinalPub);
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Core of the fill-in-blanks pass. It loads the notice rows chosen by
        /// GetSelectQueryForFillInBlanks and walks them once. In that walk it either derives
        /// missing values or, under a force flag, only recomputes coordinates. In a normal run it
        /// then completes the allotment, coordination and remark tables, using maps built during
        /// the walk. In write mode (sb null) every DataSet is pushed back and committed together,
        /// and any exception leads to a rollback. In report mode (sb non-null) each change that
        /// would be made increments a BlankFieldsStats counter instead of editing the row, and the
        /// counters are written to sb at the end.
        /// </summary>
        private static void _FillInBlanks(IDataRetriever idr, StringBuilder sb, bool isMSDE, bool isIngres, bool chkForceRefreshAll, bool chkForceRefreshOnlyVALIDATED, bool forceValidatedToFinalPub)
        {
            // Counters are incremented only in the sb-non-null branches and are read only by
            // PrepareReport at the end of a report run.
            BlankFieldsStats bfs = new BlankFieldsStats();

            // Receives one line per terrakey whose assigned frequency is not a known channel
            // frequency. Lines are appended in report mode, alongside the notIsKnownFreq counter.
            StringBuilder sbnotIsKnownFreqTks = new StringBuilder();
            // Supplies the dialect- and prefix-specific names of the notice, allotment,
            // coordination and remark tables read below.
            sqlQueryProvider.sqlQuery sqlQuery = new sqlQueryProvider.sqlQuery(isMSDE, isIngres, idr.TablePrefix);
            // The table list is consulted once, to decide whether an allotment table exists in
            // this database.
            List<string> tableNames = idr.GetTableNames();
            // Only write mode opens a transaction; report mode reads without one. The finally
            // block mirrors this by rolling back only when sb is null.
            if (sb == null)
            {
                idr.StartTransaction();
            }
            string tableName = sqlQuery.m_rrc_fmtv_terra;
            string tableName2 = sqlQuery.m_rrc_allotment;
            string tableName3 = sqlQuery.m_rrc_coord;
            // Maps terrakey to d_rcv for every loaded notice row whose d_rcv is set. The
            // coordination pass later copies these dates into empty d_coord_st fields of the same
            // terrakey.
            Dictionary<int, DateTime> tk_d_rcv_dict = new Dictionary<int, DateTime>();
            string tableName4 = sqlQuery.m_rrc_fmtv_rmks;
            // Maps terrakey to the set of rmk_type values that already have a remark numbered 0.
            // The int values are placeholders; only the keys are read.
            Dictionary<int, Dictionary<string, int>> tk_rmk_type_date_dict = new Dictionary<int, Dictionary<string, int>>();
            // Maps terrakey to its reference-network type for allotments. It is pre-loaded from
            // the allotment table when that table exists, and the main loop extends it from
            // ref_plan_cfg for allotment rows that have no entry. It is read back by the power
            // calculation and when filling the allotment table's blank typ_ref_netwk.
            Dictionary<int, string> tk_max_ref_net = new Dictionary<int, string>();
            bool isRPC4or5Case = false;
            // The presence of the allotment table turns on all allotment-table work: the pre-load
            // here, loading ds2, filling typ_ref_netwk after the loop, and writing ds2 back.
            if (tableNames.Contains(tableName2))
            {
                isRPC4or5Case = true;
                idr.PopulateDictionaryIgnoreSpacesOnly<int>("SELECT terrakey, typ_ref_netwk FROM " + tableName2, tk_max_ref_net);
            }

            bool success = false;
            // Becomes true only when the primary notice table cannot be read and the fixed ge06_*
            // table names are used instead. The coordination pass then behaves according to the
            // stage read from the first notice row.
            bool isLeroy = false;
            try
            {
                string selectQuery = GetSelectQueryForFillInBlanks(tableName);
                string selectQuery2 = GetSelectQuery2ForFillInBlanks(tableName, tableName2);
                DataSet ds = null;
                System.Data.Common.DbDataAdapter dda = null;
                DataSet ds2 = null;
                System.Data.Common.DbDataAdapter dda2 = null;
                System.Data.Common.DbDataAdapter dda3 = null;
                System.Data.Common.DbDataAdapter dda4 = null;
                if (isRPC4or5Case)
                {
                    // Loaded up front whenever the allotment table exists. In report mode it is
                    // read but its rows are never changed.
                    ds2 = idr.GetDataSet(selectQuery2, tableName2, ref dda2);
                }
                DataSet ds3 = null;
                DataSet ds4 = null;
                // Any failure reading the primary notice table, whatever its cause, switches to
                // the fixed-name tables. The retry is not wrapped, so if it also fails the
                // exception leaves the method and the finally block runs.
                try
                {
                    ds = idr.GetDataSet(selectQuery, tableName, ref dda);
                }
                catch
                {
                    // The notice, coordination and remark table names are swapped for the fixed
                    // ge06_* names, while the allotment table name keeps its sqlQuery value. dda
                    // is reset so the retry starts from a null adapter reference, as on the first
                    // attempt.
                    isLeroy = true;
                    tableName = "ge06_terra";
                    tableName3 = "ge06_coord";
                    tableName4 = "ge06_rmks"; 
                    selectQuery = GetSelectQueryForFillInBlanks(tableName);
                    dda = null;
                    ds = idr.GetDataSet(selectQuery, tableName, ref dda);
                }

                // The DataTable is looked up under the same name passed to GetDataSet, which after
                // a fallback is ge06_terra.
                DataTable dt = ds.Tables[tableName];
                DataTable dt2 = null;
                DataTable dt3 = null;
                DataTable dt4 = null;
                if (isRPC4or5Case)
                {
                    // Only present in the allotment case; dt2 stays null otherwise and is touched
                    // only under isRPC4or5Case.
                    dt2 = ds2.Tables[tableName2];
                }
                // In fallback mode at most one of these flags is set, from the first row's stage,
                // and they steer the coordination pass. FINAL PUB behaves like a normal database,
                // while NOTICE clears coordination declarations and dates.
                bool isFinalPubLeroy = false;
                bool isNoticeLeroy = false;
                // Rows arrive ordered by terrakey. Each row either has only its coordinates
                // recomputed (force modes) or has every derivable blank filled (normal mode).
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    int terrakey = (int)dr["terrakey"];
                    // True for stage VALIDATED or REPLACE after trimming. It matters only when
                    // chkForceRefreshOnlyVALIDATED is set without chkForceRefreshAll.
                    bool isInValidatedOrReplace = ((string)dr["stage"]).Trim() == "VALIDATED" || ((string)dr["stage"]).Trim() == "REPLACE";

                    // Dictionary.Add throws on a repeated terrakey, so the loaded notice rows must
                    // have distinct terrakeys.
                    if (!GenericDataUtils.IsNull(dr["d_rcv"]))
                    {
                        tk_d_rcv_dict.Add(terrakey, (DateTime)dr["d_rcv"]);
                    }

                    // Only row 0 is inspected, so in fallback mode the first row's stage decides
                    // the coordination behaviour for the whole table. A blank stage there leaves
                    // both flags false. Any stage other than FINAL PUB or NOTICE aborts the run,
                    // which in write mode means a rollback.
                    if (isLeroy && i == 0 && !GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["stage"]))
                    {
                        if (((string)dr["stage"]).Trim() == "FINAL PUB")
                        {
                            isFinalPubLeroy = true;
                        }
                        else if (((string)dr["stage"]).Trim() == "NOTICE") 
                        {
                            isNoticeLeroy = true;
                        }
                        else
                        {
                            throw new System.ApplicationException("unhandled condition involving Leroy and stage");
                        }
                    }

                    // The trimmed notice type is reused by most later comparisons in this row;
                    // IsAllotment receives its own trimmed copy of the same field.
                    string notice_typ = ((string)dr["notice_typ"]).Trim();

                    // Only these ten notice types are handled. Any other type throws and ends the
                    // whole run, and in write mode the finally block then rolls back every edit
                    // made so far. IsAllotment and IsAssignment classify each of the ten, so their
                    // fallback throws are not reached for rows that pass this check.
                    if (notice_typ != "DT1" &&
                        notice_typ != "DT2" &&
                        notice_typ != "DS1" &&
                        notice_typ != "DS2" &&
                        notice_typ != "GT1" &&
                        notice_typ != "GT2" &&
                        notice_typ != "GS1" &&
                        notice_typ != "GS2" &&
                        notice_typ != "TB5" &&
                        notice_typ != "TB2")
                    {                   
                        throw new System.ApplicationException("cannot handle notice type " + notice_typ);                     
                    }

                    // The unboxing cast requires freq_assgn to be a non-null double. This local
                    // value drives every band decision below, where 300 splits the VHF and UHF
                    // helpers.
                    double freq_assgn = (double)dr["freq_assgn"];

                    // Force modes: chkForceRefreshAll recomputes every row, while
                    // chkForceRefreshOnlyVALIDATED recomputes only VALIDATED or REPLACE rows and
                    // touches no other field. When only the VALIDATED flag is set, rows with any
                    // other stage fall through to the normal blank-filling branch below.
                    if (chkForceRefreshAll || (chkForceRefreshOnlyVALIDATED && isInValidatedOrReplace == true))
                    {
                        // Coordinates are recomputed only when long_deg is present. Latitude is
                        // recomputed under that same condition, so a row with latitude but no
                        // long_deg is left as it is.
                        if (!GenericDataUtils.IsNull(dr["long_deg"]))
                        {
                            if (sb != null)
                            {
                                // Report mode counts one radian update and one decimal update per
                                // row, covering longitude and latitude together.
                                bfs.longLatRdn++;
                                bfs.longLatDec++;
                            }
                            else
                            {
                                // Decimal degrees come from degrees, hemisphere letter, minutes
                                // and seconds. Radians are then derived from that decimal value,
                                // so the stored radian and decimal forms come from the same
                                // number.
                                double longDec = UtilsGIS.GetDegreesDecimal((int)dr["long_deg"], ((string)dr["long_ew"]).Trim(), dr["long_min"], dr["long_sec"]);
                                dr["long_rdn"] = UtilsGIS.GetRadians(longDec);
                                dr["long_dec"] = longDec;
                                double latDec = UtilsGIS.GetDegreesDecimal((int)dr["lat_deg"], ((string)dr["lat_ns"]).Trim(), dr["lat_min"], dr["lat_sec"]);
                                dr["lat_rdn"] = UtilsGIS.GetRadians(latDec);
                                dr["lat_dec"] = latDec;
                            }
                        }
                    }
                    else
                    {
                        // Normal mode starts with allotments. Every allotment must leave this step
                        // with an entry in tk_max_ref_net, because the power calculation further
                        // down reads tk_max_ref_net[terrakey] without checking for the key.
                        if (IsAllotment(((string)dr["notice_typ"]).Trim(), dr["assgn_code"], false))
                        {
                            if (!tk_max_ref_net.ContainsKey(terrakey))
                            {
                                // ref_plan_cfg is mandatory for an allotment that has no reference
                                // network yet. A blank value aborts the run rather than guessing a
                                // network type.
                                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["ref_plan_cfg"]))
                                {
                                    throw new System.ApplicationException(" ref_plan_cfg is NULL or empty");
                                }
                                // Only the last character of the trimmed ref_plan_cfg decides. A
                                // value ending in 4, for example RPC4, maps to RN5. One ending in
                                // 5 maps to RN6. Any other ending aborts the run.
                                if (((string)dr["ref_plan_cfg"]).Trim().EndsWith("4"))
                                {
                                    tk_max_ref_net[terrakey] = "RN5";
                                }
                                else if (((string)dr["ref_plan_cfg"]).Trim().EndsWith("5"))
                                {
                                    tk_max_ref_net[terrakey] = "RN6";
                                }
                                else
                                {
                                    throw new System.ApplicationException("ref_plan_cfg = " + dr["ref_plan_cfg"]);
                                }
                            }
                        }
                        // Each ERP component is filled in one direction only, from dBW into an
                        // empty kW field; an existing kW value is not overwritten here.
                        if (!GenericDataUtils.IsNull(dr["erp_h_dbw"]) && GenericDataUtils.IsNull(dr["erp_h_kw"]))
                        {
                            if (sb != null)
                            {
                                bfs.erphKW++;
                            }
                            else
                            {
                                dr["erp_h_kw"] = GE06UtilLib.GE06Util.dBWTokW((double)dr["erp_h_dbw"]);
                            }
                        }
                        if (!GenericDataUtils.IsNull(dr["erp_v_dbw"]) && GenericDataUtils.IsNull(dr["erp_v_kw"]))
                        {
                            if (sb != null)
                            {
                                bfs.erpvKW++;
                            }
                            else
                            {
                                dr["erp_v_kw"] = GE06UtilLib.GE06Util.dBWTokW((double)dr["erp_v_dbw"]);
                            }
                        }

                        // The total gets the same dBW-to-kW fill when its dBW value is present and
                        // its kW value is missing.
                        if (!GenericDataUtils.IsNull(dr["erp_dbw"]) && GenericDataUtils.IsNull(dr["erp_kw"]))
                        {
                            if (sb != null)
                            {
                                bfs.erpKW++;
                            }
                            else
                            {
                                dr["erp_kw"] = GE06UtilLib.GE06Util.dBWTokW((double)dr["erp_dbw"]);
                            }
                        }

                        // With no total in dBW, the total is built from the components. This
                        // relies on the kW fills above having run first, because it reads erp_h_kw
                        // and erp_v_kw directly. Report mode counts both total fields once per
                        // such row, even if no component exists to build from.
                        if (GenericDataUtils.IsNull(dr["erp_dbw"]))
                        {
                            if (sb != null)
                            {
                                bfs.erpKW++;
                                bfs.erpdBW++;
                            }
                            else
                            {
                                if (!GenericDataUtils.IsNull(dr["erp_h_dbw"]) && !GenericDataUtils.IsNull(dr["erp_v_dbw"]))
                                {
                                    // Polarisation U takes the larger kW component; any other
                                    // polar value adds the two. With 10 kW horizontal and 5 kW
                                    // vertical, U gives 10 kW and any other value gives 15 kW,
                                    // which is then converted back to dBW.
                                    if (((string)dr["polar"]).Trim() == "U")
                                    {
                                        dr["erp_kw"] = Math.Max((double)dr["erp_h_kw"], (double)dr["erp_v_kw"]);
                                    }
                                    else
                                    {
                                        dr["erp_kw"] = (double)dr["erp_h_kw"] + (double)dr["erp_v_kw"];
                                    }
                                    dr["erp_dbw"] = GE06UtilLib.GE06Util.kWTodBW((double)dr["erp_kw"]);
                                }
                                else if (!GenericDataUtils.IsNull(dr["erp_h_dbw"]))
                                {
                                    // With only one component present, its kW and dBW values are
                                    // copied unchanged into the totals.
                                    dr["erp_kw"] = (double)dr["erp_h_kw"];
                                    dr["erp_dbw"] = (double)dr["erp_h_dbw"];
                                }
                                else if (!GenericDataUtils.IsNull(dr["erp_v_dbw"]))
                                {
                                    dr["erp_kw"] = (double)dr["erp_v_kw"];
                                    dr["erp_dbw"] = (double)dr["erp_v_dbw"];
                                }
                                else if (IsAllotment(((string)dr["notice_typ"]).Trim(), dr["assgn_code"], false))
                                {
                                    double powerdBW = 0;
                                    double powerkW = 0;
                                    // With no ERP at all, only allotments get a value, computed
                                    // from the frequency, the trimmed ref_plan_cfg and the
                                    // reference-network type fixed earlier for this terrakey.
                                    // Other rows keep a null total.
                                    GE06UtilLib.GE06Util.CalculatePower(freq_assgn, ((string)dr["ref_plan_cfg"]).Trim(), tk_max_ref_net[terrakey], out powerdBW, out powerkW);
                                    dr["erp_dbw"] = powerdBW;
                                    dr["erp_kw"] = powerkW;
                                }
                            }
                        }

                        // A missing bandwidth is derived from the channel that contains
                        // freq_assgn: the VHF helper below 300, the UHF helper otherwise.
                        // freq_min, freq_max and bdwdth are all rewritten from that range.
                        if (GenericDataUtils.IsNull(dr["bdwdth"]))
                        {
                            if (sb != null)
                            {
                                bfs.bdwdth++;
                            }
                            else
                            {
                                FreqRange frBdwidth = freq_assgn < 300d ? ChannelUtilVHF_DP.GetFreqRange(freq_assgn) : ChannelUtilUHF.GetFreqRange(freq_assgn);
                                dr["freq_min"] = frBdwidth.FreqMin;
                                dr["freq_max"] = frBdwidth.FreqMax;
                                // Bandwidth is the channel width times 1000, so a range from 174.0
                                // to 181.0 stores 7000.
                                dr["bdwdth"] = (frBdwidth.FreqMax - frBdwidth.FreqMin) * 1000d;
                            }
                        }
                        else if (GenericDataUtils.IsNull(dr["freq_min"]) || GenericDataUtils.IsNull(dr["freq_max"]))
                        {
                            // A stored bandwidth without both channel edges is treated as
                            // inconsistent data, and the run stops with an error naming the
                            // terrakey.
                            throw new System.ApplicationException(" have bandwidth without freqMin freqMax for terrakey: " + dr["terrakey"]);
                        }

                        // The same 300 split chooses which helper judges whether freq_assgn is a
                        // known channel frequency.
                        if (!(freq_assgn < 300d ? ChannelUtilVHF_DP.IsKnownFreq(freq_assgn) : ChannelUtilUHF.IsKnownFreq(freq_assgn)))
                        {
                            if (sb != null)
                            {
                                bfs.notIsKnownFreq++;
                                sbnotIsKnownFreqTks.AppendLine(terrakey.ToString());
                            }
                            else
                            {
                                // In write mode an unknown frequency is replaced by the nearest
                                // known frequency from the same band helper.
                                dr["freq_assgn"] = freq_assgn < 300d ? ChannelUtilVHF_DP.GetClosestKnownFreq(freq_assgn) : ChannelUtilUHF.GetClosestKnownFreq(freq_assgn);
                            }
                        }


                        // Normal mode fills coordinates only where a derived form is missing. With
                        // no radians, both radians and decimal are recomputed from the degree
                        // fields. With radians but no decimal, the decimal is converted from the
                        // stored radians.
                        if (!GenericDataUtils.IsNull(dr["long_deg"]))
                        {
                            if (GenericDataUtils.IsNull(dr["long_rdn"]))
                            {
                                if (sb != null)
                                {
                                    bfs.longLatRdn++;
                                }
                                else
                                {
                                    double longDec = UtilsGIS.GetDegreesDecimal((int)dr["long_deg"], ((string)dr["long_ew"]).Trim(), dr["long_min"], dr["long_sec"]);
                                    dr["long_rdn"] = UtilsGIS.GetRadians(longDec);
                                    dr["long_dec"] = longDec;
                                }
                            }
                            else if (GenericDataUtils.IsNull(dr["long_dec"]))
                            {
                                if (sb != null)
                                {
                                    bfs.longLatDec++;
                                }
                                else
                                {
                                    dr["long_dec"] = UtilsGIS.GetDegree((double)dr["long_rdn"]);
                                }
                            }

                            // Latitude follows the same two rules but only in write mode; report
                            // mode keeps no separate latitude counter.
                            if (sb == null)
                            {
                                if (GenericDataUtils.IsNull(dr["lat_rdn"]))
                                {
                                    double latDec = UtilsGIS.GetDegreesDecimal((int)dr["lat_deg"], ((string)dr["lat_ns"]).Trim(), dr["lat_min"], dr["lat_sec"]);
                                    dr["lat_rdn"] = UtilsGIS.GetRadians(latDec);
                                    dr["lat_dec"] = latDec;
                                }
                                else if (GenericDataUtils.IsNull(dr["lat_dec"]))
                                {
                                    dr["lat_dec"] = UtilsGIS.GetDegree((double)dr["lat_rdn"]);
                                }
                            }
                        }

                        // A blank region becomes 3 when adm is IRN and 1 otherwise. These are the
                        // two cases the selection query lets through.
                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["region"]))
                        {
                            if (sb != null)
                            {
                                bfs.region++;
                            }
                            else
                            {
                                dr["region"] = ((string)dr["adm"]).Trim().Equals("IRN")? "3":"1";
                            }
                        }

                        // Channel labels depend on band and service. Below 300, a television row
                        // gets tv_chan from the DVB_T helper, which also takes the country. Any
                        // other row in that band gets a freq_block from the T_DAB helper. At 300
                        // and above, every row gets a UHF tv_chan.
                        if (freq_assgn < 300d)
                        {
                            // IsTelevision throws ApplicationException for a TB2 or TB5 row whose
                            // stn_cls is neither BT nor BC, aborting the run.
                            if (IsTelevision(dr["notice_typ"], dr["stn_cls"], false))
                            {
                                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["tv_chan"]))
                                {
                                    if (sb != null)
                                    {
                                        bfs.tvChan++;
                                    }
                                    else
                                    {
                                        dr["tv_chan"] = ChannelUtilVHF_DP.GetChannelTextRepresentationForDVB_T(freq_assgn, ((string)dr["ctry"]).Trim());
                                    }
                                }
                            }
                            else
                            {           
                                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["freq_block"]))
                                {
                                    if (sb != null)
                                    {
                                        bfs.freqBlock++;
                                    }
                                    else
                                    {
                                        dr["freq_block"] = ChannelUtilVHF_DP.GetChannelTextRepresentationForT_DAB(freq_assgn); 
                                    }
                                }
                            }
                        }
                        else
                        {    
                            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["tv_chan"]))
                            {
                                if (sb != null)
                                {
                                    bfs.tvChan++;
                                }
                                else
                                {
                                    dr["tv_chan"] = ChannelUtilUHF.GetChannelTextRepresentation(freq_assgn);
                                }
                            }
                        }

                        // These four flags default to FALSE when blank. The is_pub_req default
                        // runs before the NTFD_RR and d_pub_req rules below, so in write mode
                        // those rules never see a blank is_pub_req.
                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_pub_req"]))
                        {
                            if (sb != null)
                            {
                                bfs.isPubReqFromNullToFalse++;
                            }
                            else
                            {
                                dr["is_pub_req"] = "FALSE";
                            }
                        }

                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["are_rmk_conds_met"]))
                        {
                            if (sb != null)
                            {
                                bfs.isRmksCondMetToFalse++;
                            }
                            else
                            {
                                dr["are_rmk_conds_met"] = "FALSE";
                            }
                        }

                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["has_signed_commitment"]))
                        {
                            if (sb != null)
                            {
                                bfs.hasSignedCommitToFalse++;
                            }
                            else
                            {
                                dr["has_signed_commitment"] = "FALSE";
                            }
                        }

                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_resub"]))
                        {
                            if (sb != null)
                            {
                                bfs.isResubToFalse++;
                            }
                            else
                            {
                                dr["is_resub"] = "FALSE";
                            }
                        }


                        // is_public depends on notice type and fragment. DT1, DT2, DS1 and DS2
                        // default to TRUE. NTFD_RR rows of other types default to TRUE and get
                        // their publication fields normalised. All remaining rows default to
                        // FALSE.
                        if (notice_typ == "DT1" || notice_typ == "DT2" || notice_typ == "DS1" || notice_typ == "DS2")
                        {
                            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_public"]))
                            {
                                if (sb != null)
                                {
                                    bfs.isPublicToTrue++;
                                }
                                else
                                {
                                    dr["is_public"] = "TRUE";
                                }
                            }
                        }
                        else
                        { 
                            // fragment is cast and trimmed without a null check, so it must be set
                            // for every row that is not one of the four D types.
                            if (((string)dr["fragment"]).Trim() == "NTFD_RR")
                            {
                                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_public"]))
                                {
                                    if (sb != null)
                                    {
                                        bfs.isPublicToTrue++;
                                    }
                                    else
                                    {
                                        dr["is_public"] = "TRUE";
                                    }
                                }
                                // A blank provision defaults to RR11.2 for NTFD_RR rows.
                                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["prov"]))
                                {
                                    if (sb != null)
                                    {
                                        bfs.provToRR11_2++;
                                    }
                                    else
                                    {
                                        dr["prov"] = "RR11.2";
                                    }
                                }
                                // NTFD_RR rows carry no publication-request date or flag: any
                                // d_pub_req is cleared and a TRUE is_pub_req is set back to FALSE.
                                if (!GenericDataUtils.IsNull(dr["d_pub_req"]))
                                {
                                    if (sb != null)
                                    {
                                        bfs.d_pub_req_toNull++;
                                    }
                                    else
                                    {
                                        dr["d_pub_req"] = DBNull.Value;
                                    }
                                }
                                if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_pub_req"]) && ((string)dr["is_pub_req"]).Trim() == "TRUE")
                                {
                                    if (sb != null)
                                    {
                                        bfs.isPubReqFromTrueToFalse++;
                                    }
                                    else
                                    {
                                        dr["is_pub_req"] = "FALSE";
                                    }
                                }

                                // A blank plan_adm_ref_id is copied from adm_ref_id, except for
                                // assgn_code C rows of a type other than TB2. Those stay blank in
                                // write mode and are only counted in report mode. assgn_code is
                                // cast without a null check here.
                                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["plan_adm_ref_id"]))   
                                {
                                    if ((((string)dr["assgn_code"]).Trim() == "C" && notice_typ == "TB2")
                                     || ((string)dr["assgn_code"]).Trim() != "C")
                                    {
                                        if (sb != null)
                                        {
                                            bfs.admRefIdIntoPlanAdmRefId++;
                                        }
                                        else
                                        {
                                            dr["plan_adm_ref_id"] = dr["adm_ref_id"];
                                        }
                                    }
                                    else
                                    {
                                        if (sb != null)
                                        {
                                            bfs.cannotDeterminePlanAdmRefIdForConverted++;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Rows outside NTFD_RR that are not one of the D types are marked
                                // not public when blank.
                                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_public"]))
                                {
                                    if (sb != null)
                                    {
                                        bfs.isPublicToFalse++;
                                    }
                                    else
                                    {
                                        dr["is_public"] = "FALSE";
                                    }
                                }
                            }
                        }


                        // Outside NTFD_RR, a publication request with no date takes the row's
                        // d_rcv as its date.
                        if (((string)dr["fragment"]).Trim() != "NTFD_RR")
                        {
                            if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_pub_req"]) && ((string)dr["is_pub_req"]).Trim() == "TRUE")
                            {
                                if (GenericDataUtils.IsNull(dr["d_pub_req"]))
                                {
                                    if (sb != null)
                                    {
                                        bfs.d_rcv_Into_d_pub_req++;
                                    }
                                    else
                                    {
                                        dr["d_pub_req"] = dr["d_rcv"];
                                    }
                                }
                            }
                        }

                        // Remaining text defaults apply only to blank fields: is_digital becomes
                        // TRUE, src_notice becomes NOTIFIER and freq_stabl becomes NORMAL.
                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_digital"]))
                        {
                            if (sb != null)
                            {
                                bfs.isDigitalToTrue++;
                            }
                            else
                            {
                                dr["is_digital"] = "TRUE";
                            }
                        }

                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["src_notice"]))
                        {
                            if (sb != null)
                            {
                                bfs.srcNoticeToNotifier++;
                            }
                            else
                            {
                                dr["src_notice"] = "NOTIFIER";
                            }
                        }

                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["freq_stabl"]))
                        {
                            if (sb != null)
                            {
                                bfs.freqStablToNORMAL++;
                            }
                            else
                            {
                                dr["freq_stabl"] = "NORMAL";
                            }
                        }


                        // emi_cls is derived from stn_cls, which is compared here without
                        // trimming. BT gives X7FXF, BC gives X7EXF, and any other value aborts the
                        // run in both modes.
                        if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["emi_cls"]))
                        {
                            if (sb != null)
                            {
                                if ((string)dr["stn_cls"] == "BT")
                                {
                                    bfs.emiClsToX7FXF++;
                                }
                                else if ((string)dr["stn_cls"] == "BC")
                                {
                                    bfs.emiClsToX7EXF++;
                                }
                                else
                                {
                                    throw new System.ApplicationException("unknown stn_cls: " + dr["stn_cls"]);
                                }
                            }
                            else
                            {
                                if ((string)dr["stn_cls"] == "BT")
                                {
                                    dr["emi_cls"] = "X7FXF";
                                }
                                else if ((string)dr["stn_cls"] == "BC")
                                {
                                    dr["emi_cls"] = "X7EXF";
                                }
                                else
                                {
                                    throw new System.ApplicationException("unknown stn_cls: " + dr["stn_cls"]);
                                }
                            }
                        }

                        // A SUPPRESS intent needs is_notice TRUE, so a blank or FALSE value is set
                        // to TRUE.
                        if (((string)dr["intent"]).Trim() == "SUPPRESS")
                        {                    
                            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["is_notice"]) 
                                || ((string)dr["is_notice"]).Trim() == "FALSE")
                            {
                                if (sb != null)
                                {
                                    bfs.isNoticeToTrue++;
                                }
                                else
                                {
                                    dr["is_notice"] = "TRUE";
                                }
                            }                        
                        }

                        // A VALIDATED stage is promoted to FINAL PUB only when requested. This
                        // happens only in this normal branch, never in the force branches above.
                        if (forceValidatedToFinalPub 
                            && !GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["stage"])
                            && ((string)dr["stage"]).Trim() == "VALIDATED")
                        {
                            if (sb != null)
                            {
                                bfs.forceValidatedToFinalPub++;
                            }
                            else
                            {
                                dr["stage"] = "FINAL PUB";
                            }
                        }
                    }

                }

                // The remaining table work runs only in a normal pass; force passes change nothing
                // but coordinate columns of the notice table.
                if (!chkForceRefreshAll && !chkForceRefreshOnlyVALIDATED)
                {
                    if (isRPC4or5Case)
                    {
                        // Blank typ_ref_netwk values in the allotment table are taken from
                        // tk_max_ref_net. The map must hold the row's terrakey, or the lookup
                        // throws KeyNotFoundException and the run rolls back.
                        for (int i = 0; i < dt2.Rows.Count; i++)
                        {
                            DataRow dr = dt2.Rows[i];
                            int terrakey = (int)dr["terrakey"];
                            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["typ_ref_netwk"]))
                            {
                                if (sb != null)
                                {
                                    bfs.missingRefNetwk++;
                                }
                                else
                                {
                                    dr["typ_ref_netwk"] = tk_max_ref_net[terrakey];
                                }
                            }
                        }
                    }

                    // Coordination rows are loaded whole. Remark rows come back highest rmk_seq_no
                    // first.
                    string selectQuery3 = "select * from " + tableName3;
                    string selectQuery4 = "select * from " + tableName4 + " order by rmk_seq_no DESC ";

                    ds3 = idr.GetDataSet(selectQuery3, tableName3, ref dda3);
                    dt3 = ds3.Tables[tableName3];
                    for (int i = 0; i < dt3.Rows.Count; i++)
                    {
                        DataRow dr = dt3.Rows[i];
                        // Normal databases, and fallback databases at FINAL PUB, get a blank
                        // decl_affct set to NOTIFIER and an empty d_coord_st filled from the
                        // notice's d_rcv.
                        if (isFinalPubLeroy || !isLeroy)
                        {
                            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["decl_affct"]))
                            {
                                if (sb != null)
                                {
                                    bfs.decl_affct_toNOTIFIER++;
                                }
                                else
                                {
                                    dr["decl_affct"] = "NOTIFIER";
                                }
                            }
                            if (GenericDataUtils.IsNull(dr["d_coord_st"]))
                            {
                                if (sb != null)
                                {
                                    // Report mode separates empty dates that d_rcv can fill from
                                    // those with no d_rcv available. Write mode leaves the latter
                                    // null.
                                    if (!tk_d_rcv_dict.ContainsKey((int)dr["terrakey"]))
                                    {
                                        bfs.d_coord_st_SHOULD_NOT_BE_NULL++;
                                    }
                                    else
                                    {
                                        bfs.d_coord_st_FILLED_FROM_d_rcv++;
                                    }
                                }
                                else
                                {
                                    if (tk_d_rcv_dict.ContainsKey((int)dr["terrakey"]))
                                    {
                                        dr["d_coord_st"] = tk_d_rcv_dict[(int)dr["terrakey"]];
                                    }
                                }
                            }
                        }

                        // A fallback database at NOTICE stage has its coordination declarations
                        // blanked to a single space and its coordination dates cleared.
                        if (isNoticeLeroy)
                        {
                            if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["decl_affct"]))
                            {
                                if (sb != null)
                                {
                                    bfs.decl_affct_toBLANK++;
                                }
                                else
                                {
                                    dr["decl_affct"] = " ";
                                }
                            }
                            if (!GenericDataUtils.IsNull(dr["d_coord_st"]))
                            {
                                if (sb != null)
                                {
                                    bfs.d_coord_st_toNULL++;
                                }
                                else
                                {
                                    dr["d_coord_st"] = DBNull.Value;
                                }
                            }
                        }   
                    }

                    // The remark renumbering below runs only when this count query returns a value
                    // above -1.
                    bool rmkSeqNoExistsInSource = (idr.GetScalarNoException("select count(*) from " + tableName4 + " where rmk_seq_no = 0") > -1);
                    if (rmkSeqNoExistsInSource)
                    {
                        // Collects each (terrakey, rmk_type) pair that already uses sequence
                        // number 0. Dictionary.Add throws if the same pair appears twice with
                        // number 0.
                        string selectQuery5 = "select terrakey, rmk_type from " + tableName4 + " where rmk_seq_no = 0";
                        DataSet ds5 = idr.GetDataSet(selectQuery5);
                        DataTable dtrmk0 = ds5.Tables[0];
                        for (int i = 0; i < dtrmk0.Rows.Count; i++)
                        {
                            DataRow dr = dtrmk0.Rows[i];
                            int tkey = (int)dr["terrakey"];
                            string rmk_type = ((string)dr["rmk_type"]).Trim();
                            if (tk_rmk_type_date_dict.ContainsKey(tkey))
                            {
                                tk_rmk_type_date_dict[tkey].Add(rmk_type, 0);
                            }
                            else
                            {
                                Dictionary<string, int> rmkTypeDict = new Dictionary<string, int>();
                                rmkTypeDict.Add(rmk_type, 0);
                                tk_rmk_type_date_dict.Add(tkey, rmkTypeDict);
                            }
                        }

                        // The remark table is loaded, and its adapter assigned, only when the
                        // renumbering block runs.
                        ds4 = idr.GetDataSet(selectQuery4, tableName4, ref dda4);
                        dt4 = ds4.Tables[tableName4];
                        for (int i = 0; i < dt4.Rows.Count; i++)
                        {
                            DataRow dr = dt4.Rows[i];
                            int tk = (int)dr["terrakey"];
                            string rmk_type = ((string)dr["rmk_type"]).Trim();
                            // Every remark of a collected pair is shifted up by one, so a pair
                            // numbered 0, 1, 2 becomes 1, 2, 3 and none of its remarks keeps
                            // number 0. Pairs without a remark numbered 0 keep their numbers.
                            if (tk_rmk_type_date_dict.ContainsKey(tk) && tk_rmk_type_date_dict[tk].ContainsKey(rmk_type))
                            {
                                if (sb != null)
                                {
                                    bfs.rmk_seq_no_increment++;
                                }
                                else
                                {
                                    dr["rmk_seq_no"] = ((int)dr["rmk_seq_no"]) + 1;
                                }
                            }
                        }
                    }
                }

                // Write phase: the notice table is saved first. In a normal pass the allotment,
                // coordination and remark tables follow. All of this happens inside the
                // transaction opened at the start, and the commit comes last.
                if (sb == null)
                {
                    idr.Update(ds, tableName, dda);
                    if (!chkForceRefreshAll && !chkForceRefreshOnlyVALIDATED)
                    {
                        if (isRPC4or5Case)
                        {
                            idr.Update(ds2, tableName2, dda2);
                        }
                        idr.Update(ds3, tableName3, dda3);
                        idr.Update(ds4, tableName4, dda4);
                    }
                    idr.CommitTransaction();
                    // success is set only after the commit returns, so any earlier exception leads
                    // to the rollback in finally.
                    success = true;
                }
                else
                {
                    // Report mode writes the counters into sb; no transaction was opened, so there
                    // is nothing to commit or roll back.
                    bfs.PrepareReport(sb);
                }
            }
            finally
            {
                if (sb == null)
                {
                    if (!success)
                    {
                        idr.RollBackTransaction();
                    }
                }
            }
        }        
        

        /// <summary>
        /// Returns true for television notices: GT1, GT2, DT1, DT2, and TB2 or TB5 with stn_cls BT.
        /// For any other input it asks IsRadio, passing true so that IsRadio does not call back. It
        /// returns false if the input is radio and throws ApplicationException if the input is
        /// neither. Example: TB5 with BC gives false; TB5 with an empty stn_cls throws.
        /// </summary>
        private static bool IsTelevision(Object _notice_typ, Object _stn_cls, bool isCalledFromIsRadio)
        {
            string notice_typ = ((string)_notice_typ).Trim();
            if (notice_typ == "GT1" || notice_typ == "GT2" || notice_typ == "DT1" || notice_typ == "DT2" ||
                    ((notice_typ == "TB5" && ((string)_stn_cls).Trim() == "BT")
                        || (notice_typ == "TB2" && ((string)_stn_cls).Trim() == "BT")))
            {
                return true;
            }
            else
            {
                if (!isCalledFromIsRadio)
                {
                    if (IsRadio(_notice_typ, _stn_cls, true) == true)
                    {
                        return false;
                    }
                    else
                    {
                        throw new ApplicationException();
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Mirror of IsTelevision for radio notices: GS1, GS2, DS1, DS2, and TB2 or TB5 with
        /// stn_cls BC. The isCalledFromIsTV flag limits the mutual recursion to one level, so a
        /// notice that is neither radio nor television ends in an ApplicationException instead of
        /// looping.
        /// </summary>
        private static bool IsRadio(Object _notice_typ, Object _stn_cls, bool isCalledFromIsTV)
        {
            string notice_typ = ((string)_notice_typ).Trim();
            if (notice_typ == "GS1" || notice_typ == "GS2" || notice_typ == "DS1" || notice_typ == "DS2" ||                    
                    ((notice_typ == "TB5" && ((string)_stn_cls).Trim() == "BC")
                        || (notice_typ == "TB2" && ((string)_stn_cls).Trim() == "BC")))
            {
                return true;
            }
            else
            {
                if (!isCalledFromIsTV)
                {
                    if (IsTelevision(_notice_typ, _stn_cls, true))
                    {
                        return false;
                    }
                    else
                    {
                        throw new ApplicationException();
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true for allotment notices: DT2, DS2, GT2, GS2, and TB5 with a blank assgn_code.
        /// Anything else is checked through IsAssignment, called with true to stop recursion, and
        /// gives false if it is an assignment. A type that is neither throws ApplicationException.
        /// Example: TB5 with assgn_code S is an assignment, so the result is false; TB5 with a null
        /// assgn_code is an allotment.
        /// </summary>
        private static bool IsAllotment(string notice_typ, object assgn_code, bool isCalledFromIsAssign)
        {
            if(notice_typ == "DT2" || notice_typ == "DS2" || notice_typ == "GT2" || notice_typ == "GS2"  ||
                (notice_typ == "TB5" && GenericDataUtils.IsNullOrZeroLengthOrSpacesString(assgn_code)) )
            {
                return true;
            }
            else
            {
                if (!isCalledFromIsAssign)
                {
                    if (IsAssignment(notice_typ, assgn_code, true))
                    {
                        return false;
                    }
                    else
                    {
                        throw new ApplicationException();
                    }
                }
                else
                {
                    return false;
                }
            }
        }      

        /// <summary>
        /// Counterpart of IsAllotment. DT1, DS1, GT1, GS1, TB5 with a non-blank assgn_code, and TB2
        /// with any assgn_code are assignments. The &amp;&amp; in the TB5 test binds tighter than
        /// the following ||, which is what lets TB2 match without an assgn_code check.
        /// </summary>
        private static bool IsAssignment(string notice_typ, object assgn_code, bool isCalledFromIsAllot)
        {
            if (notice_typ == "DT1" || notice_typ == "DS1" || notice_typ == "GT1" || notice_typ == "GS1" || (
                        notice_typ == "TB5" && !GenericDataUtils.IsNullOrZeroLengthOrSpacesString(assgn_code) || notice_typ == "TB2"))
            {
                return true;
            }
            else 
            {
                if (!isCalledFromIsAllot)
                {
                    if (IsAllotment(notice_typ, assgn_code, true))
                    {
                        return false;
                    }
                    else
                    {
                        throw new ApplicationException();
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds the notice-row selection for fill-in-blanks, with alias t and ordered by
        /// terrakey. Every GE06D row is taken; NTFD_RR rows are taken only when all the filters
        /// below hold. The column list must cover every field _FillInBlanks reads or writes,
        /// because edits go back through the DataSet built from this query.
        /// </summary>
        private static string GetSelectQueryForFillInBlanks(string tableName)
        {
            // NTFD_RR filter. freq_assgn must lie within 174–230 or 470–862, inclusive. The row
            // needs notice_typ GB1, or stn_cls BT with tran_sys outside the listed codes (B1 and
            // D1 only when emi_cls is blank or starts with X), or stn_cls BC with ref_plan_cfg
            // starting RPC. Region must be 1 or blank, or adm must be IRN. Longitude must be west
            // below 40 or exactly 40°00'00", or east below 170 or exactly 170°00'00". The final OR
            // wraps the whole group, so GE06D rows bypass every filter.
            return "SELECT " +
                        " t.terrakey, t.freq_assgn, t.freq_min, t.freq_max, t.bdwdth, " +
                        "t.long_rdn, t.lat_rdn, t.long_dec, t.lat_dec, " +
                        "t.erp_h_dbw, t.erp_h_kw, t.erp_v_dbw, t.erp_v_kw, " +
                        "t.long_deg, t.long_min, t.long_sec, t.long_ew, " +
                        "t.lat_deg, t.lat_min, t.lat_sec, t.lat_ns, t.target, t.adm, " +
                        "t.plan_entry, t.assgn_code, t.region, t.tv_chan, " +
                        "t.notice_typ, t.ctry, " + // for tv_chan
                        "t.is_public, t.is_resub, t.is_digital, t.are_rmk_conds_met, t.has_signed_commitment, " +
                        "t.src_notice, t.fragment, t.is_pub_req, t.freq_block, t.erp_dbw, t.erp_kw, t.ref_plan_cfg, " +
                        "t.d_pub_req, t.d_rcv, t.freq_stabl, t.emi_cls, t.intent, t.is_notice, t.stn_cls, t.prov, " +
                        "t.stage, t.plan_adm_ref_id, t.assoc_allot_id, t.adm_ref_id, t.polar, t.d_adm_ntc " +
                        "FROM " + tableName + " " +
                        " t " +
                        "  where (t.fragment = 'NTFD_RR' and ((t.freq_assgn >= 174 AND t.freq_assgn <= 230) OR " +
                           "(t.freq_assgn >= 470 AND t.freq_assgn <= 862)) and " +
                           "(t.notice_typ = 'GB1' OR (t.stn_cls = 'BT' AND " +
                             "(t.tran_sys NOT IN ('B', 'D', 'G', 'H', 'I', 'K', 'K1', 'L', 'M', 'T1') AND " +
                             "(t.tran_sys NOT IN ('B1', 'D1') OR t.emi_cls Like 'X%' or " +
                             " t.emi_cls is null or t.emi_cls = ''))) OR " +
                             "(t.stn_cls = 'BC' AND t.ref_plan_cfg Like 'RPC%')) and " +
                             "(t.region = '1' or t.region is NULL or t.region = '' OR t.adm = 'IRN' ) and " +
                             "(((t.long_deg < 40 or (t.long_deg = 40 and t.long_min = 0 and t.long_sec = 0)) and t.long_ew = 'W') or " +
                             "((t.long_deg < 170 or (t.long_deg = 170 and t.long_min = 0 and t.long_sec = 0)) and t.long_ew = 'E')) " +
                        ") or t.fragment = 'GE06D' " +
                        "ORDER BY t.terrakey ";

        }

        /// <summary>
        /// Returns terrakey and typ_ref_netwk for every row of the allotment table, aliased t. The
        /// first argument does not appear in the query.
        /// </summary>
        private static string GetSelectQuery2ForFillInBlanks(string tableName, string tableName2)
        {
            return "SELECT " +
                        " t.terrakey, t.typ_ref_netwk " +
                        "FROM " + tableName2 + " t ";                        
        }
        #endregion


        #region Methods related to substituting strings
        /// <summary>
        /// Connection-based entry for string normalisation across every prefixed table. As with
        /// FillInBlanks, a non-null sb turns the call into a read-only count.
        /// </summary>
        public static void SubstituteStringField(System.Data.Common.DbConnection conn, StringFieldSubstitution sfs, StringBuilder sb, string prefix)
        {
            bool isMSDE;
            bool isIngres; 
            IDataRetriever idr = GetConnection(conn, out isMSDE, out isIngres);
            idr.TablePrefix = prefix;
            SubstituteStringField(sfs, idr, sb, isMSDE, isIngres);
        }

        /// <summary>
        /// Scans every table whose name starts with the retriever's prefix and, in each varChar
        /// column, finds values matching the chosen substitution among NULL, a single space and the
        /// empty string. Report mode only counts matches through a data reader. Write mode counts
        /// over a DataSet and then runs one UPDATE per column that had at least one match, with
        /// each table in its own transaction. Counts accumulate over all tables and are summarised
        /// into sb in report mode only.
        /// </summary>
        private static void SubstituteStringField(StringFieldSubstitution sfs, IDataRetriever idr, StringBuilder sb, bool isMSDE, bool isIngres)
        {
            sqlQueryProvider.sqlQuery sqlQuery = new sqlQueryProvider.sqlQuery(isMSDE, isIngres, idr.TablePrefix); 
            List<string> tableNames = idr.GetTableNames();

            int fromNull = 0;
            int fromSPACE = 0;
            int fromEMPTY = 0;
            foreach (string _tableName in tableNames)
            {
                // An empty prefix makes StartsWith true for every table, so every table would be
                // processed.
                if (_tableName.StartsWith(idr.TablePrefix))
                {
                    List<ColumnInfo> columnInfos = idr.GetColumnInfos(_tableName);
                    List<string> columnsToSubstitute = new List<string>();
                    foreach (ColumnInfo columnInfo in columnInfos)
                    {
                        // Only columns whose ColumnInfo type is varChar are candidates; columns of
                        // any other type are skipped.
                        if (columnInfo.DataType == ColumnInfo.MyDbType.varChar)
                        {
                            columnsToSubstitute.Add(columnInfo.ColumnName);
                        }
                    }
                    if (columnsToSubstitute.Count > 0)
                    {
                        // Acts as a set of the columns in this table with at least one match; only
                        // these columns get an UPDATE.
                        Dictionary<string, int> columnsToSubstituteThisTable = new Dictionary<string, int>();
                        // The table name is wrapped in the provider's identifier delimiters, so
                        // names needing quoting in that dialect still parse.
                        string selectQuery = "SELECT * FROM " + idr.GetDelimiterOpening() + _tableName + idr.GetDelimiterClosing();
                        bool success = false;
                        if (sb != null)
                        {
                            // Report mode opens the retriever's connection for the reader itself
                            // and closes it after the scan.
                            idr.Connection.Open();
                            System.Data.Common.DbDataReader dr = idr.GetDataReader(selectQuery);
                            while(dr.Read())
                            {
                                foreach (string columnToSubstitute in columnsToSubstitute)
                                {
                                    switch (sfs)
                                    {
                                        // This mode counts NULLs and values equal to exactly one
                                        // space. An empty string, or two spaces, is not counted.
                                        case StringFieldSubstitution.NULLorSPACEintoEMPTY:
                                            if (GenericDataUtils.IsNull(dr[columnToSubstitute]) || (string)dr[columnToSubstitute] == " ")
                                            {
                                                if (GenericDataUtils.IsNull(dr[columnToSubstitute]))
                                                {
                                                    fromNull++;
                                                }
                                                else
                                                {
                                                    fromSPACE++;
                                                }
                                                if (!columnsToSubstituteThisTable.ContainsKey(columnToSubstitute))
                                                {
                                                    columnsToSubstituteThisTable.Add(columnToSubstitute, 0);
                                                }
                                            }
                                            break;
                                        // This mode counts non-NULL values that are a single space
                                        // or empty.
                                        case StringFieldSubstitution.SPACEintoNULL:
                                            if (!GenericDataUtils.IsNull(dr[columnToSubstitute]))
                                            {
                                                if ((string)dr[columnToSubstitute] == " " || (string)dr[columnToSubstitute] == "")
                                                {
                                                    if ((string)dr[columnToSubstitute] == " ")
                                                    {
                                                        fromSPACE++;
                                                    }
                                                    else
                                                    {
                                                        fromEMPTY++;
                                                    }
                                                    if (!columnsToSubstituteThisTable.ContainsKey(columnToSubstitute))
                                                    {
                                                        columnsToSubstituteThisTable.Add(columnToSubstitute, 0);
                                                    }
                                                }
                                            }
                                            break;
                                        // This mode counts NULLs and empty strings; a single space
                                        // is not counted.
                                        case StringFieldSubstitution.NULLorEMPTYintoSPACE:
                                            if (GenericDataUtils.IsNull(dr[columnToSubstitute]) || (string)dr[columnToSubstitute] == "")
                                            {
                                                if (GenericDataUtils.IsNull(dr[columnToSubstitute]))
                                                {
                                                    fromNull++;
                                                }
                                                else
                                                {
                                                    fromEMPTY++;
                                                }
                                                if (!columnsToSubstituteThisTable.ContainsKey(columnToSubstitute))
                                                {
                                                    columnsToSubstituteThisTable.Add(columnToSubstitute, 0);
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            idr.Connection.Close();
                        }
                        else
                        {
                            // Write mode gives each table its own transaction. Tables processed
                            // before a failure stay committed, while the failing table is rolled
                            // back and the exception propagates.
                            try
                            {
                                idr.StartTransaction();
                                DataSet ds = null;
                                System.Data.Common.DbDataAdapter dda = null;
                                ds = idr.GetDataSet(selectQuery, _tableName, ref dda);
                                DataTable dt = ds.Tables[_tableName];
                                // The DataSet scan only counts and flags columns. No row is edited
                                // here; the change is made by the UPDATE statements below.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    DataRow dr = dt.Rows[i];
                                    foreach (string columnToSubstitute in columnsToSubstitute)
                                    {
                                        switch (sfs)
                                        {
                                            case StringFieldSubstitution.NULLorSPACEintoEMPTY:
                                                if (GenericDataUtils.IsNull(dr[columnToSubstitute]) || (string)dr[columnToSubstitute] == " ")
                                                {
                                                    if (GenericDataUtils.IsNull(dr[columnToSubstitute]))
                                                    {
                                                        fromNull++;
                                                    }
                                                    else
                                                    {
                                                        fromSPACE++;
                                                    }
                                                    if (!columnsToSubstituteThisTable.ContainsKey(columnToSubstitute))
                                                    {
                                                        columnsToSubstituteThisTable.Add(columnToSubstitute, 0);
                                                    }
                                                }
                                                break;
                                            case StringFieldSubstitution.SPACEintoNULL:
                                                if (!GenericDataUtils.IsNull(dr[columnToSubstitute]))
                                                {
                                                    if ((string)dr[columnToSubstitute] == " " || (string)dr[columnToSubstitute] == "")
                                                    {
                                                        if ((string)dr[columnToSubstitute] == " ")
                                                        {
                                                            fromSPACE++;
                                                        }
                                                        else
                                                        {
                                                            fromEMPTY++;
                                                        }
                                                        if (!columnsToSubstituteThisTable.ContainsKey(columnToSubstitute))
                                                        {
                                                            columnsToSubstituteThisTable.Add(columnToSubstitute, 0);
                                                        }
                                                    }
                                                }
                                                break;
                                            case StringFieldSubstitution.NULLorEMPTYintoSPACE:
                                                if (GenericDataUtils.IsNull(dr[columnToSubstitute]) || (string)dr[columnToSubstitute] == "")
                                                {
                                                    if (GenericDataUtils.IsNull(dr[columnToSubstitute]))
                                                    {
                                                        fromNull++;
                                                    }
                                                    else
                                                    {
                                                        fromEMPTY++;
                                                    }
                                                    if (!columnsToSubstituteThisTable.ContainsKey(columnToSubstitute))
                                                    {
                                                        columnsToSubstituteThisTable.Add(columnToSubstitute, 0);
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                // One UPDATE per flagged column is built as plain SQL, with the
                                // column name left undelimited, and run inside the table's
                                // transaction.
                                foreach (string columnToSubstitute in columnsToSubstituteThisTable.Keys)
                                {
                                    string updateQuery = "";
                                    switch (sfs)
                                    {
                                        case StringFieldSubstitution.NULLorSPACEintoEMPTY:
                                            updateQuery = "UPDATE " + idr.GetDelimiterOpening() + _tableName + idr.GetDelimiterClosing() + " SET " + columnToSubstitute + " = '' " +
                                                "WHERE " + columnToSubstitute + " = '' OR " + columnToSubstitute + " IS NULL";
                                            break;
                                        case StringFieldSubstitution.SPACEintoNULL:
                                            updateQuery = "UPDATE " + idr.GetDelimiterOpening() + _tableName + idr.GetDelimiterClosing() + " SET " + columnToSubstitute + " = NULL " +
                                                "WHERE " + columnToSubstitute + " = ''";
                                            break;
                                        case StringFieldSubstitution.NULLorEMPTYintoSPACE:
                                            updateQuery = "UPDATE " + idr.GetDelimiterOpening() + _tableName + idr.GetDelimiterClosing() + " SET " + columnToSubstitute + " = ' ' " +
                                                "WHERE " + columnToSubstitute + " = '' OR " + columnToSubstitute + " IS NULL";
                                            break;
                                    }
                                    idr.Execute(updateQuery);
                                }

                                idr.CommitTransaction();
                                success = true;
                            }
                            finally
                            {
                                if (!success)
                                {
                                    idr.RollBackTransaction();
                                }
                            }
                        }
                    }

                }
            }
            // The summary lists only the non-zero categories, or None when nothing matched. In
            // write mode sb is null and no summary is produced.
            if (sb != null)
            {
                sb.Append("Replacements to be made: " + Environment.NewLine);
                if (fromNull > 0)
                {
                    sb.Append("From NULL: " + fromNull + Environment.NewLine);
                }
                if (fromEMPTY > 0)
                {
                    sb.Append("From Empty: " + fromEMPTY + Environment.NewLine);
                }
                if (fromSPACE > 0)
                {
                    sb.Append("From Space: " + fromSPACE + Environment.NewLine);
                }
                if (fromNull == 0 && fromEMPTY == 0 && fromSPACE == 0)
                {
                    sb.Append("None");
                }
            }
        }
        #endregion


        #region Methods for exportMDB
        /// <summary>
        /// Overload taking one SQL string per source table. It wraps each in a one-item list and
        /// delegates to the list-based overload, without temporary tables, custom dumps or upload
        /// format.
        /// </summary>
        public static void ExportMDB(
            IGenericDataProvider gdp,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs,
            string dir, 
            Dictionary<string, string> srcToDestTableNameDict,
            Dictionary<string, string> _srcTableNameToSqlDict,
            Dictionary<string, Dictionary<string, string>> srcTableNameToFieldOverrideDict,
            bool append,
            bool isTimeIgnored)
        {
            // converting Dictionary<string, string> codeGenericTables to Dictionary<string, List<string>> 
            Dictionary<string, List<string>> srcTableNameToSqlDict = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, string> kvp in _srcTableNameToSqlDict)
            {
                List<string> sqls = new List<string>();
                sqls.Add(kvp.Value);
                srcTableNameToSqlDict.Add(kvp.Key, sqls);
            }            
            ExportMDB(gdp, destTablesAndSpecs, dir, srcToDestTableNameDict, srcTableNameToSqlDict, srcTableNameToFieldOverrideDict, append, isTimeIgnored);  
        }

        /// <summary>
        /// Same conversion, adding statements that create temporary tables before the export and
        /// drop them afterwards; upload format and custom dumps stay off.
        /// </summary>
        public static void ExportMDB(
            IGenericDataProvider gdp,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs,
            string dir, 
            Dictionary<string, string> srcToDestTableNameDict,
            Dictionary<string, string> _srcTableNameToSqlDict,
            Dictionary<string, Dictionary<string, string>> srcTableNameToFieldOverrideDict,
            List<string> sqlForTmpTablesCreate, 
            List<string> sqlForTmpTablesDrop,
            bool append,
            bool isTimeIgnored)
        {
            // converting Dictionary<string, string> codeGenericTables to Dictionary<string, List<string>> 
            Dictionary<string, List<string>> srcTableNameToSqlDict = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, string> kvp in _srcTableNameToSqlDict)
            {
                List<string> sqls = new List<string>();
                sqls.Add(kvp.Value);
                srcTableNameToSqlDict.Add(kvp.Key, sqls);
            }
            ExportMDB(gdp, destTablesAndSpecs, dir, srcToDestTableNameDict, srcTableNameToSqlDict, srcTableNameToFieldOverrideDict, sqlForTmpTablesCreate, sqlForTmpTablesDrop, append, isTimeIgnored, false, null);
        }

        /// <summary>
        /// Same conversion, also passing per-table custom dump delegates; upload format stays off.
        /// </summary>
        public static void ExportMDB(
            IGenericDataProvider gdp,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs,
            string dir, 
            Dictionary<string, string> srcToDestTableNameDict,
            Dictionary<string, string> _srcTableNameToSqlDict,
            Dictionary<string, Dictionary<string, string>> srcTableNameToFieldOverrideDict,
            List<string> sqlForTmpTablesCreate, 
            List<string> sqlForTmpTablesDrop,
            bool append,
            bool isTimeIgnored,
            Dictionary<string, Txt2db2.CustomDump> srcTableNameToCustomDump)
        {        
            // converting Dictionary<string, string> codeGenericTables to Dictionary<string, List<string>> 
            Dictionary<string, List<string>> srcTableNameToSqlDict = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, string> kvp in _srcTableNameToSqlDict)
            {
                List<string> sqls = new List<string>();
                sqls.Add(kvp.Value);
                srcTableNameToSqlDict.Add(kvp.Key, sqls);
            }
            ExportMDB(gdp, destTablesAndSpecs, dir, srcToDestTableNameDict, srcTableNameToSqlDict, srcTableNameToFieldOverrideDict, sqlForTmpTablesCreate, sqlForTmpTablesDrop, append, isTimeIgnored, false, srcTableNameToCustomDump);
        }

        /// <summary>
        /// List-based overload without temporary tables or custom dumps. Each list entry becomes
        /// one query for its table.
        /// </summary>
        public static void ExportMDB(
            IGenericDataProvider gdp,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs,
            string dir, 
            Dictionary<string, string> srcToDestTableNameDict,
            Dictionary<string, List<string>> srcTableNameToSqlDict,
            Dictionary<string, Dictionary<string, string>> srcTableNameToFieldOverrideDict,
            bool append,
            bool isTimeIgnored)
        {
            ExportMDB(
                gdp, destTablesAndSpecs, dir, srcToDestTableNameDict, srcTableNameToSqlDict, 
                srcTableNameToFieldOverrideDict, null, null, append, isTimeIgnored, false, null); 
        }

        /// <summary>
        /// Single-SQL overload exposing every option, including forUpload and custom dumps.
        /// </summary>
        public static void ExportMDB(
            IGenericDataProvider gdp,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs,
            string dir, 
            Dictionary<string, string> srcToDestTableNameDict,
            Dictionary<string, string> _srcTableNameToSqlDict,
            Dictionary<string, Dictionary<string, string>> srcTableNameToFieldOverrideDict,
            List<string> sqlForTmpTablesCreate, 
            List<string> sqlForTmpTablesDrop,
            bool append,
            bool isTimeIgnored,
            bool forUpload,
            Dictionary<string, Txt2db2.CustomDump> srcTableNameToCustomDump)
        {
            // converting Dictionary<string, string> codeGenericTables to Dictionary<string, List<string>> 
            Dictionary<string, List<string>> srcTableNameToSqlDict = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, string> kvp in _srcTableNameToSqlDict)
            {
                List<string> sqls = new List<string>();
                sqls.Add(kvp.Value);
                srcTableNameToSqlDict.Add(kvp.Key, sqls);
            }
            ExportMDB(gdp, destTablesAndSpecs, dir, srcToDestTableNameDict, srcTableNameToSqlDict, srcTableNameToFieldOverrideDict, sqlForTmpTablesCreate, sqlForTmpTablesDrop, append, isTimeIgnored, forUpload, srcTableNameToCustomDump);
        }

        /// <summary>
        /// Core export. For each source table in srcToDestTableNameDict, rows are written into dir
        /// as a text file described by the destination spec. Specs missing from destTablesAndSpecs
        /// are discovered from the source schema and added to that dictionary, so the caller sees
        /// them afterwards. Temporary-table statements, when given, run in one transaction that
        /// spans the whole export. That transaction is committed after the drop statements, or
        /// rolled back on failure; without such statements no transaction is opened here.
        /// </summary>
        public static void ExportMDB(
            IGenericDataProvider gdp,
            Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs,
            string dir, 
            Dictionary<string, string> srcToDestTableNameDict,
            Dictionary<string, List<string>> srcTableNameToSqlDict,
            Dictionary<string, Dictionary<string, string>> srcTableNameToFieldOverrideDict,
            List<string> sqlForTmpTablesCreate, 
            List<string> sqlForTmpTablesDrop,
            bool append,
            bool isTimeIgnored,
            bool forUpload,
            Dictionary<string, Txt2db2.CustomDump> srcTableNameToCustomDump)
        {
            bool success = false;
            try
            {
                if (sqlForTmpTablesCreate != null && sqlForTmpTablesCreate.Count > 0)
                {
                    gdp.StartTransaction();
                    foreach (string sqlForTmpTable in sqlForTmpTablesCreate)
                    {
                        gdp.Execute(sqlForTmpTable);
                    }
                }

                // A source table needs discovery when its destination name has no spec yet.
                List<string> srcTablesNeedingDiscovery = new List<string>(srcToDestTableNameDict.Count);
                foreach (string srcTableName in srcToDestTableNameDict.Keys)
                {
                    if (destTablesAndSpecs == null || !destTablesAndSpecs.ContainsKey(srcToDestTableNameDict[srcTableName]))
                    {
                        srcTablesNeedingDiscovery.Add(srcTableName);
                    }
                }
                // Discovery runs once for all such tables, and isTimeIgnored is passed both to it
                // and to each text writer.
                Dictionary<string, Txt2dbSpec2> discoveredSpecsByTableName = Txt2db2.DiscoverSpecs(gdp, srcTablesNeedingDiscovery, isTimeIgnored);
                foreach (string srcTableName in srcToDestTableNameDict.Keys)
                {
                    if (!destTablesAndSpecs.ContainsKey(srcToDestTableNameDict[srcTableName]))
                    {
                        // A discovered spec is renamed to the destination name before it is stored
                        // under that name.
                        discoveredSpecsByTableName[srcTableName].SpecName = srcToDestTableNameDict[srcTableName];
                        destTablesAndSpecs.Add(srcToDestTableNameDict[srcTableName], discoveredSpecsByTableName[srcTableName]);
                    }
                    // A custom dump replaces the generic writer. It receives the provider, the
                    // first SQL entry for the table, which must exist, and the path
                    // dir/destinationName.txt.
                    if (srcTableNameToCustomDump != null && srcTableNameToCustomDump.ContainsKey(srcTableName))
                    {
                        srcTableNameToCustomDump[srcTableName].Invoke(gdp, srcTableNameToSqlDict[srcTableName][0], System.IO.Path.Combine(dir, srcToDestTableNameDict[srcTableName] + ".txt"));
                    }
                    else
                    {

                        List<string> sqls = new List<string>();
                        string cols = null;

                        // Only concrete Txt2dbSpec2 specs are supported; any other ITxt2dbSpec2
                        // implementation throws ApplicationException.
                        if (destTablesAndSpecs[srcToDestTableNameDict[srcTableName]] is Txt2dbSpec2)
                        {
                            Txt2dbSpec2 spec = ((Txt2dbSpec2)destTablesAndSpecs[srcToDestTableNameDict[srcTableName]]);
                            StringBuilder sb = new StringBuilder();
                            bool isFirst = true;
                            foreach (Txt2dbColumn2 tc in spec.Cols)
                            {
                                if (isFirst)
                                {
                                    isFirst = false;
                                }
                                else
                                {
                                    sb.Append(", ");
                                }

                                // Each spec column becomes either the override expression given
                                // for that field or ee.field. For spec columns a and b with b
                                // overridden by x+1, cols becomes "ee.a, x+1".
                                if (srcTableNameToFieldOverrideDict != null && srcTableNameToFieldOverrideDict.ContainsKey(srcTableName) && srcTableNameToFieldOverrideDict[srcTableName].ContainsKey(tc.FieldName))
                                {
                                    sb.Append(srcTableNameToFieldOverrideDict[srcTableName][tc.FieldName]);
                                }
                                else
                                {
                                    sb.Append("ee.");
                                    sb.Append(tc.FieldName);
                                }
                            }
                            cols = sb.ToString();
                        }
                        else
                        {
                            throw new ApplicationException();
                        }

                        // With no SQL entry the whole table is exported. An entry that does not
                        // start with SELECT or select is appended after "as ee" as a where clause
                        // or similar tail. An entry that does start with it is used exactly as
                        // given.
                        if (!srcTableNameToSqlDict.ContainsKey(srcTableName))
                        {
                            sqls.Add("SELECT " + cols + " FROM " + gdp.GetDelimiterOpening() + srcTableName + gdp.GetDelimiterClosing() + " as ee ");
                        }
                        else
                        {
                            foreach (string whereclause in srcTableNameToSqlDict[srcTableName])
                            {
                                if (!whereclause.StartsWith("SELECT") && !whereclause.StartsWith("select"))
                                {
                                    sqls.Add("SELECT " + cols + " FROM " + gdp.GetDelimiterOpening() +
                                srcTableName + gdp.GetDelimiterClosing() + " as ee " + whereclause);
                                }
                                else
                                {
                                    sqls.Add(whereclause);
                                }
                            }
                        }

                        Txt2db2 t2 = null;
                        // forUpload selects Txt2upload, otherwise Txt2db2 is used. Either writer
                        // is initialised, fed every query for the table in list order through
                        // FillReaderConsumer, and then finalised.
                        if (forUpload)
                        {
                            t2 = new Txt2upload(dir, ((Txt2dbSpec2)destTablesAndSpecs[srcToDestTableNameDict[srcTableName]]), append);
                        }
                        else
                        {
                            t2 = new Txt2db2(dir, ((Txt2dbSpec2)destTablesAndSpecs[srcToDestTableNameDict[srcTableName]]), false, append, isTimeIgnored);
                        }
                        t2.Init();
                        gdp.FillReaderConsumer(t2, sqls);
                        t2.DeInit();
                    }
                }

                // Drop statements run only when create statements were given, and they run inside
                // the same transaction before the commit.
                if (sqlForTmpTablesCreate != null && sqlForTmpTablesCreate.Count > 0)
                {
                    if (sqlForTmpTablesDrop != null && sqlForTmpTablesDrop.Count > 0)
                    {
                        foreach (string sqlForTmpTable in sqlForTmpTablesDrop)
                        {
                            gdp.Execute(sqlForTmpTable);
                        }
                    }
                    gdp.CommitTransaction();
                    success = true;
                }
                
            }
            finally
            {
                // A rollback happens only when this method opened the transaction and did not
                // reach the commit.
                if ((sqlForTmpTablesCreate != null && sqlForTmpTablesCreate.Count > 0 && !success))
                {
                    gdp.RollBackTransaction();
                }
            }
        }

        /// <summary>
        /// Splits each exported fixed-width file according to which string fields are blank. Lines
        /// with no blank string field stay in the table's own file. Every other line loses its
        /// blank string fields and goes to a side file named after a signature of those blanks. For
        /// each signature, a matching reduced spec is added to the returned map, keyed by table
        /// name. Files that do not exist yet are first created empty, so the rewrite step can open
        /// every table's file.
        /// </summary>
        public static Dictionary<string, List<ITxt2dbSpec2Additional>> PrepareAdditionalSpecsForSpaceInsteadOfNull(string dir, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            Dictionary<string, List<ITxt2dbSpec2Additional>> additionalSpecs = new Dictionary<string, List<ITxt2dbSpec2Additional>>();

            foreach (ITxt2dbSpec2 spec in destTablesAndSpecs.Values)
            {
                // Ensures the file exists; an existing file is left untouched.
                string fileToReadWriteTo = System.IO.Path.Combine(dir, spec.TableName + spec.FileExtension);
                if (!System.IO.File.Exists(fileToReadWriteTo))
                {
                    System.IO.FileStream f = null;
                    try
                    {
                        f = System.IO.File.Create(fileToReadWriteTo);
                    }
                    finally
                    {
                        if (f != null)
                        {
                            f.Close();
                        }
                    }
                }
            }

            foreach (ITxt2dbSpec2 spec in destTablesAndSpecs.Values)
            {
                // Tables with no string column are skipped, since no field could be dropped from
                // their lines.
                bool hasStrings = false;
                Txt2dbColumn2[] Cols = ((Txt2dbSpec2)spec).Cols;
                foreach (Txt2dbColumn2 Txt2dbColumn in Cols)
                {
                    if (Txt2dbColumn is Txt2dbStringColumn2)
                    {
                        hasStrings = true;
                        break;
                    }
                }
                if (hasStrings)
                {
                    System.IO.FileStream f = null;
                    System.IO.StreamReader sr = null;
                    System.IO.FileStream g = null;
                    System.IO.StreamWriter sw = null;
                    // One side-file stream per blank-field signature, opened on first use; all of
                    // them are closed in finally.
                    Dictionary<ulong, System.IO.FileStream> signatureToFiles = new Dictionary<ulong, System.IO.FileStream>();
                    Dictionary<ulong, System.IO.StreamWriter> signatureToStreams = new Dictionary<ulong, System.IO.StreamWriter>();
                    string tableFileNameFull = System.IO.Path.Combine(dir, spec.TableName + spec.FileExtension);
                    try
                    {
                        f = new System.IO.FileStream(tableFileNameFull, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        sr = new System.IO.StreamReader(f, Encoding.Default);
                        // CreateNew makes the rewrite fail if a .temp file from an earlier run is
                        // still present.
                        g = new System.IO.FileStream(tableFileNameFull + ".temp", System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                        sw = new System.IO.StreamWriter(g, Encoding.Default);
                        // Each line is cut by column widths in spec order. A line shorter than the
                        // total width makes Substring throw.
                        while (sr.Peek() > -1)
                        {
                            string theLine = sr.ReadLine();
                            int counter = 0;
                            int counter2 = 0;
                            StringBuilder theLineMinusNullFields = new StringBuilder();
                            ulong signature = 0;
                            foreach (Txt2dbColumn2 Txt2dbColumn in Cols)
                            {
                                string fieldValue = theLine.Substring(counter, Txt2dbColumn.Width);
                                counter = counter + Txt2dbColumn.Width;

                                if (Txt2dbColumn is Txt2dbStringColumn2)
                                {
                                    // A string field counts as blank when it trims to empty. Each
                                    // blank adds the POWERS_OF_2 entry for its position, counted
                                    // among string columns only. With blanks in the first and
                                    // third string columns, the signature is POWERS_OF_2[0] +
                                    // POWERS_OF_2[2].
                                    if (fieldValue.Trim() == "")
                                    {
                                        signature = signature + FastBitArray.POWERS_OF_2[counter2];
                                    }
                                    else
                                    {
                                        // Non-blank strings and all non-string fields are kept at
                                        // their original width.
                                        theLineMinusNullFields.Append(fieldValue);
                                    }
                                    counter2++;
                                }
                                else
                                {
                                    theLineMinusNullFields.Append(fieldValue);
                                }
                            }

                            // Any blank gives a non-zero signature and sends the line to the side
                            // file for that exact combination of blanks.
                            if (signature > 0)
                            {
                                if (!signatureToFiles.ContainsKey(signature))
                                {
                                    // The side file is named table___signature.txt in dir,
                                    // independent of the spec's FileExtension.
                                    System.IO.FileStream h = System.IO.File.Create(System.IO.Path.Combine(dir, spec.TableName + "___" + signature + ".txt"));    
                                    System.IO.StreamWriter swh = new System.IO.StreamWriter(h, Encoding.Default);
                                    signatureToFiles.Add(signature, h);
                                    signatureToStreams.Add(signature, swh);
                                    // update specs
                                    List<Txt2dbColumn2> colss = new List<Txt2dbColumn2>();
                                    // The reduced column list mirrors the line reduction. String
                                    // columns whose entry is set in the signature are left out,
                                    // and every other column is kept in order.
                                    counter2 = 0;
                                    foreach (Txt2dbColumn2 Txt2dbColumn in Cols)
                                    {
                                        if (Txt2dbColumn is Txt2dbStringColumn2)
                                        {
                                            if ((signature & FastBitArray.POWERS_OF_2[counter2]) <= 0)
                                            {
                                                colss.Add(Txt2dbColumn);
                                            }
                                            counter2++;
                                        }
                                        else
                                        {
                                            colss.Add(Txt2dbColumn);
                                        }
                                    }
                                    Txt2dbColumn2[] Colss = new Txt2dbColumn2[colss.Count];
                                    colss.CopyTo(Colss);
                                    // Each distinct signature adds exactly one additional spec for
                                    // the table.
                                    ITxt2dbSpec2Additional spec2 = new Txt2dbSpec2Additional(spec.TableName, Colss, "___" + signature + ".txt");

                                    if (additionalSpecs.ContainsKey(spec.TableName))
                                    {
                                        additionalSpecs[spec.TableName].Add(spec2);
                                    }
                                    else
                                    {
                                        List<ITxt2dbSpec2Additional> specs = new List<ITxt2dbSpec2Additional>();
                                        specs.Add(spec2);
                                        additionalSpecs.Add(spec.TableName, specs);
                                    }
                                }
                                signatureToStreams[signature].WriteLine(theLineMinusNullFields.ToString());
                            }
                            else
                            {
                                // Lines without blanks go to the .temp file, which replaces the
                                // original once every stream is closed.
                                sw.WriteLine(theLineMinusNullFields.ToString());
                            }
                        }
                    }
                    finally
                    {
                        if (sr != null)
                        {
                            sr.Close();
                        }
                        if (f != null)
                        {
                            f.Close();
                        }

                        if (sw != null)
                        {
                            sw.Close();
                        }
                        if (g != null)
                        {
                            g.Close();
                        }

                        foreach (System.IO.StreamWriter sw2 in signatureToStreams.Values)
                        {
                            sw2.Close();
                        }
                        foreach (System.IO.FileStream f2 in signatureToFiles.Values)
                        {
                            f2.Close();
                        }
                    }
                    // The replacement happens only after the finally block has closed all readers
                    // and writers. If reading failed, the exception skips these two lines and the
                    // original file remains.
                    System.IO.File.Delete(tableFileNameFull);
                    System.IO.File.Move(tableFileNameFull + ".temp", tableFileNameFull);
                }
            }
            return additionalSpecs;
        }

        #endregion


        #region Methods for import MDB
        /// <summary>
        /// Creates a new empty directory under the system temp path with a random name and no
        /// autodelete marker.
        /// </summary>
        public static string CreateEmptyTempDir()
        {
            return CreateEmptyTempDir("");
        }

        /// <summary>
        /// The random name has its dot replaced by an underscore. With a non-empty prefix the name
        /// becomes autodelete_prefix_random, which DeleteEmptyTempDirs later matches when given the
        /// same prefix.
        /// </summary>
        public static string CreateEmptyTempDir(string prefix)
        {
            string te = System.IO.Path.GetRandomFileName();
            te = te.Replace(".", "_");
            if (prefix != null && prefix != "")
            {
                te = "autodelete_" + prefix + "_" + te;
            }
            te = System.IO.Path.Combine(System.IO.Path.GetTempPath(), te);
            System.IO.Directory.CreateDirectory(te);
            return te;
        }
        /// <summary>
        /// Deletes each marked directory with its files and subfolders.
        /// </summary>
        public static void DeleteEmptyTempDirs(string _prefix)
        {
            // A null or empty prefix is rejected before any directory is touched.
            if (_prefix == null || _prefix == "")
            {
                throw new ApplicationException("must have prefix");
            }
            string prefix = "autodelete_" + _prefix + "_";
            // Candidates are only the top-level directories of the temp path whose names start
            // with autodelete_prefix_.
            string[] thedirs = System.IO.Directory.GetDirectories(System.IO.Path.GetTempPath(), prefix + "*", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string thedir in thedirs)
            {
                // Files are deleted first, then the directory recursively. A failure for one
                // directory is swallowed and the loop moves on to the next.
                try
                {
                    string[] thefiles = System.IO.Directory.GetFiles(thedir);
                    foreach (string thefile in thefiles)
                    {
                        System.IO.File.Delete(thefile);
                    }
                    System.IO.Directory.Delete(thedir, true);
                }
                catch { } // since this not mission-critical, we will not handle/log exception
            }
        }

        /// <summary>
        /// Completes an in-memory notice before it is stored, following the table-based
        /// fill-in-blanks rules on the data objects; only NoticeFmtvData and NoticeFmtvAllotData
        /// are accepted. The ordinal becomes the terrakey of the notice and of every attached child
        /// record. now stamps the receipt, update and status dates and, depending on fragment, the
        /// coordination and publication-request dates. brific becomes the publication number of the
        /// NTFD_RR history entry. The method throws when is_digital, emi_cls, freq_stabl or stn_cls
        /// cannot be determined.
        /// </summary>
        public static void FillInBlanks(NoticeData d, DateTime now, int brific, int ordinal)
        {
            NoticeFmtvTerraData t = null;
            bool isAllot = false;
            if (d is NoticeFmtvData)
            {
                t = ((NoticeFmtvData)d).FmtvTerraData;
            }
            else if (d is NoticeFmtvAllotData)
            {
                isAllot = true;
                t = ((NoticeFmtvAllotData)d).FmtvTerraData;
            }
            else
            {
                throw new NotImplementedException("not ready to fillInBlanks for : " + d.GetType());
            }
            // terrakey is assigned first because assgn_id and every child record copy it from t.
            t.terrakey = ordinal;
            // NTFD_RR notices are final and public. A blank plan_adm_ref_id is taken from
            // assoc_allot_id for assgn_code C, or from adm_ref_id otherwise, and prov defaults to
            // RR11.2.
            if (t.fragment == "NTFD_RR")
            {
                t.stage = "FINAL PUB";
                t.is_public = "TRUE";
                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.plan_adm_ref_id))
                {
                    if (t.assgn_code == "C")
                    {
                        t.plan_adm_ref_id = t.assoc_allot_id;
                    }
                    else
                    {
                        t.plan_adm_ref_id = t.adm_ref_id;
                    }
                }
                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.prov))
                {
                    t.prov = "RR11.2";
                }
            }
            else if (t.fragment == "GE06D")
            {
                // GE06D notices are validated and not public, and a publication request is dated
                // now; the TRUE comparison is exact, without trimming.
                if (t.is_pub_req == "TRUE")
                {
                    t.d_pub_req = now;
                }
                t.stage = "VALIDATED";
                t.is_public = "FALSE";
            }
            // assgn_id is the terrakey as text, so ordinal 42 gives "42".
            t.assgn_id = "" + t.terrakey;
            // ADD maps to NOT MODIFY and MODIFY maps to MAJOR; any other intent leaves mod_type
            // unchanged.
            if (t.intent == "ADD")
            {
                t.mod_type = "NOT MODIFY";
            }
            else if (t.intent == "MODIFY")
            {
                t.mod_type = "MAJOR";
            }
            // These are fixed markers for a freshly prepared notice, and d_updated is stamped with
            // now.
            t.is_notice = "TRUE";
            t.amend_type = "NOT AMENDED";
            t.src_notice = "NOTIFIER";
            t.src_update = "GE06Calc";
            t.d_updated = now;
            // Region is recomputed here regardless of any existing value: 3 for adm IRN, 1
            // otherwise. adm must be non-null.
            t.region = t.adm.Equals("IRN") ? "3" : "1";

            // GT and GS types set station class, digital flag, emission class and frequency
            // stability. GB1 sets only is_digital, so its other three values must already be
            // present or the checks below throw.
            if (t.notice_typ == "GT1" || t.notice_typ == "GT2")
            {
                t.stn_cls = "BT";
                t.is_digital = "TRUE";
                t.emi_cls = "X7FXF";
                t.freq_stabl = "NORMAL";
            }
            else if (t.notice_typ == "GS1" || t.notice_typ == "GS2")
            {
                t.stn_cls = "BC";
                t.is_digital = "TRUE";
                t.emi_cls = "X7EXF";
                t.freq_stabl = "NORMAL";
            }
            else if (t.notice_typ == "GB1")
            {
                t.is_digital = "TRUE";
            }
            // These checks run after the type defaults, so they can fail only for types other than
            // GT and GS whose fields arrived blank.
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.is_digital))
            {
                throw new ApplicationException("cannot determine is_digital");
            }
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.emi_cls))
            {
                throw new ApplicationException("cannot determine emi_cls");
            }
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.freq_stabl))
            {
                throw new ApplicationException("cannot determine freq_stabl");
            }
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.stn_cls))
            {
                throw new ApplicationException("cannot determine stn_cls");
            }

            // d_rcv is set to now on every call, replacing any earlier value.
            t.d_rcv = now;

            // Coordinates are converted only when the hemisphere letter is present; otherwise the
            // derived fields keep whatever values they had.
            if (t.long_ew != null)
            { 
                double longDec = UtilsGIS.GetDegreesDecimal(t.long_deg, t.long_ew, t.long_min, t.long_sec);
                t.long_rdn = UtilsGIS.GetRadians(longDec);
                t.long_dec = longDec;
            }

            if (t.lat_ns != null)
            {
                double latDec = UtilsGIS.GetDegreesDecimal(t.lat_deg, t.lat_ns, t.lat_min, t.lat_sec);
                t.lat_rdn = UtilsGIS.GetRadians(latDec);
                t.lat_dec = latDec;
            }

            // An allotment takes its reference-network type from the last character of
            // ref_plan_cfg: 4 gives RN5 and 5 gives RN6. Any other ending leaves typ_ref_netwk
            // unchanged instead of throwing, unlike the table pass.
            if (isAllot)
            {
                if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.ref_plan_cfg))
                {
                    throw new ApplicationException(" ref_plan_cfg is NULL or empty");
                }
                if (t.ref_plan_cfg.EndsWith("4"))
                {
                    ((NoticeFmtvAllotData)d).RrcAllotmentData.typ_ref_netwk = "RN5";
                }
                else if (t.ref_plan_cfg.EndsWith("5"))
                {
                    ((NoticeFmtvAllotData)d).RrcAllotmentData.typ_ref_netwk = "RN6";
                }
            }

            // Negative infinity marks an absent ERP component here, where the table pass uses a DB
            // null.
            if (!double.IsNegativeInfinity(t.erp_h_dbw))
            {
                t.erp_h_kw = GE06UtilLib.GE06Util.dBWTokW(t.erp_h_dbw);
            }
                     
            if (!double.IsNegativeInfinity(t.erp_v_dbw))
            {
                t.erp_v_kw = GE06UtilLib.GE06Util.dBWTokW(t.erp_v_dbw);
            }

            // The total follows the table pass's rules: U takes the larger kW component, other
            // polarisations add them, a single component is copied, and an allotment with neither
            // computes power from frequency, configuration and reference network. Here the total
            // is recomputed even when it is already set.
            if (!double.IsNegativeInfinity(t.erp_h_dbw) && !double.IsNegativeInfinity(t.erp_v_dbw))
            {
                if (t.polar == "U")
                {
                    t.erp_kw = Math.Max(t.erp_h_kw, t.erp_v_kw);
                }
                else
                {
                    t.erp_kw = t.erp_h_kw + t.erp_v_kw;
                }
                t.erp_dbw = GE06UtilLib.GE06Util.kWTodBW(t.erp_kw);
            }
            else if (!double.IsNegativeInfinity(t.erp_h_dbw))
            {
                t.erp_kw = t.erp_h_kw;
                t.erp_dbw = t.erp_h_dbw;
            }
            else if (!double.IsNegativeInfinity(t.erp_v_dbw))
            {
                t.erp_kw = t.erp_v_kw;
                t.erp_dbw = t.erp_v_dbw;
            }
            else if (IsAllotment(t.notice_typ, t.assgn_code, false))
            {
                double powerdBW = 0;
                double powerkW = 0;
                GE06UtilLib.GE06Util.CalculatePower(t.freq_assgn, t.ref_plan_cfg, ((NoticeFmtvAllotData)d).RrcAllotmentData.typ_ref_netwk, out powerdBW, out powerkW);
                t.erp_dbw = powerdBW;
                t.erp_kw = powerkW;
            }

            // GB1 notices skip channel derivation. All other notices get freq_min, freq_max and
            // bandwidth recomputed from the channel range, and a channel label chosen by the same
            // 300 split and television test as the table pass.
            if (t.notice_typ != "GB1")
            {
                FreqRange frBdwidth = t.freq_assgn < 300d ? ChannelUtilVHF_DP.GetFreqRange(t.freq_assgn) : ChannelUtilUHF.GetFreqRange(t.freq_assgn);
                t.freq_min = frBdwidth.FreqMin;
                t.freq_max = frBdwidth.FreqMax;
                t.bdwdth = (frBdwidth.FreqMax - frBdwidth.FreqMin) * 1000d;

                if (t.freq_assgn < 300d)
                {
                    if (IsTelevision(t.notice_typ, t.stn_cls, false))
                    {
                        // digitalTV                
                        t.tv_chan = ChannelUtilVHF_DP.GetChannelTextRepresentationForDVB_T(t.freq_assgn, t.ctry);
                    }
                    else
                    {
                        t.freq_block = ChannelUtilVHF_DP.GetChannelTextRepresentationForT_DAB(t.freq_assgn);
                    }
                }
                else
                {
                    t.tv_chan = ChannelUtilUHF.GetChannelTextRepresentation(t.freq_assgn);
                }
            }

            // Flag defaults match the table pass and apply only to blank values.
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.is_pub_req))
            {
                t.is_pub_req = "FALSE";
            }
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.are_rmk_conds_met))
            {
                t.are_rmk_conds_met = "FALSE";
            }
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.has_signed_commitment))
            {
                t.has_signed_commitment = "FALSE";
            }
            if (GenericDataUtils.IsNullOrZeroLengthOrSpacesString(t.is_resub))
            {
                t.is_resub = "FALSE";
            }

            // Outside NTFD_RR, coordination records are stamped with now and declared by NOTIFIER.
            // Every record gets the terrakey and the NOTIFIER, COORD and COORD COMPLETED markers.
            List<NoticeFmtvCoordData> l = isAllot ?((NoticeFmtvAllotData)d).FmtvCoordDatas : ((NoticeFmtvData)d).FmtvCoordDatas;
            if (l != null)
            {
                foreach (NoticeFmtvCoordData c in l)
                {
                    if (t.fragment != "NTFD_RR")
                    {
                        c.d_coord_st = now;
                        c.decl_affct = "NOTIFIER";
                    }
                    c.terrakey = t.terrakey;
                    c.src_status = "NOTIFIER";
                    c.coord_prov = "COORD";
                    c.coord_st = "COORD COMPLETED";
                }
            }

            List<NoticeFmtvRmksData> l2 = isAllot ? ((NoticeFmtvAllotData)d).FmtvRmksDatas : ((NoticeFmtvData)d).FmtvRmksDatas;
            if (l2 != null)
            {
                // Remarks are numbered from 1 in list order and all typed ASSIGNMENT, whatever
                // their earlier type and number.
                int x = 1;
                foreach (NoticeFmtvRmksData r in l2)
                {
                    r.rmk_seq_no = x++;
                    r.rmk_type = "ASSIGNMENT";
                    r.terrakey = t.terrakey;
                }
            }

            // Antenna height and diagram lists exist only on assignment data, and their records
            // are linked to the terrakey.
            if (!isAllot)
            {
                List<NoticeFmtvAntHgtData> l3 = ((NoticeFmtvData)d).FmtvAntHgtDatas;
                if (l3 != null)
                {
                    foreach (NoticeFmtvAntHgtData a in l3)
                    {
                        a.terrakey = t.terrakey;
                    }
                }

                List<NoticeFmtvAntDiagData> l4 = ((NoticeFmtvData)d).FmtvAntDiagDatas;
                if (l4 != null)
                {
                    foreach (NoticeFmtvAntDiagData a in l4)
                    {
                        a.terrakey = t.terrakey;
                    }
                }
            }

            // An NTFD_RR notice gets a new one-entry publication history (publication number
            // brific, part 1, prefix NTFD_RR), replacing any list already attached. It also gets
            // an operating period of 0 to 2400 when none is present.
            if (t.fragment == "NTFD_RR")
            {
                List<NoticeFmtvPubHistData> l5 = new List<NoticeFmtvPubHistData>();
                NoticeFmtvPubHistData s = new NoticeFmtvPubHistData();
                s.pub_no = brific;
                s.pub_part = "1";
                s.pub_prefix = "NTFD_RR";
                s.terrakey = t.terrakey;
                l5.Add(s);
                ((NoticeFmtvData)d).FmtvPubHistDatas = l5;

                if (((NoticeFmtvData)d).FmtvOpPrdData == null)
                {
                    ((NoticeFmtvData)d).FmtvOpPrdData = new NoticeFmtvOpPrdData();
                    ((NoticeFmtvData)d).FmtvOpPrdData.op_hh_fr = 0;
                    ((NoticeFmtvData)d).FmtvOpPrdData.op_hh_to = 2400;
                }    
                ((NoticeFmtvData)d).FmtvOpPrdData.terrakey = t.terrakey;

                // A target record, when present, is linked to the terrakey as well.
                if (((NoticeFmtvData)d).FmtvTargetData != null)
                {
                    ((NoticeFmtvData)d).FmtvTargetData.terrakey = t.terrakey;
                }
            }
            else if (isAllot)
            {
                // Outside NTFD_RR only the plan remark record is relinked, read from the allotment
                // or assignment object as appropriate.
                if (((NoticeFmtvAllotData)d).RrcRmksData != null)
                {
                    ((NoticeFmtvAllotData)d).RrcRmksData.terrakey = t.terrakey;
                }
            }
            else
            {
                if (((NoticeFmtvData)d).RrcRmksData != null)
                {
                    ((NoticeFmtvData)d).RrcRmksData.terrakey = t.terrakey;
                }
            }

            // The status list is replaced by a single VAL/OK entry that takes effect now.
            List<NoticeFmtvStatusData> l6 = new List<NoticeFmtvStatusData>();
            NoticeFmtvStatusData s2 = new NoticeFmtvStatusData();
            s2.terrakey = t.terrakey;
            s2.status_typ = "VAL";
            s2.status = "OK";
            s2.d_status_eff = now;
            l6.Add(s2);
            if (isAllot)
            {
                ((NoticeFmtvAllotData)d).FmtvStatusDatas = l6;
            }
            else
            {
                ((NoticeFmtvData)d).FmtvStatusDatas = l6;
            }
        }

        /// <summary>
        /// Appends remark rows to file in a fixed-width layout and splits long texts into
        /// 80-character lines. Sequence numbers restart at 1 whenever terrakey or rmk_type differs
        /// from the previous row, so the query must return rows grouped by those two columns. If
        /// the provider already has a transaction, the method works inside it and leaves it alone.
        /// Otherwise it starts one and commits it in finally.
        /// </summary>
        public static void DumpFmtvRmksForBackwardCompatible(IGenericDataProvider m_dataRetriever, string query, string file)
        {
            // The flag is true when the caller already holds a transaction; in that case this
            // method neither starts nor commits one.
            bool doIManageTransaction = false;
            if (m_dataRetriever.HasTransaction)
            {
                doIManageTransaction = true;
            }
            else
            {
                m_dataRetriever.StartTransaction();
            }
            System.IO.FileStream fs = null;
            System.IO.StreamWriter sw = null;
            try
            {
                // Append mode lets several dumps accumulate in one file, and the file is created
                // if it does not exist.
                fs = new System.IO.FileStream(file, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs, Encoding.Default);
                // Splitting on the characters of Environment.NewLine separates CR and LF
                // individually, so a CRLF pair yields an empty piece between them. Empty pieces
                // produce no output, because the chunk loop below does not run for length 0.
                char[] rn = Environment.NewLine.ToCharArray();
                using (System.Data.Common.DbDataReader dr = m_dataRetriever.GetDataReader(query))
                {
                    int prevTerrakey = 0;
                    string prevRmkType = "";
                    int seqno = 1;
                    while (dr.Read())
                    {
                        int terrakey = (int)dr["terrakey"];
                        string theType = (string)dr["rmk_type"];

                        // Example: rows keyed (5,A), (5,A), (5,B), each with a short text, are
                        // numbered 1 and 2, and the third restarts at 1. Every 80-character chunk
                        // uses one number.
                        if (prevTerrakey != terrakey || prevRmkType != theType)
                        {
                            seqno = 1;
                        }

                        prevTerrakey = terrakey;
                        prevRmkType = theType;

                        // A blank rmk_code is written as an empty field; rmk_text is cast without
                        // a null check.
                        string rmkCode = "";
                        if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["rmk_code"]))
                        {
                            rmkCode = (string)dr["rmk_code"];
                        }
                        string each = (string)dr["rmk_text"];

                        string[] weirdRows = each.Split(rn);

                        foreach (string weirdRow in weirdRows)
                        {
                            // A 170-character piece prints as chunks of 80, 80 and 10 characters
                            // with consecutive sequence numbers.
                            for (int i = 0; i < weirdRow.Length; i = i + 80)
                            {
                                string finalrmk = weirdRow.Substring(i, Math.Min(80, weirdRow.Length - i));
                                // Layout: terrakey right-aligned in 11, rmk_type left-aligned in
                                // 12, sequence right-aligned in 11, rmk_code left-aligned in 12,
                                // text left-aligned in 80. Alignment pads but does not truncate
                                // longer values.
                                sw.WriteLine("{0,11}{1,-12}{2,11}{3,-12}{4,-80}", terrakey, theType, seqno, rmkCode, finalrmk);
                                seqno++;
                            }
                        }
                    }
                }
            }
            finally
            {
                // The commit runs in finally whenever this method started the transaction, and the
                // writers are closed after it.
                if (!doIManageTransaction)
                {
                    m_dataRetriever.CommitTransaction();
                }
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }       
        }
        
        /// <summary>
        /// Same dump for Lfmf remark rows, with op_prd_cde and op_prd_no added to the key. The
        /// sequence restarts whenever terrakey, op_prd_cde, op_prd_no or rmk_type changes, so the
        /// query must be ordered by those columns.
        /// </summary>
        public static void DumpLfmfRmksForBackwardCompatible(IGenericDataProvider m_dataRetriever, string query, string file)
        {
            bool doIManageTransaction = false;
            if (m_dataRetriever.HasTransaction)
            {
                doIManageTransaction = true;
            }
            else
            {
                m_dataRetriever.StartTransaction();
            }
            System.IO.FileStream fs = null;
            System.IO.StreamWriter sw = null;
            try
            {
                fs = new System.IO.FileStream(file, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs, Encoding.Default);
                char[] rn = Environment.NewLine.ToCharArray();
                using (System.Data.Common.DbDataReader dr = m_dataRetriever.GetDataReader(query))
                {
                    int prevTerrakey = 0;
                    string prevOpPrdCde = "";
                    int prevOpPrdNo = 0;
                    string prevRmkType = "";
                    int seqno = 1;
                    while (dr.Read())
                    {
                        int terrakey = (int)dr["terrakey"];
                        string opPrdCde = (string)dr["op_prd_cde"];
                        int opPrdNo = (int)dr["op_prd_no"];
                        string theType = (string)dr["rmk_type"];

                        if (prevTerrakey != terrakey || prevOpPrdCde!= opPrdCde || prevOpPrdNo != opPrdNo || prevRmkType != theType)
                        {
                            seqno = 1;
                        }

                        prevTerrakey = terrakey;
                        prevOpPrdCde = opPrdCde;
                        prevOpPrdNo = opPrdNo;
                        prevRmkType = theType;

                        string rmkCode = "";
                        if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["rmk_code"]))
                        {
                            rmkCode = (string)dr["rmk_code"];
                        }
                        string each = (string)dr["rmk_text"];

                        string[] weirdRows = each.Split(rn);

                        foreach (string weirdRow in weirdRows)
                        {
                            for (int i = 0; i < weirdRow.Length; i = i + 80)
                            {
                                string finalrmk = weirdRow.Substring(i, Math.Min(80, weirdRow.Length - i));
                                // Layout: terrakey right in 11, op_prd_cde left in 3, op_prd_no
                                // right in 11, rmk_type left in 12, sequence right in 11, rmk_code
                                // left in 12, text left in 80.
                                sw.WriteLine("{0,11}{1,-3}{2,11}{3,-12}{4,11}{5,-12}{6,-80}", terrakey, opPrdCde, opPrdNo, theType, seqno, rmkCode, finalrmk);
                                seqno++;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (!doIManageTransaction)
                {
                    m_dataRetriever.CommitTransaction();
                }
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }       
        }
        /// <summary>
        /// Collapses consecutive rows of one terrakey into a single line. The line holds an 11-wide
        /// terrakey followed by three left-aligned 50-wide columns listing the adm codes for
        /// Analog, Digital and OPS, comma-separated. Rows must arrive grouped by terrakey, or the
        /// same key produces several lines. Other plan_rmk_type values are ignored. Transaction
        /// handling matches the other dump methods.
        /// </summary>
        public static void DumpRrcRmksForBackwardCompatible(IGenericDataProvider m_dataRetriever, string query, string file)
        {
           bool doIManageTransaction = false;
           if (m_dataRetriever.HasTransaction)
            {
                doIManageTransaction = true;
            }
            else
            {
                m_dataRetriever.StartTransaction();
            }
            System.IO.FileStream fs = null;
            System.IO.StreamWriter sw = null;
            try
            {
                fs = new System.IO.FileStream(file, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs, Encoding.Default);
                using (System.Data.Common.DbDataReader dr = m_dataRetriever.GetDataReader(query))
                {
                    StringBuilder Analog = new StringBuilder();
                    StringBuilder Digital = new StringBuilder();
                    StringBuilder OPS = new StringBuilder();
                    bool firstAnalog = true;
                    bool firstDigital = true;
                    bool firstOPS = true;
                    // -1 means no group is open yet, so the first row starts a group without
                    // writing. A line is flushed on each key change and once more after the loop.
                    int terrakey = -1;

                    while (dr.Read())
                    {
                        int terrakey2 = (int)dr["terrakey"];
                        if (terrakey != terrakey2)
                        {
                            if (terrakey > -1)
                            {
                                sw.WriteLine("{0,11}{1,-50}{2,-50}{3,-50}", terrakey, Analog.ToString(), Digital.ToString(), OPS.ToString());
                            }
                            terrakey = terrakey2;
                            Analog = new StringBuilder();
                            Digital = new StringBuilder();
                            OPS = new StringBuilder();
                            firstAnalog = true;
                            firstDigital = true;
                            firstOPS = true;
                        }

                        // Example: rows (7, Analog, AAA), (7, Analog, BBB), (7, OPS, CCC) produce
                        // one line for 7 with AAA,BBB under Analog, an empty Digital column, and
                        // CCC under OPS.
                        string plan_rmk_type = ((string)dr["plan_rmk_type"]).Trim();
                        if (plan_rmk_type == "Analog")
                        {
                            if (firstAnalog)
                            {
                                firstAnalog = false;
                            }
                            else
                            {
                                Analog.Append(",");
                            }
                            Analog.Append(((string)dr["adm"]).Trim());
                        }
                        else if (plan_rmk_type == "Digital")
                        {
                            if (firstDigital)
                            {
                                firstDigital = false;
                            }
                            else
                            {
                                Digital.Append(",");
                            }
                            Digital.Append(((string)dr["adm"]).Trim());
                        }
                        else if (plan_rmk_type == "OPS")
                        {
                            if (firstOPS)
                            {
                                firstOPS = false;
                            }
                            else
                            {
                                OPS.Append(",");
                            }
                            OPS.Append(((string)dr["adm"]).Trim());
                        }
                    }
                    if (terrakey > -1)
                    {
                        sw.WriteLine("{0,11}{1,-50}{2,-50}{3,-50}", terrakey, Analog.ToString(), Digital.ToString(), OPS.ToString());
                    }
                }
            }
            finally
            {
                if (!doIManageTransaction)
                {
                    m_dataRetriever.CommitTransaction();
                }
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Art4 variant: only the assgn_code C lookup applies.
        /// </summary>
        public static void DumpFmtvTargetForLeroyArt4(IGenericDataProvider m_dataRetriever, string query, string file)
        {
            DumpFmtvTargetForLeroy(m_dataRetriever, query, file, false);
        }

        /// <summary>
        /// Art5 variant: S and L assignments are also resolved through plan_adm_ref_id.
        /// </summary>
        public static void DumpFmtvTargetForLeroyArt5(IGenericDataProvider m_dataRetriever, string query, string file)
        {
            DumpFmtvTargetForLeroy(m_dataRetriever, query, file, true);
        }
        /// <summary>
        /// Writes "terrakey target CONFORM" lines for notices with intent ADD, MODIFY or RECORDED
        /// whose plan entry is found as a RECORDED GE06D row of the same adm. The lookup uses the
        /// table named by each row's terra_table column. assgn_code C looks up the associated
        /// allotment (blank assgn_code) through assoc_allot_id. With isArt5, S and L look up the
        /// plan assignment (S or L) through plan_adm_ref_id. One match becomes the target, no match
        /// leaves it unset, and more than one throws.
        /// </summary>
        private static void DumpFmtvTargetForLeroy(IGenericDataProvider m_dataRetriever, string query, string file, bool isArt5)
        {
            bool doIManageTransaction = false;
            if (m_dataRetriever.HasTransaction)
            {
                doIManageTransaction = true;
            }
            else
            {
                m_dataRetriever.StartTransaction();
            }
            
            System.IO.FileStream fs = null;
            System.IO.StreamWriter sw = null;
            try
            {
                fs = new System.IO.FileStream(file, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs, Encoding.Default);

                // The whole result is read into a DataTable first. An empty or null table writes
                // nothing but still reaches the commit.
                DataTable dt = m_dataRetriever.GetDataTable(query);
                if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                    {
                        string intent = ((string)r["intent"]).Trim();
                        // Only these three intents are considered; rows with any other intent
                        // produce no line.
                        if (intent == "ADD" || intent == "MODIFY" || intent == "RECORDED")
                        {
                            int tk = (int)r["terrakey"];
                            string notice_typ = ((string)r["notice_typ"]).Trim();
                            string adm = ((string)r["adm"]).Trim();
                            string assgn_code = "";
                            if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(r["assgn_code"]))
                            {
                                assgn_code = ((string)r["assgn_code"]).Trim();
                            }

                            string terra_table = ((string)r["terra_table"]).Trim();

                            int target = 0;
                            if (isArt5)
                            {
                                if (assgn_code == "S" || assgn_code == "L")
                                {
                                    string planAdmRefId = "";
                                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(r["plan_adm_ref_id"]))
                                    {
                                        planAdmRefId = ((string)r["plan_adm_ref_id"]).Trim();
                                        // adm and the reference id are embedded as SQL literals
                                        // with single quotes doubled. terra_table is inserted
                                        // without quoting, so it must be a plain table name.
                                        string operativeQuery = "select terrakey from " + terra_table + 
                                            " where adm = '" + adm.Replace("'", "''") + "' and adm_ref_id = '" + planAdmRefId.Replace("'", "''") + 
                                            "' and fragment = 'GE06D' and stage = 'RECORDED' " + 
                                            " and (assgn_code = 'S' or assgn_code = 'L') ";
                                        List<int> tkFinds = m_dataRetriever.FillListOfInt(operativeQuery);
                                        // No match leaves target at 0; one match sets it; several
                                        // matches abort the dump.
                                        if (tkFinds.Count != 0)
                                        {
                                            if (tkFinds.Count == 1)
                                            {
                                                target = tkFinds[0];
                                            }
                                            else
                                            {
                                                throw new ApplicationException("multiple target found for art5 tk: " + tk);
                                            }
                                        }
                                    }
                                }
                            }

                            if (assgn_code == "C")
                            {
                                string assocAllotId = "";
                                if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(r["assoc_allot_id"]))
                                {
                                    assocAllotId = ((string)r["assoc_allot_id"]).Trim();
                                    // Same pattern for converted assignments, except that the
                                    // match must have a blank assgn_code, meaning the allotment
                                    // row.
                                    string operativeQuery = "select terrakey from " + terra_table +
                                        " where adm = '" + adm.Replace("'", "''") + "' and adm_ref_id = '" + assocAllotId.Replace("'", "''") +
                                        "' and fragment = 'GE06D' and stage = 'RECORDED'  and (assgn_code is null or assgn_code = '') ";
                                    List<int> tkFinds = m_dataRetriever.FillListOfInt(operativeQuery);
                                    if (tkFinds.Count != 0)
                                    {
                                        if (tkFinds.Count == 1)
                                        {
                                            target = tkFinds[0];
                                        }
                                        else
                                        {
                                            throw new ApplicationException("multiple target found for art5 tk: " + tk);
                                        }
                                    }
                                }
                            }

                            // A target that is unresolved (0) or points to the notice itself is
                            // not written. Example: tk 10 with a found target 4 writes 10, 4,
                            // CONFORM; a found target of 10 writes nothing.
                            if (target > 0 && target != tk)
                            {
                                sw.WriteLine("{0,11}{1,11}{2,-12}", tk, target, "CONFORM");
                            }
                        }
                    }
                }
            }
            finally
            {
                if (!doIManageTransaction)
                {
                    m_dataRetriever.CommitTransaction();
                }
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        
        #endregion


        #region Methods relating to seeing if tables are the same
        /// <summary>
        /// Chooses the key a table is compared by, using its unique indexes. Without unique indexes
        /// the declared key is returned unchanged. With no declared key, a single unique index
        /// becomes the key, and two or more throw as ambiguous. Otherwise, any unique index whose
        /// columns form a strict subset of the current key replaces it, repeatedly, until no
        /// smaller one applies. Example: key (a,b,c) with unique indexes (a,b) and (a) ends as (a).
        /// </summary>
        public static List<string> DeriveLogicalEquivalentPK(List<string> pkCols, List<IndexInfo> iis)
        {
            if (iis == null || iis.Count == 0)
            {
                return pkCols;
            }

            List<IndexInfo> subsumingSets = new List<IndexInfo>();
            foreach (IndexInfo ii in iis)
            {
                if (ii.Unique)
                {
                    subsumingSets.Add(ii);
                }
            }

            if (subsumingSets.Count == 0)
            {
                return pkCols;
            }

            if (pkCols.Count == 0)
            {
                if (subsumingSets.Count > 1)
                {
                    throw new ApplicationException("ambiguous logical equivalent PK");
                }
                return new List<string>(subsumingSets[0].ColNames);
                // first, if we have no supplied PK, then the PK is the only candidate key available
                // second, we do not trigger if there are 2 equivalent candidate keys with no PK, e.g., (X), (Y) with no PK
                // this way, we are substituting the most specific candidate keys with the more general candidate keys only where PK exists
            }

            // result starts as the caller's list itself, but replacements are new lists, so the
            // caller's list is not modified. Each replacement strictly shrinks the column count,
            // so the loop ends.
            List<string> result = pkCols;
            {
                bool found = true;
                while (found)
                {
                    found = false;
                    // Within one pass, later indexes are tested against the key already shrunk, so
                    // (a,b) and then (a) can both apply in a single pass.
                    foreach (IndexInfo subsumeCandidate in subsumingSets)
                    {
                        if (IsASubsetOfB(subsumeCandidate.ColNames, result))
                        {
                            result = new List<string>(subsumeCandidate.ColNames);
                            found = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// True when every name in aa occurs in bb and aa has fewer entries, so equal sets do not
        /// count as subsets here. An empty aa throws instead of returning true.
        /// </summary>
        private static bool IsASubsetOfB(List<string> aa, List<string> bb)
        {
            if (aa.Count == 0)
            {
                throw new ApplicationException("an empty set is a subset of every non-empty set");
            }
            if (aa.Count >= bb.Count)
            {
                return false;
            }

            foreach (string s in aa)
            {
                if (!bb.Contains(s))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares a source database with a shadow target table by table. It builds the
        /// TableForDiff list and a row filter per table and side, decides the key and shared
        /// columns for each table, and rebuilds the plan remarks table on the target when needed.
        /// Everything is then passed to ResultFileReader.AreSame, whose verdict is returned.
        /// isNTFD_RR selects MIFR NTFD_RR rows and a smaller table set. Otherwise GE06D plan rows
        /// are used, with the plan tables and, when synchResults is set, the results tables.
        /// </summary>
        public static bool SynchToShadow(
            DataProvider dp, sqlQueryProvider.sqlQuery sql, IDataRetriever idr,
            DataProvider dp2, sqlQueryProvider.sqlQuery sql2, IDataRetriever idr2,            
            bool isTargetIngres, bool isTargetMDB, 
            bool isNTFD_RR, bool is_publicOnlyGE06D,
            StringBuilder sb, 
            ResultFileReader.IncrementSynchPercentage IncrementSynchPercentage,
            bool brprodIsNotYetCorrect,
            bool synchResults,
            bool createFmtvTargetForArt4)
        {
            // The plan remarks table name on the target depends on the target type: Ingres uses
            // the schema-qualified shadow table and MDB the plain name. Both flags together are an
            // argument error, and neither flag is an unsupported destination.
            string shadowFmtvGe06PlanRmksTable = ""; // "fmtv_ge06_plan_rmks" for mdb
            if (isTargetIngres)
            {
                if (isTargetMDB)
                {
                    throw new ArgumentException();
                }
                else
                {
                    shadowFmtvGe06PlanRmksTable = "terrage06.shadow_fmtv_ge06_plan_rmks";
                }
            }
            else if (isTargetMDB)
            {
                shadowFmtvGe06PlanRmksTable = "fmtv_ge06_plan_rmks";
            }
            else
            {
                throw new ApplicationException("unsupported destination");
            }

            // isTargetMSDE takes the value of isTargetIngres and is only passed on to AreSame.
            bool isTargetMSDE = isTargetIngres;

            // For NTFD_RR, both databases must be at the same BRIFIC number and agree on both
            // publication-stage checks before anything is compared.
            if (isNTFD_RR)
            {
                int brific = dp.GetBRIFICNumber();
                int brific2 = dp2.GetBRIFICNumber();
                if (brific != brific2)
                {
                    throw new ApplicationException("not at same BRIFIC");
                }
                if (dp.IsPostPubDone(brific) != dp2.IsPostPubDone(brific2))
                {
                    throw new ApplicationException("not at same pub stage");
                }
                if (dp.IsAssnCircDone(brific) != dp2.IsAssnCircDone(brific2))
                {
                    throw new ApplicationException("not at same pub stage");
                }
            }

            // Per-side digital query builders carry the terrakey filters used as group keys below.
            sqlQueryProvider.sqlQueryDigital sql_ = new sqlQueryProvider.sqlQueryDigital(sql.m_isSqlServ, sql.m_isIngres, idr.TablePrefix);
            sqlQueryProvider.sqlQueryDigital sql2_ = new sqlQueryProvider.sqlQueryDigital(sql2.m_isSqlServ, sql2.m_isIngres, idr2.TablePrefix);

            // groupKey and groupKey2 map each side's table name to a row-filter fragment.
            // Dictionary.Add means two tables resolving to the same name would throw.
            Dictionary<string, string> groupKey = new Dictionary<string, string>();
            Dictionary<string, string> groupKey2 = new Dictionary<string, string>();

            // NTFD_RR takes MIFR rows of that fragment on both sides. The plan takes GE06D rows,
            // and is_publicOnlyGE06D restricts only the source side to public rows.
            DigitalSelectionParams dsp = new DigitalSelectionParams(new AdmGeo());
            DigitalSelectionParams dsp2 = new DigitalSelectionParams(new AdmGeo());
            if (isNTFD_RR)
            {
                dsp.Fragments.Add("NTFD_RR");
                dsp.IsMIFR = true;
                dsp2.Fragments.Add("NTFD_RR");
                dsp2.IsMIFR = true;
            }
            else
            {
                dsp.Fragments.Add("GE06D");
                if (is_publicOnlyGE06D)
                {
                    dsp.IsPublic = true;
                }
                dsp2.Fragments.Add("GE06D");
            }


            List<string> tempTablesDrop = new List<string>();
            List<string> tempTablesCreate = new List<string>();
            List<string> tempTablesDrop2 = new List<string>();
            List<string> tempTablesCreate2 = new List<string>();


            // A plan run turns needTermAdmRmk and need404540 on and adds the results tables only
            // when synchResults is set; an NTFD_RR run turns all three off.
            bool needTermAdmRmk = !isNTFD_RR;
            bool need404540 = !isNTFD_RR;
            bool need10011010dot10dot2ResultsOnlyPlanModif = isNTFD_RR ? false : synchResults;

            // A non-Ingres source uses inline subqueries for its terrakey sets. With public-only
            // plan data, the plan-modification set is narrowed to notices with is_public and
            // is_notice TRUE; otherwise it equals the full set.
            if (!sql.m_isIngres)
            {
                sql_.TERRAKEY_SET_FOR_EXPORT = sql.retrieveQueryDigitalFeatures("t.terrakey",sql_.GetDigitalPlanOrMIFRFilter(dsp, needTermAdmRmk), null, null, need404540, needTermAdmRmk);
                if (is_publicOnlyGE06D)
                {
                    sql_.TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS = sql.retrieveQueryDigitalFeatures("t.terrakey", " WHERE t.is_public = 'TRUE' and t.is_notice = 'TRUE' ", need404540, needTermAdmRmk);
                }
                else
                {
                    sql_.TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS = sql_.TERRAKEY_SET_FOR_EXPORT;
                }
            }
            else
            {
                // An Ingres source instead gets temporary-table create and drop statements, which
                // are passed to AreSame. This path supports NTFD_RR only and throws for the plan
                // after building them.
                tempTablesDrop.AddRange(
                    sql.retrieveQueryDigitalFeaturesTmpTableDrop("t.terrakey", sql_.GetDigitalPlanOrMIFRFilter(dsp, needTermAdmRmk), 
                    null, null, need404540, needTermAdmRmk));
                string selectTerrakeys = 
                    sql.retrieveQueryDigitalFeatures("t.terrakey", sql_.GetDigitalPlanOrMIFRFilter(dsp, needTermAdmRmk), 
                    null, null, need404540, needTermAdmRmk);
                tempTablesCreate.AddRange(
                    sql.retrieveQueryDigitalFeaturesTmpTableCreate("t.terrakey", sql_.GetDigitalPlanOrMIFRFilter(dsp, needTermAdmRmk), 
                    null, null, need404540, needTermAdmRmk));
                sql.AddTempTableStatementsSelectForTerrakey(tempTablesCreate, tempTablesDrop, selectTerrakeys);
                if (!isNTFD_RR)
                {
                    throw new NotImplementedException("not ready to synch Plan from Ingres");
                }
            }


            // The target side mirrors this, except that its plan-modification set equals the full
            // set, and an Ingres target also gets temporary tables for plan modifications and
            // their results.
            if (!sql2.m_isIngres)
            {
                sql2_.TERRAKEY_SET_FOR_EXPORT = sql2.retrieveQueryDigitalFeatures("t.terrakey", sql2_.GetDigitalPlanOrMIFRFilter(dsp2, needTermAdmRmk), null, null, need404540, needTermAdmRmk);
                sql2_.TERRAKEY_SET_FOR_EXPORT_PLAN_MODIFICATIONS = sql2_.TERRAKEY_SET_FOR_EXPORT;
            }
            else
            {
                tempTablesDrop2.AddRange(
                    sql2.retrieveQueryDigitalFeaturesTmpTableDrop("t.terrakey", sql2_.GetDigitalPlanOrMIFRFilter(dsp2, needTermAdmRmk), 
                    null, null,need404540, needTermAdmRmk));
                string selectTerrakeys2 = 
                    sql2.retrieveQueryDigitalFeatures("t.terrakey", sql2_.GetDigitalPlanOrMIFRFilter(dsp2, needTermAdmRmk), 
                    null, null, need404540, needTermAdmRmk);
                tempTablesCreate2.AddRange(
                    sql2.retrieveQueryDigitalFeaturesTmpTableCreate("t.terrakey", sql2_.GetDigitalPlanOrMIFRFilter(dsp2, needTermAdmRmk), 
                    null, null, need404540, needTermAdmRmk));
                sql2.AddTempTableStatementsSelectForTerrakey(tempTablesCreate2, tempTablesDrop2, selectTerrakeys2);

                sql2.AddTempTableStatementsSelectForTerrakeyPlanModifications(tempTablesCreate2, tempTablesDrop2, selectTerrakeys2);
                sql2.AddTempTableStatementsResultsPlanModifications(tempTablesCreate2, tempTablesDrop2);
            }


            List<TableForDiff> tablesForCheck = new List<TableForDiff>();

            // Each TableForDiff pairs a logical name with the source and target table names, and
            // DoCompare marks it for comparison. A table with a groupKey entry is restricted to
            // that filter on the matching side; tables added without one get no filter here.
            TableForDiff t1 = new TableForDiff("fmtv_terra", sql.m_rrc_fmtv_terra, sql2.m_rrc_fmtv_terra, null, null, null, 0, 0);
            tablesForCheck.Add(t1);
            groupKey.Add(sql.m_rrc_fmtv_terra, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            groupKey2.Add(sql2.m_rrc_fmtv_terra, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            t1.DoCompare = true;

            if (need404540)
            {
                TableForDiff t2 = new TableForDiff("rrc_contour", sql.m_rrc_contour, sql2.m_rrc_contour, null, null, null, 0, 0);
                tablesForCheck.Add(t2);
                t2.DoCompare = true;
            }

            TableForDiff t3 = new TableForDiff("pub", sql.m_pub, sql2.m_pub, null, null, null, 0, 0);
            // Publication and circular tables are flagged IsSynchAddAndModifyOnly. Publication
            // rows are filtered by the run's publication prefix, NTFD_RR or GE06.
            t3.IsSynchAddAndModifyOnly = true;
            tablesForCheck.Add(t3);
            if (isNTFD_RR)
            {
                groupKey.Add(sql.m_pub, " WHERE ee.pub_prefix = 'NTFD_RR' ");
                groupKey2.Add(sql2.m_pub, " WHERE ee.pub_prefix = 'NTFD_RR' ");
            }
            else
            {
                groupKey.Add(sql.m_pub, " WHERE ee.pub_prefix = 'GE06' ");
                groupKey2.Add(sql2.m_pub, " WHERE ee.pub_prefix = 'GE06' ");
            }
            t3.DoCompare = true;

            TableForDiff t4 = new TableForDiff("circ", sql.m_circ, sql2.m_circ, null, null, null, 0, 0);
            t4.IsSynchAddAndModifyOnly = true;
            tablesForCheck.Add(t4);
            t4.DoCompare = true;

            if (!isNTFD_RR)
            {
                TableForDiff t5 = new TableForDiff("pub_current_circ", sql.m_pub_current_circ, sql2.m_pub_current_circ, null, null, null, 0, 0); 
                tablesForCheck.Add(t5);                
                t5.DoCompare = true;
            }

            TableForDiff t6 = new TableForDiff("pub_totals", sql.m_pub_totals, sql2.m_pub_totals, null, null, null, 0, 0);
            tablesForCheck.Add(t6);

            if (isNTFD_RR)
            {
                groupKey.Add(sql.m_pub_totals, " WHERE ee.pub_prefix = 'NTFD_RR' ");
                groupKey2.Add(sql2.m_pub_totals, " WHERE ee.pub_prefix = 'NTFD_RR' ");
            }
            else
            {
                groupKey.Add(sql.m_pub_totals, " WHERE ee.pub_prefix = 'GE06' ");
                groupKey2.Add(sql2.m_pub_totals, " WHERE ee.pub_prefix = 'GE06' ");
            }

            t6.DoCompare = true;
            // With brprodIsNotYetCorrect, pub_totals uses an explicit spec with fixed key and
            // other fields instead of discovered ones, as do the other custom-spec tables below.
            if (brprodIsNotYetCorrect)
            {
                t6.CustomDumpSpec = new Txt2dbSpec2(sql2.m_pub_totals, new Txt2dbColumn2[] { new Txt2dbInteger4Column2("pub_no", false),
                                                                                           new Txt2dbStringColumn2("pub_prefix", false, false, 8),
                                                                                           new Txt2dbStringColumn2("pub_part", true, true, 2),
                                                                                           new Txt2dbInteger4Column2("no_publish", true),
                                                                                           new Txt2dbInteger4Column2("addendum", true),
                                                                                           new Txt2dbInteger4Column2("corrigendum", true)});
                t6.pkFieldsInCommon = new List<string>(new string[] { "pub_no", "pub_prefix", "pub_part" });
                t6.otherFieldsInCommon = new List<string>(new string[] { "no_publish", "addendum", "corrigendum" });
                t6.fieldsToIgnore = new List<string>();
            }

            if (need404540)
            {
                TableForDiff t7 = new TableForDiff("rrc_contour_pt", sql.m_rrc_contour_pt, sql2.m_rrc_contour_pt, null, null, null, 0, 0);
                tablesForCheck.Add(t7);
                t7.DoCompare = true;
            }
            if (need404540)
            {
                TableForDiff t8 = new TableForDiff("rrc_rmks", sql.m_rrc_rrc_rmks, sql2.m_rrc_rrc_rmks, null, null, null, 0, 0);
                tablesForCheck.Add(t8);
                t8.DoCompare = true;
            }
            if (need404540)
            {
                TableForDiff t9 = new TableForDiff("rrc_allotment", sql.m_rrc_allotment, sql2.m_rrc_allotment, null, null, null, 0, 0);
                tablesForCheck.Add(t9);
                t9.DoCompare = true;
            }
            
            if (need404540)
            {
                TableForDiff t10 = new TableForDiff("rrc_aux_border_contour", sql.m_rrc_border_contour, sql2.m_rrc_border_contour, null, null, null, 0, 0);
                tablesForCheck.Add(t10);
                t10.DoCompare = true;
            }
            if (need404540)
            {
                TableForDiff t11 = new TableForDiff("rrc_aux_border_contour_pt", sql.m_rrc_border_contour_pt, sql2.m_rrc_border_contour_pt, null, null, null, 0, 0);
                tablesForCheck.Add(t11);
                t11.DoCompare = true;
            }
            if (need404540)
            {
                TableForDiff t12 = new TableForDiff("rrc_sub_area", sql.m_rrc_sub_area, sql2.m_rrc_sub_area, null, null, null, 0, 0);
                tablesForCheck.Add(t12);
                t12.DoCompare = true;
            }
            
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t13 = new TableForDiff("ge06_ref_pt", sql.m_ge06_ref_pt, sql2.m_ge06_ref_pt, null, null, null, 0, 0);
                tablesForCheck.Add(t13);
                groupKey.Add(sql.m_ge06_ref_pt, sql_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_ref_pt, sql2_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t13.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t14 = new TableForDiff("ge06_notice_group", sql.m_ge06_notice_group, sql2.m_ge06_notice_group, null, null, null, 0, 0);
                tablesForCheck.Add(t14);
                groupKey.Add(sql.m_ge06_notice_group, sql_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_notice_group, sql2_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t14.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t15 = new TableForDiff("ge06_adm_in_1000", sql.m_ge06_adm_in_1000, sql2.m_ge06_adm_in_1000, null, null, null, 0, 0);
                tablesForCheck.Add(t15);
                groupKey.Add(sql.m_ge06_adm_in_1000, sql_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_adm_in_1000, sql2_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t15.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t16 = new TableForDiff("ge06_adm_affected_broad", sql.m_ge06_adm_affected_broad, sql2.m_ge06_adm_affected_broad, null, null, null, 0, 0);
                tablesForCheck.Add(t16);
                groupKey.Add(sql.m_ge06_adm_affected_broad, sql_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_adm_affected_broad, sql2_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t16.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t17 = new TableForDiff("ge06_conformity_calc_pt", sql.m_ge06_conformity_calc_pt, sql2.m_ge06_conformity_calc_pt, null, null, null, 0, 0);
                tablesForCheck.Add(t17);
                groupKey.Add(sql.m_ge06_conformity_calc_pt, sql_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_conformity_calc_pt, sql2_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t17.DoCompare = true;
            }

            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t18 = new TableForDiff("ge06_geom_contour", sql.m_ge06_geom_contour, sql2.m_ge06_geom_contour, null, null, null, 0, 0);
                tablesForCheck.Add(t18);
                groupKey.Add(sql.m_ge06_geom_contour, sql_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_geom_contour, sql2_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t18.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t19 = new TableForDiff("ge06_geom_contour_pt", sql.m_ge06_geom_contour_pt, sql2.m_ge06_geom_contour_pt, null, null, null, 0, 0);
                tablesForCheck.Add(t19);
                // Geometry and field-strength contour points use their own key fragments instead
                // of the group-key fragment used by the other results tables.
                groupKey.Add(sql.m_ge06_geom_contour_pt, sql_.GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_geom_contour_pt, sql2_.GEOM_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t19.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t20 = new TableForDiff("ge06_fs_contour", sql.m_ge06_fs_contour, sql2.m_ge06_fs_contour, null, null, null, 0, 0);
                tablesForCheck.Add(t20);
                groupKey.Add(sql.m_ge06_fs_contour, sql_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_fs_contour, sql2_.GROUPKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t20.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t21 = new TableForDiff("ge06_fs_contour_pt", sql.ge06_fs_contour_pt, sql2.ge06_fs_contour_pt, null, null, null, 0, 0);
                tablesForCheck.Add(t21);
                groupKey.Add(sql.ge06_fs_contour_pt, sql_.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.ge06_fs_contour_pt, sql2_.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t21.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t22 = new TableForDiff("ge06_affected_os", sql.m_ge06_affected_os, sql2.m_ge06_affected_os, null, null, null, 0, 0);
                tablesForCheck.Add(t22);
                groupKey.Add(sql.m_ge06_affected_os, sql_.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_affected_os, sql2_.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                t22.DoCompare = true;
            }
            if (need10011010dot10dot2ResultsOnlyPlanModif)
            {
                TableForDiff t23 = new TableForDiff("ge06_conformity_potentially_affected_os", sql.m_ge06_conformity_potentially_affected_os, sql2.m_ge06_conformity_potentially_affected_os, null, null, null, 0, 0);
                tablesForCheck.Add(t23);
                groupKey.Add(sql.m_ge06_conformity_potentially_affected_os, sql_.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);
                groupKey2.Add(sql2.m_ge06_conformity_potentially_affected_os, sql2_.FS_CONTOURKEY_QUERY_FRAGMENT_FOR_EXPORT_PLAN_MODIFICATIONS);

                t23.DoCompare = true;
            }
            
            TableForDiff t24 = new TableForDiff("fmtv_ant_diag", sql.m_fmtv_ant_diag, sql2.m_fmtv_ant_diag, null, null, null, 0, 0);
            tablesForCheck.Add(t24);
            groupKey.Add(sql.m_fmtv_ant_diag, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            groupKey2.Add(sql2.m_fmtv_ant_diag, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t24.DoCompare = true;

            TableForDiff t25 = new TableForDiff("fmtv_ant_hgt", sql.m_fmtv_ant_hgt, sql2.m_fmtv_ant_hgt, null, null, null, 0, 0);
            tablesForCheck.Add(t25);
            groupKey.Add(sql.m_fmtv_ant_hgt, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            groupKey2.Add(sql2.m_fmtv_ant_hgt, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t25.DoCompare = true;
            
            TableForDiff t26 = new TableForDiff("fmtv_coord", sql.m_fmtv_coord, sql2.m_fmtv_coord, null, null, null, 0, 0);
            tablesForCheck.Add(t26);
            groupKey.Add(sql.m_fmtv_coord, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            groupKey2.Add(sql2.m_fmtv_coord, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t26.DoCompare = true;
            // The custom coordination spec makes the key terrakey, adm, coord_prov, coord_st and
            // src_status, and compares only d_coord_st and decl_affct besides.
            if (brprodIsNotYetCorrect)
            {
                t26.CustomDumpSpec = new Txt2dbSpec2(sql2.m_fmtv_coord, 
                    new Txt2dbColumn2[] { new Txt2dbInteger4Column2("terrakey", false),
                                                  new Txt2dbStringColumn2("adm", false, false, 3),
                                                  new Txt2dbStringColumn2("coord_prov", false, false, 12),
                                                  new Txt2dbStringColumn2("coord_st", false, false, 15),
                                                  new Txt2dbStringColumn2("src_status", false, false, 12),
                                                  new Txt2dbDateColumn2("d_coord_st", true, true),
                                                  new Txt2dbStringColumn2("decl_affct", true, true, 12) });
                t26.pkFieldsInCommon = new List<string>(new string[] { "terrakey", "adm", "coord_prov", "coord_st", "src_status" });
                t26.otherFieldsInCommon = new List<string>(new string[] { "d_coord_st", "decl_affct" });
                t26.fieldsToIgnore = new List<string>();
            }

            if (isNTFD_RR)
            { 
                TableForDiff t27 = new TableForDiff("fmtv_fdg", sql.m_rrc_fmtv_fdg, sql2.m_rrc_fmtv_fdg, null, null, null, 0, 0);
                tablesForCheck.Add(t27);
                groupKey.Add(sql.m_rrc_fmtv_fdg, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                groupKey2.Add(sql2.m_rrc_fmtv_fdg, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                t27.DoCompare = true;
            }
            if (isNTFD_RR)
            {
                TableForDiff t28 = new TableForDiff("fmtv_fdg_ref", sql.m_rrc_fmtv_fdg_ref, sql2.m_rrc_fmtv_fdg_ref, null, null, null, 0, 0);
                tablesForCheck.Add(t28);
                groupKey.Add(sql.m_rrc_fmtv_fdg_ref, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                groupKey2.Add(sql2.m_rrc_fmtv_fdg_ref, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                t28.DoCompare = true;
            }
            if (isNTFD_RR)
            {
                TableForDiff t29 = new TableForDiff("fmtv_fdg_act", sql.m_rrc_fmtv_fdg_act, sql2.m_rrc_fmtv_fdg_act, null, null, null, 0, 0);
                tablesForCheck.Add(t29);
                groupKey.Add(sql.m_rrc_fmtv_fdg_act, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                groupKey2.Add(sql2.m_rrc_fmtv_fdg_act, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                t29.DoCompare = true;
            }
            if (isNTFD_RR)
            {
                TableForDiff t30 = new TableForDiff("fmtv_op_prd", sql.m_rrc_op_prd, sql2.m_rrc_op_prd, null, null, null, 0, 0);
                tablesForCheck.Add(t30);
                groupKey.Add(sql.m_rrc_op_prd, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                groupKey2.Add(sql2.m_rrc_op_prd, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                t30.DoCompare = true;
            }

            TableForDiff t31 = new TableForDiff("fmtv_pub_hist", sql.m_fmtv_pub_hist, sql2.m_fmtv_pub_hist, null, null, null, 0, 0);
            tablesForCheck.Add(t31);
            groupKey.Add(sql.m_fmtv_pub_hist, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            groupKey2.Add(sql2.m_fmtv_pub_hist, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            t31.DoCompare = true;
            if (brprodIsNotYetCorrect)
            {
                t31.CustomDumpSpec = new Txt2dbSpec2(sql2.m_fmtv_pub_hist, new Txt2dbColumn2[] { new Txt2dbInteger4Column2("terrakey", false),
                                                                                           new Txt2dbInteger4Column2("pub_no", false),
                                                                                           new Txt2dbStringColumn2("pub_prefix", false, false, 8),
                                                                                           new Txt2dbStringColumn2("pub_part", true, true, 2),
                                                                                           new Txt2dbInteger4Column2("addendum", true),
                                                                                           new Txt2dbInteger4Column2("corrigendum", true)});
                t31.pkFieldsInCommon = new List<string>(new string[] { "terrakey", "pub_no", "pub_prefix" });
                t31.otherFieldsInCommon = new List<string>(new string[] { "pub_part", "addendum", "corrigendum" });
                t31.fieldsToIgnore = new List<string>();
            }

            TableForDiff t32 = new TableForDiff("fmtv_rmks", sql.m_fmtv_rmks, sql2.m_fmtv_rmks, null, null, null, 0, 0);
            tablesForCheck.Add(t32);
            groupKey.Add(sql.m_fmtv_rmks, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            groupKey2.Add(sql2.m_fmtv_rmks, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            t32.DoCompare = true;
            // With brprodIsNotYetCorrect, remarks are dumped through
            // DumpFmtvRmksForBackwardCompatible. The query orders rows by terrakey, rmk_type and
            // descending rmk_code, which gives the grouping that method's sequence numbering
            // needs.
            if (brprodIsNotYetCorrect)
            {
                t32.CustomDump1 = DumpFmtvRmksForBackwardCompatible;
                t32.CustomDumpQuery1 = "select ee.terrakey, ee.rmk_type, ee.rmk_code, ee.rmk_text from " + sql.m_fmtv_rmks + " ee " + sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT + "  order by ee.terrakey, ee.rmk_type, ee.rmk_code DESC";
                t32.CustomDumpSpec = new Txt2dbSpec2(sql2.m_fmtv_rmks, new Txt2dbColumn2[] { new Txt2dbInteger4Column2("terrakey", false),
                                                                                           new Txt2dbStringColumn2("rmk_type", false, false, 12),
                                                                                           new Txt2dbInteger4Column2("rmk_seq_no", false),
                                                                                           new Txt2dbStringColumn2("rmk_code", true, true, 12),
                                                                                           new Txt2dbStringColumn2("rmk_text", false, false, 80)
                                                                                           });
                t32.pkFieldsInCommon = new List<string>(new string[] { "terrakey", "rmk_type", "rmk_seq_no" });
                t32.otherFieldsInCommon = new List<string>(new string[] { "rmk_code", "rmk_text" });
                t32.fieldsToIgnore = new List<string>();
            }

            TableForDiff t33 = new TableForDiff("fmtv_status", sql.m_fmtv_status, sql2.m_fmtv_status, null, null, null, 0, 0);
            tablesForCheck.Add(t33);
            groupKey.Add(sql.m_fmtv_status, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            groupKey2.Add(sql2.m_fmtv_status, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            t33.DoCompare = true;

            // The target table is optional. For NTFD_RR the source rows are filtered by terrakey.
            // For the plan, the source side is produced by the Art4 target dump from the notice
            // rows instead of being read as a table.
            if (createFmtvTargetForArt4)
            {
                TableForDiff t34 = new TableForDiff("fmtv_target", sql.m_fmtv_target, sql2.m_fmtv_target, null, null, null, 0, 0);
                tablesForCheck.Add(t34);

                if (isNTFD_RR)
                {
                    groupKey.Add(sql.m_fmtv_target, sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                }
                else
                {
                    // The query adds the source notice table name as a literal column,
                    // terra_table, which the dump uses for its lookups.
                    string operativeQuery = "select ee.terrakey, ee.notice_typ, ee.assgn_code,  ee.adm, ee.plan_adm_ref_id, ee.assoc_allot_id, ee.intent, '" + sql.m_fmtv_terra + "' as terra_table from " + sql.m_fmtv_terra + " ee " + sql_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT;
                    t34.CustomDump1 = DumpFmtvTargetForLeroyArt4;
                    t34.CustomDumpQuery1 = operativeQuery;
                    t34.CustomDumpSpec = new Txt2dbSpec2(sql2.m_fmtv_target, new Txt2dbColumn2[] { new Txt2dbInteger4Column2("terrakey", false),
                                                                                           new Txt2dbInteger4Column2("target", false),
                                                                                           new Txt2dbStringColumn2("action", false, false, 12)
                                                                                           });
                    t34.pkFieldsInCommon = new List<string>(new string[] { "terrakey", "target" , "action"});
                    t34.otherFieldsInCommon = new List<string>();
                    t34.fieldsToIgnore = new List<string>();
                }
                groupKey2.Add(sql2.m_fmtv_target, sql2_.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                t34.DoCompare = true;
            }


            // Only tables without a custom spec have their specs, keys and shared columns
            // discovered from both schemas.
            bool useCustomDumpForPK = false;
            List<string> tableNamesToDiscover = new List<string>();
            List<string> tableNamesToDiscover2 = new List<string>();
            foreach (TableForDiff t in tablesForCheck)
            {
                if (t.CustomDumpSpec == null)
                {
                    tableNamesToDiscover.Add(t.TableName1);
                    tableNamesToDiscover2.Add(t.TableName2);
                }
            }

            Dictionary<string, Txt2dbSpec2> specs = Txt2db2.DiscoverSpecs(idr, tableNamesToDiscover, true);
            Dictionary<string, Txt2dbSpec2> specs2 = Txt2db2.DiscoverSpecs(idr2, tableNamesToDiscover2, true);

            foreach (TableForDiff t in tablesForCheck)
            {
                if (t.CustomDumpSpec == null)
                {
                    Txt2dbSpec2 spec = specs[t.TableName1];
                    Txt2dbSpec2 spec2 = specs2[t.TableName2];

                    List<string> pkInCommon = new List<string>();
                    List<string> otherInCommon = new List<string>();
                    List<string> toIgnore = new List<string>();

                    List<string> aa = spec.pkFields;
                    List<string> bb = spec2.pkFields;

                    // Each side's logical key is the discovered key narrowed by that side's unique
                    // indexes.
                    List<IndexInfo> indexInfos = ((IGenericDataProvider)idr).GetIndices(t.TableName1, false);
                    List<IndexInfo> indexInfos2 = ((IGenericDataProvider)idr2).GetIndices(t.TableName2, false);

                    aa = DeriveLogicalEquivalentPK(aa, indexInfos);
                    bb = DeriveLogicalEquivalentPK(bb, indexInfos2);

                    // Both sides must end with the same key columns, checked by count and by a
                    // sorted-set intersection. A mismatch, or a missing key on either side,
                    // throws.
                    if (aa != null && aa.Count > 0 && bb != null && bb.Count > 0)
                    {
                        if (aa.Count != bb.Count)
                        {
                            throw new ApplicationException(" since introducing the logical equivalent, the PKs must be the same");
                        }
                        Iesi.Collections.Generic.ISet<string> intersection = null;
                        Iesi.Collections.Generic.SortedSet<string> set1 = new Iesi.Collections.Generic.SortedSet<string>(aa);
                        Iesi.Collections.Generic.SortedSet<string> set2 = new Iesi.Collections.Generic.SortedSet<string>(bb);
                        intersection = set1.Intersect(set2);
                        if (((ICollection<string>)intersection).Count != aa.Count)
                        {
                            throw new ApplicationException(" since introducing the logical equivalent, the PKs must be the same");
                        }
                        // for all candidate keys, we need to keep the traditional PK columns, for "REPLACE", "INSERT_IGNORE" and "DELETE" synchs
                        pkInCommon.AddRange(aa); 
                    }
                    else
                    {
                        throw new ApplicationException("cannot synch where there are no PKs: " + t.TableName);
                    }

                    List<ColumnInfo> intersection2 = null;

                    List<ColumnInfo> cols = ((IGenericDataProvider)idr).GetColumnInfos(t.TableName1);
                    List<ColumnInfo> cols2 = ((IGenericDataProvider)idr2).GetColumnInfos(t.TableName2);
                    // Shared non-key columns are the intersection of both column lists under a
                    // comparer that ignores table name, nullability and position. Both lists are
                    // sorted by that comparer before the intersection.
                    IComparer<ColumnInfo> cc = new ColumnInfoIgnoreTableNameIgnoreNullableIgnorePositionComparer();
                    List<ColumnInfo> colsList1 = new List<ColumnInfo>(cols);
                    colsList1.Sort(cc);
                    List<ColumnInfo> colsList2 = new List<ColumnInfo>(cols2);
                    colsList2.Sort(cc);

                    intersection2 = GenericUtils.Intersect<ColumnInfo>(colsList1, colsList2, cc);
                    foreach (ColumnInfo ci in intersection2)
                    {
                        if (!pkInCommon.Contains(ci.ColumnName))
                        {
                            otherInCommon.Add(ci.ColumnName);
                        }
                    }

                    t.pkFieldsInCommon = pkInCommon;
                    t.otherFieldsInCommon = otherInCommon;
                    t.fieldsToIgnore = toIgnore;
                }
            }
            // Progress is reported as 5 after setup and 10 more after the remarks rebuild; the
            // rest, 85 or 95, is passed to AreSame.
            if (IncrementSynchPercentage != null)
            {
                IncrementSynchPercentage(5d);
            }
            // Plan runs rebuild the normalised remarks table on the target. It is emptied first.
            // Then each non-blank remark_1, remark_2 and remark_3 of the source plan remarks is
            // split on commas into one row per adm, typed Analog, Digital and OPS respectively.
            // With is_publicOnlyGE06D, only remarks of public notices are used.
            if (need404540)
            {
                // create temporary remark table
                idr2.Execute("DELETE FROM " + shadowFmtvGe06PlanRmksTable);

                // set them up ...
                DataSet ds = null;
                System.Data.Common.DbDataAdapter dda = null;
                ds = idr2.GetDataSet("SELECT * FROM " + shadowFmtvGe06PlanRmksTable, shadowFmtvGe06PlanRmksTable, ref dda);

                string query3 = null;
                if (is_publicOnlyGE06D)
                {
                    query3 = "SELECT r.* FROM " + sql.m_rrc_rrc_rmks + " r inner join " + sql.m_rrc_fmtv_terra + " t on r.terrakey = t.terrakey where t.is_public = 'TRUE'";
                }
                else
                {
                    query3 = "SELECT * FROM " + sql.m_rrc_rrc_rmks;
                }

                DataTable dt3 = idr.GetDataTable(query3);
                DataTable dt4 = ds.Tables[0];
                foreach (DataRow dr in dt3.Rows)
                {
                    int terrakey = (int)dr["terrakey"];
                    string rmk1 = null;
                    string rmk2 = null;
                    string rmk3 = null;
                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["remark_1"]))
                    {
                        rmk1 = (string)dr["remark_1"];
                    }
                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["remark_2"]))
                    {
                        rmk2 = (string)dr["remark_2"];
                    }
                    if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dr["remark_3"]))
                    {
                        rmk3 = (string)dr["remark_3"];
                    }
                    
                    if (rmk1 != null)
                    {
                        GenerateNormalizedRemarks(dt4, terrakey, rmk1, "Analog");
                    }
                    if (rmk2 != null)
                    {
                        GenerateNormalizedRemarks(dt4, terrakey, rmk2, "Digital");
                    }
                    if (rmk3 != null)
                    {
                        GenerateNormalizedRemarks(dt4, terrakey, rmk3, "OPS");
                    }
                }
                // The new rows reach the target through the adapter that loaded the emptied table.
                idr2.Update(ds, shadowFmtvGe06PlanRmksTable, dda);

                if (IncrementSynchPercentage != null)
                {
                    IncrementSynchPercentage(10d);
                }
            }

            bool result = false;
            // AreSame receives both retrievers, the table list, the temp directory, both filter
            // maps, both sets of temporary-table statements and its remaining progress share, and
            // writes its verdict into result.
            ResultFileReader.AreSame(idr, idr2, 
                tablesForCheck, System.IO.Path.GetTempPath(), 
                true, sb, true, 
                groupKey, groupKey2, 
                tempTablesCreate, tempTablesDrop, 
                tempTablesCreate2, tempTablesDrop2, 
                useCustomDumpForPK, isTargetMSDE, true,
                IncrementSynchPercentage, need404540 ? 85 : 95, false, ref result);

            return result;
        }

        /// <summary>
        /// Appends the rows of nine fixed tables from the source into the target inside one target
        /// transaction. It returns the number of source rows read, or -1 when anything failed and
        /// the target was rolled back. Rows are copied through idr2.CopyTo with the given
        /// transformation, except pub_totals, which is merged row by row.
        /// </summary>
        public static int AppendToShadow(
            DataProvider dp, sqlQueryProvider.sqlQuery sql, IDataRetriever idr,
            DataProvider dp2, sqlQueryProvider.sqlQuery sql2, IDataRetriever idr2,
            brivodex.br.ge06.data.CopyTransformation t)
        {
            int total = 0;

            List<TableForDiff> tablesForCheck = new List<TableForDiff>();
            TableForDiff t1 = new TableForDiff("fmtv_terra", sql.m_rrc_fmtv_terra, sql2.m_rrc_fmtv_terra, null, null, null, 0, 0);
            tablesForCheck.Add(t1);
            TableForDiff t2 = new TableForDiff("fmtv_ant_diag", sql.m_fmtv_ant_diag, sql2.m_fmtv_ant_diag, null, null, null, 0, 0);
            tablesForCheck.Add(t2);
            TableForDiff t3 = new TableForDiff("fmtv_ant_hgt", sql.m_fmtv_ant_hgt, sql2.m_fmtv_ant_hgt, null, null, null, 0, 0);
            tablesForCheck.Add(t3);
            TableForDiff t4 = new TableForDiff("fmtv_coord", sql.m_fmtv_coord, sql2.m_fmtv_coord, null, null, null, 0, 0);
            tablesForCheck.Add(t4);
            TableForDiff t5 = new TableForDiff("fmtv_op_prd", sql.m_rrc_op_prd, sql2.m_rrc_op_prd, null, null, null, 0, 0);
            tablesForCheck.Add(t5);
            TableForDiff t6 = new TableForDiff("fmtv_pub_hist", sql.m_fmtv_pub_hist, sql2.m_fmtv_pub_hist, null, null, null, 0, 0);
            tablesForCheck.Add(t6);
            TableForDiff t7 = new TableForDiff("fmtv_rmks", sql.m_fmtv_rmks, sql2.m_fmtv_rmks, null, null, null, 0, 0);
            tablesForCheck.Add(t7);
            TableForDiff t8 = new TableForDiff("fmtv_status", sql.m_fmtv_status, sql2.m_fmtv_status, null, null, null, 0, 0);
            tablesForCheck.Add(t8);
            TableForDiff t9 = new TableForDiff("pub_totals", sql.m_pub_totals, sql2.m_pub_totals, null, null, null, 0, 0);
            tablesForCheck.Add(t9);
            idr2.StartTransaction();
            bool success = false;
            try
            {
                foreach (TableForDiff x in tablesForCheck)
                {
                    string op = "select * from " + idr.GetDelimiterOpening() + x.TableName1 + idr.GetDelimiterClosing();
                    DataSet ds = null;
                    // A source table that cannot be read is skipped without error and adds nothing
                    // to the total.
                    try
                    {
                        ds = idr.GetDataSet(op);
                        total = total + ds.Tables[0].Rows.Count;
                    }
                    catch { continue; }

                    // pub_totals rows are inserted one at a time. When an insert throws, the
                    // existing row is updated by adding no_publish. Example: inserting (100,
                    // NTFD_RR, 1, 5) over a stored count of 3 fails and leaves 8. A row with
                    // corrigendum or addendum aborts the whole append.
                    if (x.TableName == "pub_totals")
                    {                          
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            string pub_prefix = ((string)dr["pub_prefix"]).Trim().Replace("'", "''");
                            // A null pub_part is written as an empty string, both in the insert
                            // and in the update filter.
                            string pub_part = GenericDataUtils.IsNull(dr["pub_part"]) ? "" : ((string)dr["pub_part"]).Trim().Replace("'", "''");

                            int pub_no = (int)dr["pub_no"];
                            int no_publish = (int)dr["no_publish"];
                            if (!GenericDataUtils.IsNull(dr["corrigendum"]) || !GenericDataUtils.IsNull(dr["addendum"]))
                            {
                                throw new ApplicationException("corrigendum/addendum not supported");
                            }

                            string thesql = "INSERT INTO " + sql2.m_pub_totals + " (pub_no, pub_prefix, pub_part, no_publish) VALUES (" + pub_no + ", '" + pub_prefix + "', '" + pub_part + "', " + no_publish + ")";
                            try
                            {
                                idr2.Execute(thesql);
                            }
                            catch
                            {
                                thesql = "UPDATE " + sql2.m_pub_totals + " SET  no_publish = no_publish + " + no_publish + " WHERE pub_no = " + pub_no + " and pub_prefix = '" + pub_prefix + "' and pub_part = '" + pub_part + "'";
                                idr2.Execute(thesql);
                            }
                        }
                        continue;
                    }  

                    // All other tables go through CopyTo with the caller's transformation.
                    idr2.CopyTo(ds.Tables[0], x.TableName2, t);
                }
                idr2.CommitTransaction();
                success = true;
            }
            finally
            {
                // On failure the total becomes -1 after the rollback, which separates a failed
                // append from one that read zero rows.
                if (!success)
                {
                    idr2.RollBackTransaction();
                    total = -1;
                }
            }
            return total;
        }

        /// <summary>
        /// Adds one row per comma-separated piece of r, with terrakey and plan_rmk_type set. Pieces
        /// are not trimmed, and empty pieces also become rows. Example: "AAA,BBB" typed Digital
        /// adds two rows, with adm AAA and BBB.
        /// </summary>
        private static void GenerateNormalizedRemarks(DataTable dt2, int tk, string r, string typ)
        {
            string r2 = r;
            string[] ap = r2.Split(new char[] { ',' });
            foreach (string pp in ap)
            {
                DataRow dr = dt2.NewRow();
                dr["terrakey"] = tk;
                dr["plan_rmk_type"] = typ;
                dr["adm"] = pp;
                dt2.Rows.Add(dr);
            }
        }

        #endregion


        #region Methods related to creating dummy cols in MDB file
        /// <summary>
        /// Rebuilds every table of an Access database so that text(24) dummy columns sit before
        /// selected double columns, then ensures a ge06_target table exists. SQL Server and Ingres
        /// connections are refused, and the database must contain ge06_terra.
        /// </summary>
        public static void CreateDummyCols(System.Data.Common.DbConnection conn)
        {
            bool isMSDE;
            bool isIngres;
            IDataRetriever idr = GetConnection(conn, out isMSDE, out isIngres);
            if (isMSDE || isIngres)
            {
                throw new ArgumentException("not ready for SQL server or Ingres");
            }
            List<string> tableNames = idr.GetTableNames();
            if (!tableNames.Contains("ge06_terra"))
            {
                throw new ArgumentException("only applies to ge06_terra and similar tables");
            }
            // Specs for all tables are discovered before any rebuild, so each rebuild works from
            // the schema as it was at the start.
            Dictionary<string, Txt2dbSpec2> specs = Txt2db2.DiscoverSpecs(idr, tableNames, true);
            foreach (string tn in tableNames)
            {
                CreateDummyCols(idr, specs[tn]);
            }
            if (!tableNames.Contains("ge06_target"))
            {
                // ge06_target is created with Access DDL, which matches the OLE DB path allowed
                // above.
                idr.Execute("CREATE TABLE ge06_target (terrakey int, target int, [action] text(12) WITH COMPRESSION  )");
            }
        }

        /// <summary>
        /// Rebuilds one table with dummy text columns inserted before double columns. A dummyN
        /// text(24) column is added before a double column when the last text column seen is
        /// narrower than 24. The first dummy is added unconditionally; later ones only if the
        /// double column holds a non-null value. A dummy resets the last text width to 24, so
        /// consecutive doubles share one dummy. If no dummy is needed the table is left untouched.
        /// </summary>
        private static void CreateDummyCols(IDataRetriever idr, Txt2dbSpec2 spec)
        {
            // do create
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            StringBuilder sb4 = new StringBuilder();
            sb.Append("CREATE TABLE ");
            sb.Append(spec.TableName);
            sb.Append(" (");
            sb2.Append("INSERT INTO ");
            sb2.Append(spec.TableName);
            sb2.Append(" (");

            int ddCol = 0;
            bool first = true;
            bool done = true;
            int lastTextLength = 0;
            // Example: columns name text(10), x double, y double, code text(3), z double give
            // dummy0 before x, nothing before y, and dummy1 before z only if z has data.
            foreach (Txt2dbColumn2 c in spec.Cols)
            {
                if (c is Txt2dbStringColumn2)
                {
                    lastTextLength = c.Width;
                }

                // Key columns are collected in column order into an ALTER TABLE that adds the
                // constraint tableName_pk.
                if (spec.pkFields != null && spec.pkFields.Count > 0 && spec.pkFields.Contains(c.FieldName))
                {
                    if (done)
                    {
                        sb4.Append("ALTER TABLE ");
                        sb4.Append(spec.TableName);
                        sb4.Append(" ADD CONSTRAINT ");
                        sb4.Append(spec.TableName);
                        sb4.Append("_pk PRIMARY KEY (");
                        done = false;
                    }
                    else
                    {
                        sb4.Append(", ");
                    }
                    sb4.Append(c.FieldName);
                } 
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(", ");
                    sb2.Append(", ");
                }
                if (c is Txt2dbDoubleColumn2)
                {
                    bool should = false;
                    if (lastTextLength < 24)
                    {
                        if (ddCol > 0)
                        {
                            string q = "SELECT count(*) FROM " + spec.TableName + " WHERE " + c.FieldName + " IS NOT NULL";
                            int cnt = idr.GetScalar(q);
                            should = cnt > 0;
                        }
                        else
                        {
                            should = true;
                        }
                    }
                    if (should)
                    {
                        sb.Append("dummy");
                        sb.Append(ddCol);
                        sb.Append(" text(24), ");
                        ddCol++;
                        lastTextLength = 24;
                    }
                }
                // Each column's own DDL follows any dummy. Only real columns enter the INSERT
                // list, so the copy back leaves the dummies empty.
                sb.Append(c.GetCreateTableSQL());
                sb2.Append(c.FieldName);
            }
            if (!done)
            {
                sb4.Append(")");
            }

            sb.Append(" )");
            // The INSERT reads SELECT * from the backup table (name plus 2), whose columns are the
            // original ones in the original order and match the INSERT list.
            sb2.Append(" ) SELECT * FROM ");
            sb2.Append(spec.TableName);
            sb2.Append("2");


            // Rebuild order: copy into the backup table, drop the table, create it with dummies,
            // copy back, drop the backup, then add the key.
            if (ddCol > 0)
            {              
                // first copy data into backup table
                idr.Execute("SELECT * INTO " + spec.TableName + "2 FROM " + spec.TableName);
                // drop
                idr.Execute("DROP TABLE " + spec.TableName);
                string op = sb.ToString();
                idr.Execute(op);
                op = sb2.ToString();
                idr.Execute(op);
                idr.Execute("DROP TABLE " + spec.TableName + "2");
                if (!done)
                {
                    op = sb4.ToString();
                    idr.Execute(op);
                }
            }
        }

        #endregion


        #region PubTotals Queries
        /// <summary>
        /// Writes PubAdd.txt and Pub_totalsAdd.txt in dir for publication-history entries that are
        /// in dtAll but not in dtInProd. PubAdd lists each distinct pub_no and pub_prefix with
        /// circ, as pub_no^prefix^circ. Pub_totalsAdd lists each pub_no, prefix and part with the
        /// number of new entries, as pub_no^prefix^part^count. Both files are opened with
        /// CreateNew, so an existing file makes the method throw.
        /// </summary>
        public static void CreatePubAddFilesForLfmf(string dir, DataTable dtAll, DataTable dtInProd, int circ)
        {
            List<PubHistForCompare> uniqEntries = new List<PubHistForCompare>();
            Dictionary<PubHistForCompare, int> distinctintentDict = new Dictionary<PubHistForCompare, int>();
            Dictionary<PubHistForCompare, int> distinctintentDict2 = new Dictionary<PubHistForCompare, int>();

            // Each row becomes a PubHistForCompare key built from terrakey, pub_no, pub_prefix and
            // pub_part, and dictionary lookups use that type's equality.
            FillPubHistForCompareDict(dtAll, distinctintentDict);
            FillPubHistForCompareDict(dtInProd, distinctintentDict2);

            // anything in distinctintentDict that is not distinctintentDict2 is to be addeded

            foreach (PubHistForCompare each in distinctintentDict.Keys)
            {
                if (!distinctintentDict2.ContainsKey(each))
                {
                    uniqEntries.Add(each);                            
                }
            }

            Dictionary<int, Dictionary<string, int>> pubno_pubprefix = new Dictionary<int, Dictionary<string, int>>();
            Dictionary<int, Dictionary<string, Dictionary<string, int>>> pubno_pubprefix_pubpart = new Dictionary<int, Dictionary<string, Dictionary<string, int>>>();
            foreach (PubHistForCompare each in uniqEntries)
            {
                if (pubno_pubprefix.ContainsKey(each.PubNo))
                {
                    if (!pubno_pubprefix[each.PubNo].ContainsKey(each.PubPrefix))
                    {
                        pubno_pubprefix[each.PubNo].Add(each.PubPrefix, 0);
                    }
                }
                else
                {
                    Dictionary<string, int> pubPrefixSet = new Dictionary<string, int>();
                    pubPrefixSet.Add(each.PubPrefix, 0);
                    pubno_pubprefix.Add(each.PubNo, pubPrefixSet);
                }

                if (pubno_pubprefix_pubpart.ContainsKey(each.PubNo))
                {
                    if (pubno_pubprefix_pubpart[each.PubNo].ContainsKey(each.PubPrefix))
                    {
                        if (pubno_pubprefix_pubpart[each.PubNo][each.PubPrefix].ContainsKey(each.PubPart))
                        {
                            pubno_pubprefix_pubpart[each.PubNo][each.PubPrefix][each.PubPart] = pubno_pubprefix_pubpart[each.PubNo][each.PubPrefix][each.PubPart] + 1;
                        }
                        else
                        {
                            pubno_pubprefix_pubpart[each.PubNo][each.PubPrefix].Add(each.PubPart, 1);
                        }
                    }
                    else
                    {
                        Dictionary<string, int> pubPartSet = new Dictionary<string, int>();
                        pubPartSet.Add(each.PubPart, 1);
                        pubno_pubprefix_pubpart[each.PubNo].Add(each.PubPrefix, pubPartSet);
                    }
                }
                else
                {
                    Dictionary<string, int> pubPartSet = new Dictionary<string, int>();
                    pubPartSet.Add(each.PubPart, 1);
                    Dictionary<string, Dictionary<string, int>> pubPrefixMap = new Dictionary<string, Dictionary<string, int>>();
                    pubPrefixMap.Add(each.PubPrefix, pubPartSet);
                    pubno_pubprefix_pubpart.Add(each.PubNo, pubPrefixMap);
                }
            }

            System.IO.FileStream fs = null;
            System.IO.StreamWriter sw = null;
            try
            {
                fs = new System.IO.FileStream(System.IO.Path.Combine(dir, "PubAdd.txt"), System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs, Encoding.Default);
                foreach (KeyValuePair<int, Dictionary<string, int>> c in pubno_pubprefix)
                {
                    foreach (KeyValuePair<string, int> z in c.Value)
                    {
                        sw.WriteLine(c.Key + "^" + z.Key + "^" + circ);
                    }
                }
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }

            System.IO.FileStream fs2 = null;
            System.IO.StreamWriter sw2 = null;
            try
            {
                fs2 = new System.IO.FileStream(System.IO.Path.Combine(dir, "Pub_totalsAdd.txt"), System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                sw2 = new System.IO.StreamWriter(fs2, Encoding.Default);
                foreach (KeyValuePair<int, Dictionary<string, Dictionary<string, int>>> c in pubno_pubprefix_pubpart)
                {
                    foreach (KeyValuePair<string, Dictionary<string, int>> d in c.Value)
                    {
                        foreach (KeyValuePair<string, int> e in d.Value)
                        {
                            sw2.WriteLine(c.Key + "^" + d.Key + "^" + e.Key + "^" + e.Value);
                        }
                    }
                }
            }
            finally
            {
                if (sw2 != null)
                {
                    sw2.Close();
                }
                if (fs2 != null)
                {
                    fs2.Close();
                }
            }
        }

        /// <summary>
        /// Adds one key per row. A repeated key makes Dictionary.Add throw, while a null table or
        /// null row collection adds nothing.
        /// </summary>
        private static void FillPubHistForCompareDict(DataTable dt, Dictionary<PubHistForCompare, int> dict)
        {
            if (dt != null && dt.Rows != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    dict.Add(new PubHistForCompare((int)dr["terrakey"], (int)dr["pub_no"], ((string)dr["pub_prefix"]).Trim(), ((string)dr["pub_part"]).Trim()), 0);
                }
            }
        }

        #endregion
    }
}
