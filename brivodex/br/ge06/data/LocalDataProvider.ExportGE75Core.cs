/*
 * Exports a filtered set of LFMF records from the connected database into per-table files in dir,
 * then either imports those files into the Access database named by mdb or, for upload, writes
 * publication files and reformats the text files. First it probes which schema form the source
 * uses and rejects some flag combinations. It then builds four shared maps: output name per source
 * table, a terrakey filter per table, optional column specs, and extra select expressions. It
 * hands all of them to PrepareDataUtil.ExportMDB. On Ingres the terrakey set is held in temporary
 * tables, so later filtered reads run between their create and drop statements inside a
 * transaction.
 */
using System;
using System.Collections.Generic;
using brivodex.br.ge06.DBHost;
using sqlQueryProvider;
using System.Data.OleDb;
using System.IO;
using brivodex.br.ge06.utils;

namespace brivodex.br.ge06.data {
    public abstract partial class LocalDataProvider : AbstractDataProvider {

        /// <param name="isArt5">set only if only some records should be exported</param>
        /// <param name="toBackward">export the information in old form when it exists in new form (Power Outs and ant pattern)</param>
        /// <param name="forUpload">If it is for upload, a term and pub_hist will be exported</param>
        /// <param name="circForUpload">if for upload, the circ to be included in the file</param>
        protected void _ExportMDBForGE75(string dir, string mdb, object isArt5, bool toBackward, bool forUpload, int circForUpload, bool forUploadUnixStyle) {
            // The schema form is found by probing. If selecting emi_cls from the terra table
            // succeeds, that column exists and newForm becomes true. Any exception from the probe
            // is taken to mean the old schema.
            bool newForm = false;
            string sql_emi_cls = "SELECT DISTINCT emi_cls FROM " + m_sqlQuery.m_lfmf_terra;
            try {
                m_dataRetriever.GetDataTable(sql_emi_cls);
                newForm = true;
            } catch { }

            // With the old schema, asking for the backward form for upload is rejected.
            if (!newForm)
                if (toBackward)
                    if (forUpload)
                        throw new ArgumentException("condition not allowed");


            // The old schema with toBackward is rejected whether or not it is for upload. From
            // here on, toBackward implies newForm. For example, newForm=false, toBackward=true and
            // forUpload=false reaches this line and throws.
            if (toBackward && !newForm) throw new ArgumentException("condition not yet supported");

            // Passed unchanged to ExportMDB below.
            bool forReading = true;


            // Built with fixed arguments, this query object supplies the table names used as
            // output names in from, except where a GE75_ name is chosen.
            sqlQuery sqlForReading = new sqlQuery(false, false, "");
            // from maps each source table name to the name it is exported under. conditionQuery
            // maps the same key to the filter appended to that table's select.
            Dictionary<string, string> from = new Dictionary<string, string>();
            Dictionary<string, string> conditionQuery = new Dictionary<string, string>();


            // Built from the live host flags and table prefix. Its
            // TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT is the single filter that restricts every
            // exported table to the terrakeys selected below.
            sqlQueryDigital sqlForReadingDigital = new sqlQueryDigital(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);

            //values to use in Ingres
            List<string> sqlCreateTemp = new List<string>();
            // These lists are filled only on Ingres. They stay empty on other hosts, and that
            // empty state is what skips the transactions further down.
            List<string> sqlDropTemp = new List<string>();

            // specsToExport maps an output name to its column layout. fieldsToAppendFromQuery maps
            // a source table to extra column names and the select expressions that produce them.
            Dictionary<string, ITxt2dbSpec2> specsToExport = new Dictionary<string, ITxt2dbSpec2>();
            Dictionary<string, Dictionary<string, string>> fieldsToAppendFromQuery = new Dictionary<string, Dictionary<string, string>>();

            //Form the first query to export for Art5, only Art5 or everything
            /*
             * SELECT term.terrakey FROM lfmf_terra AS term WHERE
             *  (term.fragment = 'NTFD_RR' AND (term.region ='1' OR term.region = '3')) OR term.fragment = 'GE75'
             *
             *
             * OR
             *
             *  SELECT term.terrakey FROM lfmf_terra as term WHERE term.fragment = 'NTFD_RR' AND (term.region ='1' OR term.region = '3')
             *
             *OR
             *
             * SELECT term.terrakey FROM lfmf_terra as term WHERE term.fragment = 'GE75'
             *
             */
            string sql_terrakey_for_export = null;
            // emi_cls is added to the terrakey select only for the new schema, because the probe
            // above showed the old schema lacks it.
            string emi_cls_col_name = newForm ? ", t.emi_cls " : "";
            // isArt5 is an object so that null can select both groups. Null gives NTFD_RR rows in
            // region 1 or 3 together with GE75 rows. True gives only the NTFD_RR rows, and false
            // gives only the GE75 rows. A non-null value that is not a bool makes the cast throw.
            if (isArt5 != null) {
                if ((bool)isArt5) {
                    sql_terrakey_for_export = " SELECT t.terrakey " + emi_cls_col_name + " FROM " + m_sqlQuery.m_lfmf_terra + " t WHERE t.fragment = 'NTFD_RR' and (t.region = '1' or t.region = '3' ) ";
                } else {
                    sql_terrakey_for_export = " SELECT t.terrakey " + emi_cls_col_name + " FROM " + m_sqlQuery.m_lfmf_terra + " t WHERE t.fragment = 'GE75'";
                }
            } else {
                sql_terrakey_for_export = " SELECT t.terrakey " + emi_cls_col_name + " FROM " + m_sqlQuery.m_lfmf_terra + " t WHERE (t.fragment = 'NTFD_RR' and (t.region = '1' or t.region = '3' )) OR t.fragment = 'GE75' ";
            }
            // On hosts other than Ingres, the select is stored as the terrakey set behind the
            // filter fragment. On Ingres it is turned into temp-table create and drop statements
            // collected in the two lists.
            if (!m_sqlQuery.m_isIngres) {
                sqlForReadingDigital.TERRAKEY_SET_FOR_EXPORT = sql_terrakey_for_export;
            } else {
                m_sqlQuery.AddTempTableStatementsSelectForTerrakey(sqlCreateTemp, sqlDropTemp, sql_terrakey_for_export);
            }

            string sourceTableName = m_sqlQuery.m_lfmf_terra;
            // The GE75_ output names are used only when toBackward and forUpload are both set.
            // They match the GE75_*.txt names reformatted at the end.
            from.Add(sourceTableName, toBackward && forUpload? "GE75_terra" : sqlForReading.m_lfmf_terra);
            conditionQuery.Add(sourceTableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            #region 1 create terra

            string tableName;

            // An explicit terra spec is added only for the new schema in its current form. Its 49
            // columns line up with the 49 reformat styles given later for lfmf_terra.txt.
            if (newForm && !toBackward) {
                tableName = "lfmf_terra";

                // The remove-before-add keeps Add from throwing on a duplicate key. The same
                // pattern is repeated for each spec below.
                if(specsToExport.ContainsKey(tableName))
                    specsToExport.Remove(tableName);
                specsToExport.Add(tableName, new Txt2dbSpec2(tableName,
                    new Txt2dbColumn2[] {
                       new Txt2dbInteger4Column2("terrakey", false),
                       new Txt2dbStringColumn2("intent", true, true, 8),
                       new Txt2dbStringColumn2("assgn_id", true, true, 9),
                       new Txt2dbStringColumn2("adm", true, true, 3),
                       new Txt2dbStringColumn2("adm_ref_id", true, true, 20),
                       new Txt2dbStringColumn2("addr_code", true, true, 2),
                       new Txt2dbStringColumn2("call_sign", true, true, 10),
                       new Txt2dbStringColumn2("stn_id", true, true, 20),
                       new Txt2dbStringColumn2("ctry", true, true, 3),
                       new Txt2dbDateColumn2("d_adm_ntc", true, true),
                       new Txt2dbDateColumn2("d_inuse", true, true),
                       new Txt2dbDateColumn2("d_rcv", true, true),
                       new Txt2dbStringColumn2("notice_typ", true, true, 3),
                       new Txt2dbStringColumn2("op_agcy", true, true, 3),
                       new Txt2dbStringColumn2("fragment", true, true, 8),
                       new Txt2dbStringColumn2("prov", true, true, 12),
                       new Txt2dbStringColumn2("region", true, true, 1),
                       new Txt2dbDoubleColumn2("freq_assgn", true),
                       new Txt2dbInteger4Column2("lat_deg", true),
                       new Txt2dbStringColumn2("lat_ns", true, true, 1),
                       new Txt2dbInteger4Column2("lat_min", true),
                       new Txt2dbInteger4Column2("lat_sec", true),
                       new Txt2dbDoubleColumn2("lat_dec", true),
                       new Txt2dbDoubleColumn2("lat_rdn", true),
                       new Txt2dbInteger4Column2("long_deg", true),
                       new Txt2dbStringColumn2("long_ew", true, true, 1),
                       new Txt2dbInteger4Column2("long_min", true),
                       new Txt2dbInteger4Column2("long_sec", true),
                       new Txt2dbDoubleColumn2("long_dec", true),
                       new Txt2dbDoubleColumn2("long_rdn", true),
                       new Txt2dbStringColumn2("site_name", true, true, 30),
                       new Txt2dbStringColumn2("sync_net", true, true, 20),
                       new Txt2dbDoubleColumn2("gnd_cond", true),
                       new Txt2dbInteger4Column2("rj81_id", true),
                       new Txt2dbStringColumn2("rj81_cls", true, true, 1),
                       new Txt2dbStringColumn2("noise_zn", true, true, 1),
                       new Txt2dbStringColumn2("src_notice", true, true, 8),
                       new Txt2dbDateColumn2("d_updated", true, true),
                       new Txt2dbStringColumn2("src_update", true, true, 20),
                       new Txt2dbStringColumn2("stage", true, true, 12),
                       new Txt2dbStringColumn2("is_notice", true, true, 5),
                       new Txt2dbStringColumn2("is_public", true, true, 5),
                       new Txt2dbStringColumn2("is_resub", true, true, 5),
                       new Txt2dbInteger4Column2("target", true),
                       new Txt2dbStringColumn2("amend_type", true, true, 12),
                       new Txt2dbStringColumn2("is_pub_req", true, true, 5),
                       new Txt2dbDateColumn2("d_pub_req", true, true),
                       new Txt2dbStringColumn2("fdg_observ", true, true, 1),
                       new Txt2dbDateColumn2("d_recog", true, true),
                }));
            }
            #endregion


            #region coord
            // The coord table always gets a source and filter entry. Its column spec is added only
            // for upload.
            tableName = m_sqlQuery.m_lfmf_coord;
            from.Add(tableName, toBackward && forUpload ? "GE75_coord" : sqlForReading.m_lfmf_coord);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            string name_to_export;
            // Inside this branch forUpload is true, so the name depends on toBackward alone:
            // GE75_coord or lfmf_coord.
            if (forUpload) {
                name_to_export = toBackward && forUpload ? "GE75_coord" : "lfmf_coord";

                if(specsToExport.ContainsKey(name_to_export))
                    specsToExport.Remove(name_to_export);
                specsToExport.Add(name_to_export, new Txt2dbSpec2(name_to_export, new Txt2dbColumn2[] {
                    new Txt2dbInteger4Column2("terrakey", false),
                    new Txt2dbStringColumn2("adm", false, false, 3),
                    new Txt2dbStringColumn2("coord_prov", false, false, 12),
                    new Txt2dbStringColumn2("coord_st", false, false, 15),
                    new Txt2dbStringColumn2("src_status", false, false, 12),
                    new Txt2dbDateColumn2("d_coord_st", false, true),
                    new Txt2dbStringColumn2("decl_affct", true, true, 12)
                }));
            }
            #endregion

            #region not contemplate regulation



            // fdg, fdg_act, fdg_ref, history, pub_hist and status get only source and filter
            // entries here, with no column spec.
            tableName = m_sqlQuery.m_lfmf_fdg;
            from.Add(tableName, toBackward && forUpload ? "GE75_fdg" : sqlForReading.m_lfmf_fdg);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tableName = m_sqlQuery.m_lfmf_fdg_act;
            from.Add(tableName, toBackward && forUpload ? "GE75_fdg_act" : sqlForReading.m_lfmf_fdg_act);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tableName = m_sqlQuery.m_lfmf_fdg_ref;
            from.Add(tableName, toBackward && forUpload ? "GE75_fdg_ref" : sqlForReading.m_lfmf_fdg_ref);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tableName = m_sqlQuery.m_lfmf_history;
            from.Add(tableName, toBackward && forUpload ? "GE75_history" : sqlForReading.m_lfmf_history);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tableName = m_sqlQuery.m_lfmf_pub_hist;
            from.Add(tableName, toBackward && forUpload ? "GE75_pub_hist" : sqlForReading.m_lfmf_pub_hist);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);


            // Because old schema plus toBackward already threw above, this block runs exactly when
            // forUpload is set.
            if (forUpload || (!newForm && toBackward)) {
                tableName = m_sqlQuery.m_lfmf_rmks;
                from.Add(tableName, toBackward && forUpload ? "GE75_rmks" : sqlForReading.m_lfmf_rmks);
                conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

                name_to_export = toBackward && forUpload ? "GE75_rmks" : "lfmf_rmks";
                if(specsToExport.ContainsKey(name_to_export))
                    specsToExport.Remove(name_to_export);
                // The new schema in current form gets a six-column remarks layout. The backward
                // form gets seven columns, adding rmk_seq_no. On the old schema without
                // toBackward, neither branch adds a spec.
                if (newForm && !toBackward) {
                    specsToExport.Add(name_to_export, new Txt2dbSpec2(name_to_export, new Txt2dbColumn2[] {
                    new Txt2dbInteger4Column2("terrakey", false),
                    new Txt2dbStringColumn2("op_prd_cde", false, false, 3),
                    new Txt2dbInteger4Column2("op_prd_no", false),
                    new Txt2dbStringColumn2("rmk_type", false, false, 12),
                    new Txt2dbStringColumn2("rmk_code", false, false, 12),
                    new Txt2dbStringColumn2("rmk_text", false, false, 80)
                }));
                } else if (toBackward) {

                    // The backward layout needs rmk_seq_no, so it is produced in the select as the
                    // constant 1. Every exported remark row therefore carries rmk_seq_no = 1.
                    var d = new Dictionary<string, string>();
                    d.Add("rmk_seq_no", "1 as rmk_seq_no");
                    fieldsToAppendFromQuery.Add(tableName, d);
                    specsToExport.Add(name_to_export, new Txt2dbSpec2(name_to_export, new Txt2dbColumn2[] {
                    new Txt2dbInteger4Column2("terrakey", false),
                    new Txt2dbStringColumn2("op_prd_cde", false, false, 3),
                    new Txt2dbInteger4Column2("op_prd_no", false),
                    new Txt2dbStringColumn2("rmk_type", false, false, 12),
                    new Txt2dbInteger4Column2("rmk_seq_no", false),
                    new Txt2dbStringColumn2("rmk_code", false, false, 12),
                    new Txt2dbStringColumn2("rmk_text", false, false, 80)
                }));
                }
            }



            // status follows the same GE75_ naming rule as the tables above.
            tableName = m_sqlQuery.m_lfmf_status;
            from.Add(tableName, toBackward && forUpload ? "GE75_status" : sqlForReading.m_lfmf_status);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            tableName = m_sqlQuery.m_lfmf_gain;
            // gain, and oper_r13, ref and top_qrm below, always use the normal table name, even
            // for backward upload. Their reformat keys at the end use lfmf_ names in every case.
            from.Add(tableName, sqlForReading.m_lfmf_gain);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            #endregion




            #region Power Outs (backup for new forms, dump from source for old forms)

            /*
             * (terrakey 5.8.278.1.75.lfmf_terra B)
            

             * 
             *  5 5.8.278.1.75.lfmf_oper_r13  0 0.00000E+0 2.46000E+2 0.00 X1AS1X
             *  5 5.8.278.1.75.lfmf_oper_r13 25 0.00000E+0 2.44000E+2 0.00 X1AS1X
             * 
             * 
             * corresponds in new form to a join in terrakey and op_prd_no, to get the types for power
             * 
             * they are not, because what is not regulated may be not important         
             */
            tableName = m_sqlQuery.m_lfmf_oper_r13;
            // oper_r13 is always read. A spec with derived columns is added only for the new
            // schema in current form.
            from.Add(tableName, sqlForReading.m_lfmf_oper_r13);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);

            // The emi_cls and tran_sys columns in this layout are filled from the terra row joined
            // under alias tt, matched on terrakey.
            if (newForm && !toBackward) {
                name_to_export = "lfmf_oper_r13";

                if(specsToExport.ContainsKey(name_to_export))
                    specsToExport.Remove(name_to_export);
                // Ingres and SQL Server hosts are refused here, so the iif/left expression below
                // is only ever sent to the remaining host type.
                if (m_sqlQuery.m_isIngres || m_sqlQuery.m_isSqlServ)
                    throw new ApplicationException("impossible having old schema in Ingres");

                // tran_sys is derived from the first character of emi_cls. A value starting with
                // 'X' yields 'DRM_A2', and any other first character yields 'ANALOG'.
                var d = new Dictionary<string, string>();
                d.Add("emi_cls", "tt.emi_cls");
                d.Add("tran_sys", "iif(left(tt.emi_cls, 1) = 'X', 'DRM_A2', 'ANALOG') as tran_sys");
                fieldsToAppendFromQuery.Add(tableName, d);

                // These 17 columns match the 17 reformat styles given later for lfmf_oper_r13.txt
                // when toBackward is false.
                specsToExport.Add(name_to_export, new Txt2dbSpec2(name_to_export, new Txt2dbColumn2[] {
                    new Txt2dbInteger4Column2("terrakey", false),
                    new Txt2dbStringColumn2("op_prd_cde", false, false, 3),
                    new Txt2dbInteger4Column2("op_prd_no", false),
                    new Txt2dbDoubleColumn2("pwr_kw", true),
                    new Txt2dbDoubleColumn2("pwr_dbw", true),
                    new Txt2dbDoubleColumn2("bdwdth", true),
                    new Txt2dbStringColumn2("emi_cls", true, true, 5),
                    new Txt2dbStringColumn2("tran_sys", true, true, 15),
                    new Txt2dbDoubleColumn2("adj_ratio", true),
                    new Txt2dbStringColumn2("ant_type", true, true, 1),
                    new Txt2dbDoubleColumn2("azm_max_e", true),
                    new Txt2dbDoubleColumn2("e_max", true),
                    new Txt2dbDoubleColumn2("emrp_kw", true),
                    new Txt2dbDoubleColumn2("emrp_dbw", true),
                    new Txt2dbDoubleColumn2("hgt_agl", true),
                    new Txt2dbInteger4Column2("op_hh_fr", true),
                    new Txt2dbInteger4Column2("op_hh_to", true),
                }));
            }
            #endregion

            #region ant not read                        
            // ref and top_qrm only get source and filter entries. They are exported with no
            // explicit spec.
            tableName = m_sqlQuery.m_lfmf_ref;
            from.Add(tableName, sqlForReading.m_lfmf_ref);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);


            /*
             * primary axis not read, maybe it should be read
             * 
             * 
             * 5.8.278.1.75.lfmf_ref  0 -33.0000 0.0000 0.0000
             */

            #region lfmf_top_qrm is not read
            //---- lfmf_top_qrm(01/07/1999) not seen
            tableName = m_sqlQuery.m_lfmf_top_qrm;
            from.Add(tableName, sqlForReading.m_lfmf_top_qrm);
            conditionQuery.Add(tableName, sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            #endregion
            #endregion


            //Export
            PrepareDataUtil.ExportMDB(m_dataRetriever, specsToExport, dir, from, conditionQuery, fieldsToAppendFromQuery, sqlCreateTemp, sqlDropTemp, false, forReading, forUpload, null);

            // At this point ExportMDB has already written the files for every entry in from.
            // Without upload, the files that have a spec are now imported into the mdb.
            if (! forUpload) {
                // Only tables that received a spec above are in this list, so only those are
                // imported by SimpleImportFiles.
                List<ITxt2dbSpec2> specList = GenericUtils.GetGenericList<string, ITxt2dbSpec2>(specsToExport.Values);

                StringBuilderStringBuilder stringBuilder = new StringBuilderStringBuilder();
            
                // A false return aborts with the messages SimpleImportFiles collected in
                // stringBuilder.
                if (!Txt2db2.SimpleImportFiles(mdb, specList, stringBuilder, true, true, true))
                    throw new ApplicationException(stringBuilder.ToString());

                #region import remks in old format which is not imported yet in this function
                // In the backward form nothing more is done here. In current form, only the old
                // schema copies remarks. The new schema reaches the throw below after the import
                // above has already run.
                if (!toBackward) {
                    if (!newForm) {
                        //copy the table using old columns to LFMF schema

                        var prov2 = new DataProviderForAccess(new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Path.Combine(dir, mdb) + ";User Id=admin;Password=;"));
                        // The Access file written above is opened through Jet OLE DB. The live
                        // remarks table's own layout is read to create a matching table there.
                        // Every occurrence of the prefixed source name in the CREATE statements is
                        // replaced with plain lfmf_rmks.
                        var earlySpecs = Txt2db2.DiscoverSpecs(m_dataRetriever, new List<string>(new string[] { m_sqlQuery.m_lfmf_rmks }), true);
                        IList<string> sqlToCreateNewForm = earlySpecs[m_sqlQuery.m_lfmf_rmks].GetCreateTableSQL();
                        foreach (string s in sqlToCreateNewForm) {
                            string s2 = s.Replace(m_sqlQuery.m_lfmf_rmks, "lfmf_rmks");
                            prov2.Execute(s2);
                        }

                        // ok records whether the commit below was reached, so the finally block
                        // knows whether to roll back.
                        bool ok = false;

                        try {
                            // On Ingres the terrakey filter reads from temp tables. These must be
                            // created, inside a transaction, before the filtered select that feeds
                            // CopyTo.
                            if ((sqlCreateTemp != null) && (sqlCreateTemp.Count > 0)) {
                                m_dataRetriever.StartTransaction();
                                foreach (string s in sqlCreateTemp) {
                                    m_dataRetriever.Execute(s);
                                }
                            }

                            //create and export values
                            prov2.CopyTo(m_dataRetriever.GetDataTable("SELECT ee.* FROM "+m_sqlQuery.m_lfmf_rmks +" as ee "+ sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT), "lfmf_rmks", CopyTransformation.DropnoExistingCreateIfNecessary);

                            // The temp tables are dropped before the commit. ok is set only after
                            // the commit succeeds.
                            if ((sqlCreateTemp != null) && (sqlCreateTemp.Count > 0)) {

                                if ((sqlDropTemp != null) && (sqlDropTemp.Count > 0)) {
                                    foreach (string s1 in sqlDropTemp) {
                                        m_dataRetriever.Execute(s1);
                                    }
                                }
                                m_dataRetriever.CommitTransaction();
                                ok = true;
                            }
                        } finally {
                            // A rollback happens only when temp statements opened a transaction
                            // and the commit was not reached. Without temp statements no
                            // transaction exists, so there is nothing to undo.
                            if ((sqlCreateTemp != null) && (sqlCreateTemp.Count > 0) && !ok) {
                                m_dataRetriever.RollBackTransaction();

                            }
                        }

                    } else {
                        // The new schema in current form, without upload, ends here with this
                        // exception.
                        throw new ApplicationException("not ready to export old rmks to new schema");
                    }

                }
                #endregion
            } else {//forUpload is true

                //escape weird things that may happen locking tables for Ingres Desktop

                bool ok = false;

                //export pub_hist
                try {
                    // As in the remarks copy above, the Ingres temp tables must exist before the
                    // filtered pub_hist select.
                    if ((sqlCreateTemp != null) && (sqlCreateTemp.Count > 0)) {
                        m_dataRetriever.StartTransaction();
                        foreach (string s in sqlCreateTemp) {
                            m_dataRetriever.Execute(s);
                        }
                    }




                    // This holds the pub_hist rows of the selected terrakeys only, read through
                    // the same filter fragment.
                    var tableWithIntermediatePubHist = m_dataRetriever.GetDataTable("select ee.* from " + m_sqlQuery.m_lfmf_pub_hist +" as ee "+ sqlForReadingDigital.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
                    // The complete pub_hist table is also read from a separate Ingres Desktop
                    // host.
                    var prov3 = new IngresDataProvider(HostType.Ingres_Desktop_3);
                    var pubhistNOW = prov3.GetDataTable("select * from " + prov3.m_sqlQuery.m_lfmf_pub_hist);

                    // Both tables and the circ number are combined into the pub_hist addition
                    // files written into dir.
                    PrepareDataUtil.CreatePubAddFilesForLfmf(dir, tableWithIntermediatePubHist, pubhistNOW, circForUpload);

                    // Unlike the remarks copy above, this branch runs no drop statements before
                    // committing.
                    if ((sqlCreateTemp != null) && (sqlCreateTemp.Count > 0)) {

                        m_dataRetriever.CommitTransaction();
                        ok = true;
                    }
                } finally {
                    // The rollback rule is the same as for the remarks copy: only when a
                    // transaction was opened and not committed.
                    if ((sqlCreateTemp != null) && (sqlCreateTemp.Count > 0) && !ok) {
                        m_dataRetriever.RollBackTransaction();

                    }
                }

                //in the old schema lfmf_terra.txt has two extra columns on the right side

                if (!newForm)
                    ResultFileRewriter.RemoveColumnsFromRightSideTabDelimited(Path.Combine(dir, "lfmf_terra.txt"), 2);


                // Each style array holds one entry per column of the named file, and the first
                // entry is always LFMF_TERRAKEY. Before this point, on the old schema, the two
                // rightmost columns of lfmf_terra.txt were removed. lfmf_terra.txt gets 49 entries
                // and GE75_terra.txt gets 50.
                Dictionary<string, ColumnReformatStyle[]> forFilesColstyles = new Dictionary<string, ColumnReformatStyle[]>();
                if (toBackward) {
                    forFilesColstyles.Add("GE75_terra.txt", new ColumnReformatStyle[] {
                    ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.LFMF_DATE, ColumnReformatStyle.NONE, ColumnReformatStyle.M1,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.M1, ColumnReformatStyle.M1, ColumnReformatStyle.LAT, ColumnReformatStyle.PREC_14_8,
                    ColumnReformatStyle.DEG3, ColumnReformatStyle.NONE, ColumnReformatStyle.M1, ColumnReformatStyle.M1, ColumnReformatStyle.LAT,
                    ColumnReformatStyle.PREC_14_8, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.INT_OR_NULL,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.INT_OR_NULL,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE});
                } else {
                    forFilesColstyles.Add("lfmf_terra.txt", new ColumnReformatStyle[] {
                    ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.LFMF_DATE, ColumnReformatStyle.M1, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.M1, ColumnReformatStyle.M1, ColumnReformatStyle.LAT, ColumnReformatStyle.PREC_14_8, ColumnReformatStyle.DEG3,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.M1, ColumnReformatStyle.M1, ColumnReformatStyle.LAT, ColumnReformatStyle.PREC_14_8,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.INT_OR_NULL, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.INT_OR_NULL, ColumnReformatStyle.NONE,
                    ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE});
                }

                // The file names follow the same GE75_ or lfmf_ choice made for these tables in
                // from.
                forFilesColstyles.Add(toBackward && forUpload ? "GE75_coord.txt" : "lfmf_coord.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                forFilesColstyles.Add(toBackward && forUpload ? "GE75_fdg.txt" : "lfmf_fdg.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                forFilesColstyles.Add(toBackward && forUpload ? "GE75_fdg_act.txt" : "lfmf_fdg_act.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                forFilesColstyles.Add(toBackward && forUpload ? "GE75_fdg_ref.txt" : "lfmf_fdg_ref.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE });
                forFilesColstyles.Add(toBackward && forUpload ? "GE75_history.txt" : "lfmf_history.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                // The second pub_hist column uses INT_PAD. The other columns after the terrakey
                // are left unchanged.
                forFilesColstyles.Add(toBackward && forUpload ? "GE75_pub_hist.txt" : "lfmf_pub_hist.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.INT_PAD, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                if (toBackward) {
                    // The seven backward remarks styles mark op_prd_no and rmk_seq_no, positions 3
                    // and 5, as INT, following the column order of the GE75_rmks spec.
                    forFilesColstyles.Add("GE75_rmks.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                } else {
                    // The six current-form remarks styles mark only op_prd_no, position 3, as INT.
                    forFilesColstyles.Add("lfmf_rmks.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                }
                forFilesColstyles.Add(toBackward && forUpload ? "GE75_status.txt" : "lfmf_status.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE });
                // gain styles cover six columns. ANGLE, LONG and GAIN are used for its last three.
                forFilesColstyles.Add("lfmf_gain.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.ANGLE, ColumnReformatStyle.LONG, ColumnReformatStyle.GAIN });
                if (toBackward) {
                    // The backward oper_r13 file gets 15 styles. The current form below gets 17,
                    // one for each column in its spec, including emi_cls and tran_sys.
                    forFilesColstyles.Add("lfmf_oper_r13.txt", new ColumnReformatStyle[] {ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.EXP, ColumnReformatStyle.PREC_2,
                        ColumnReformatStyle.DOUBLE, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.NONE, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.PREC_2,
                        ColumnReformatStyle.DOUBLE, ColumnReformatStyle.PREC_2, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.INT_ON_ZERO, ColumnReformatStyle.INT_ON_ZERO});
                } else { 
                    forFilesColstyles.Add("lfmf_oper_r13.txt", new ColumnReformatStyle[] {ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.EXP, ColumnReformatStyle.PREC_2,
                        ColumnReformatStyle.DOUBLE, ColumnReformatStyle.NONE, ColumnReformatStyle.NONE, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.NONE,
                        ColumnReformatStyle.DOUBLE, ColumnReformatStyle.PREC_2, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.PREC_2, ColumnReformatStyle.DOUBLE,
                        ColumnReformatStyle.INT_ON_ZERO, ColumnReformatStyle.INT_ON_ZERO});
                }

                forFilesColstyles.Add("lfmf_ref.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.ANGLE, ColumnReformatStyle.NONE, ColumnReformatStyle.DOUBLE, ColumnReformatStyle.DOUBLE });
                // top_qrm uses LFMF_TERRAKEY styling on its fifth column as well as its first.
                forFilesColstyles.Add("lfmf_top_qrm.txt", new ColumnReformatStyle[] { ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.NONE, ColumnReformatStyle.INT, ColumnReformatStyle.ANGLE, ColumnReformatStyle.LFMF_TERRAKEY, ColumnReformatStyle.DEC});
                // All listed files in dir are sorted and rewritten with these per-column styles,
                // with forUploadUnixStyle passed through.
                ResultFileRewriter.SortAndReformatTabDelimitedColumns(dir, forFilesColstyles, forUploadUnixStyle);
            }
        }


    }
}
