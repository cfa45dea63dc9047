/*
 * Exports GE06 special-section data into a file under a directory for OS plans and for LfMf plans,
 * imports an os_coord file, lists available special sections, and moves notices into and out of a
 * coordination-check review queue. Each export builds a notice-key query from the selection
 * parameters and registers it as subquery text or as temporary-table statements. It fills two
 * dictionaries keyed by table name, one with table fragments and one with filter text, adjusts the
 * destination table specs, and hands everything to one PrepareDataUtil.ExportMDB call. The send
 * and remove queue methods mirror each other: sending inserts REVIEW/COORDCHK status rows plus
 * remarks tagged PartB_RevQ_Amend, PartB_RevQ_TB3 or PartB_RevQ_Objection, and removing deletes
 * status rows and any remarks with those texts. Both queue methods work inside one transaction and
 * roll it back on failure.
 */
using System;
using System.Collections.Generic;
using brivodex.br.ge06.sql;
using sqlQueryProvider;
using brivodex.br.ge06.utils;
using brivodex.br.ge06;

namespace brivodex.br.ge06.data
{
    public abstract partial class LocalDataProvider : AbstractDataProvider
    {
        /// <summary>
        /// Exports the selected OS special section. The keys of both dictionaries come from
        /// m_sqlQuery and the fragment values from a second sqlQuery, so every table appears once
        /// in each dictionary. destTablesAndSpecs and sp belong to the caller and are both changed
        /// here.
        /// </summary>
        public override void ExportMDBForSpecSecOS(string dir, OSSelectionParams sp,Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            // Passed straight through to ExportMDB and fixed to true for this export.
            bool useFixedNumberOfBytesForValues = true;
            // At most one fragment is accepted. Two or more throw an ApplicationException with no
            // message. An empty list is allowed and leads to the GE06L publication filter further
            // down.
            if (sp.Fragments.Count > 1)
            {
                throw new ApplicationException();
            }
            // Built with false, false and an empty prefix. Only its m_* members are read, as the
            // fragment values that go with the table-name keys taken from m_sqlQuery.
            sqlQuery diff = new sqlQuery(false, false, "");
            // Uses the same database flags and table prefix as m_sqlQuery, so its plan and
            // special-section filters match the connected database.
            sqlQueryOS ss = new sqlQueryOS(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres,m_dataRetriever.TablePrefix);
            Dictionary<string, string> query_fragments = new Dictionary<string, string>();
            Dictionary<string, string> sql_queries = new Dictionary<string, string>();
            Dictionary<string, Dictionary<String, String>> SelectColumnStatements =
                new Dictionary<string, Dictionary<String, String>>();
            List<string> tempTableCreationStatements = new List<string>();
            List<string> tempTableDropStatements = new List<string>();
            Dictionary<string, Txt2db2.CustomDump> dumpCustom = new Dictionary<string, Txt2db2.CustomDump>();
            // First half of the key set: the notices' own terrakeys, selected under whatever
            // intents the caller put in sp.
            string query = ss.retrieveQueryAnalogFeatures("t.terrakey", ss.GetOSPlanFilter(sp), ss.GetSpecSecFilterInclude(sp), ss.GetSpecSecFilterExclude(sp));
            string query2 = "";
            // Widens the caller's intent list for the second query. The change stays in sp after
            // this method returns.
            sp.Intents.Add("MODIFY");
            sp.Intents.Add("SUPPRESS");
            // Second half: with MODIFY and SUPPRESS intents included, each notice's target is
            // selected and renamed to terrakey, so notices that modify or suppress others also
            // bring in the notices they point at.
            query2 = ss.retrieveQueryAnalogFeatures("t.target as terrakey", ss.GetOSPlanFilter(sp), ss.GetSpecSecFilterInclude(sp), ss.GetSpecSecFilterExclude(sp));
            // SQL UNION drops duplicate keys, so a notice that is both selected and targeted is
            // exported once.
            query = " " + query + " UNION " + query2 + " ";            
            // Distinct geo keys of the selected plans. This comes from m_sqlQuery rather than ss,
            // and only the plan filter is applied, not the special-section include or exclude
            // filters.
            string query0 = m_sqlQuery.retrieveQueryOSFeatures("DISTINCT t.geo_key ", ss.GetOSPlanFilter(sp), false);
            // On databases other than Ingres, both key sets are stored on ss as query text. On
            // Ingres they become temporary-table create and drop statements, which are collected
            // in the two lists passed to ExportMDB.
            if (!m_sqlQuery.m_isIngres)
            {
                ss.TERRAKEY_SET_FOR_EXPORT = query;
                ss.GEOKEY_SET_FOR_EXPORT_PARTIAL = query0;
            }
            else
            {
                m_sqlQuery.AddTempTableStatementsSelectForTerrakey(tempTableCreationStatements, tempTableDropStatements, query);
                m_sqlQuery.AddTempTableStatementsSelectForGeokey(tempTableCreationStatements, tempTableDropStatements, query0);
            }
            // Each block below follows the same pattern: take the table name from m_sqlQuery, pair
            // it with the fragment from diff, and choose the filter text. Dictionary.Add throws if
            // the same table name is added twice.
            string key = null;           
            key = m_sqlQuery.m_fxm_terra;
            query_fragments.Add(key, diff.m_fxm_terra);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            // The geographic tables (geo, geo_pt, region) are filtered by the geo-key set. The
            // notice tables are filtered by the terrakey set.
            key = m_sqlQuery.m_fxm_geo;
            query_fragments.Add(key, diff.m_fxm_geo);
            sql_queries.Add(key, ss.GEOKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_geo_pt;
            query_fragments.Add(key, diff.m_fxm_geo_pt);
            sql_queries.Add(key, ss.GEOKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_region;
            query_fragments.Add(key, diff.m_fxm_region);
            sql_queries.Add(key, ss.GEOKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_circ;
            query_fragments.Add(key, diff.m_circ);
            // The circ table gets an empty filter string, so no key restriction is supplied for
            // it.
            sql_queries.Add(key, "");
            key = m_sqlQuery.m_fxm_ant_diag;
            query_fragments.Add(key, diff.m_fxm_ant_diag);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_ant_hgt;
            query_fragments.Add(key, diff.m_fxm_ant_hgt);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_fdg;

            query_fragments.Add(key, diff.m_fxm_fdg);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_fdg_ref;
            query_fragments.Add(key, diff.m_fxm_fdg_ref);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_fdg_act;
            query_fragments.Add(key, diff.m_fxm_fdg_act);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_ant;
            query_fragments.Add(key, diff.m_fxm_ant);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_rot;
            query_fragments.Add(key, diff.m_fxm_rot);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_rx;
            query_fragments.Add(key, diff.m_fxm_rx);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_tx;
            query_fragments.Add(key, diff.m_fxm_tx);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_call_sign;
            query_fragments.Add(key, diff.m_fxm_call_sign);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_nat_serv;
            query_fragments.Add(key, diff.m_fxm_nat_serv);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_op_agcy;
            query_fragments.Add(key, diff.m_fxm_op_agcy);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_service_type;
            query_fragments.Add(key, diff.m_fxm_service_type);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_pub_hist;
            query_fragments.Add(key, diff.m_fxm_pub_hist);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            // Any spec the caller supplied for fxm_pub_hist is replaced. It is removed first
            // because Dictionary.Add throws on an existing key.
            if (destTablesAndSpecs.ContainsKey("fxm_pub_hist"))
            {
                destTablesAndSpecs.Remove("fxm_pub_hist");
            }
            // Six columns: terrakey, pub_no, pub_prefix (8 characters), pub_part (2 characters),
            // and the nullable addendum and corrigendum integers.
            destTablesAndSpecs.Add("fxm_pub_hist", new Txt2dbSpec2("fxm_pub_hist", new Txt2dbColumn2[] { 
                                                new Txt2dbInteger4Column2("terrakey", false), 
                                                new Txt2dbInteger4Column2("pub_no", false), 
                                                new Txt2dbStringColumn2("pub_prefix", false, false, 8), 
                                                new Txt2dbStringColumn2("pub_part", false, false, 2),
                                                new Txt2dbInteger4Column2("addendum", true),
                                                new Txt2dbInteger4Column2("corrigendum", true)}));
            key = m_sqlQuery.m_fxm_target;
            query_fragments.Add(key, diff.m_fxm_target);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_fxm_rmks;
            query_fragments.Add(key, diff.m_fxm_rmks);
            // When the remarks table has a sequence-number column, it is exported with the plain
            // terrakey filter like the other notice tables.
            if (HasFmtvRmkSeqNo)
            {
                sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            }
            else
            {
                // Without that column, an explicit select returns terrakey, rmk_type, rmk_code and
                // rmk_text, ordered by terrakey, rmk_type and then rmk_code descending. The custom
                // dump registered next receives these rows.
                sql_queries.Add(key, "select ee.terrakey, ee.rmk_type, ee.rmk_code, ee.rmk_text from "+ m_sqlQuery.m_fxm_rmks+" ee "+
                    ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT + " order by ee.terrakey, ee.rmk_type, ee.rmk_code DESC");
                // Rows of this table go through DumpFmtvRmksForBackwardCompatible instead of the
                // default dump.
                dumpCustom.Add(key, PrepareDataUtil.DumpFmtvRmksForBackwardCompatible);
                if (destTablesAndSpecs.ContainsKey("fxm_rmks"))
                {
                    destTablesAndSpecs.Remove("fxm_rmks");
                }
                // The destination spec declares rmk_seq_no, although the select above does not
                // return that column. rmk_code is nullable, and rmk_text is limited to 80
                // characters.
                destTablesAndSpecs.Add("fxm_rmks", new Txt2dbSpec2("fxm_rmks", new Txt2dbColumn2[] { 
                                                new Txt2dbInteger4Column2("terrakey", false), 
                                                new Txt2dbStringColumn2("rmk_type", false, false, 12), 
                                                new Txt2dbInteger4Column2("rmk_seq_no", false), 
                                                new Txt2dbStringColumn2("rmk_code", true, true, 12), 
                                                new Txt2dbStringColumn2("rmk_text", false, false, 80)}));
            }
            key = m_sqlQuery.m_pub;
            query_fragments.Add(key, diff.m_pub);
            // The publication filter follows the single fragment: 'NTFD_RR' when it is present,
            // otherwise 'GE06L'. For example, Fragments = {"NTFD_RR"} gives " WHERE ee.pub_prefix
            // = 'NTFD_RR' ", while an empty list gives the GE06L filter.
            if (sp.Fragments.Contains("NTFD_RR"))
            {
                sql_queries.Add(key, " WHERE ee.pub_prefix = 'NTFD_RR' ");
            }
            else
            {
                sql_queries.Add(key, " WHERE ee.pub_prefix = 'GE06L' ");
            }            
            // pub_totals gets the same prefix choice as pub, so both tables describe the same
            // publication series.
            key = m_sqlQuery.m_pub_totals;
            query_fragments.Add(key, diff.m_pub_totals);
            if (sp.Fragments.Contains("NTFD_RR"))
            {
                sql_queries.Add(key, " WHERE ee.pub_prefix = 'NTFD_RR' ");
            }
            else
            {
                sql_queries.Add(key, " WHERE ee.pub_prefix = 'GE06L' ");
            }
            key = m_sqlQuery.m_pub_current_circ;
            query_fragments.Add(key, diff.m_pub_current_circ);
            // A single space is supplied for pub_current_circ, unlike the empty string used for
            // circ.
            sql_queries.Add(key, " ");
            // append is passed as false here, while the LfMf export passes the caller's value.
            PrepareDataUtil.ExportMDB(m_dataRetriever, destTablesAndSpecs, dir, query_fragments, sql_queries, SelectColumnStatements, tempTableCreationStatements, tempTableDropStatements, false, useFixedNumberOfBytesForValues, dumpCustom);
        }
        /// <summary>
        /// Exports the selected LfMf special section, following the same steps as the OS export.
        /// There is no geo-key set, and the remark and publication-history specs depend on which
        /// columns the database has.
        /// </summary>
        public override void ExportMDBForSpecSecLfMf(string dir, AnalogSelectionParams sp, 
            bool includeArt5, bool append, Dictionary<string, ITxt2dbSpec2> destTablesAndSpecs)
        {
            // The Art 5 variant is rejected outright with an ApplicationException, before any
            // other check.
            if (includeArt5)
            {
                throw new ApplicationException();
            }
            // Fixed to true and passed through to ExportMDB.
            bool useFixedNumberOfBytesForValues = true;
            // As in the OS export, a selection with more than one fragment is refused.
            if (sp.Fragments.Count > 1)
            {
                throw new ApplicationException();
            }
            sqlQuery diff = new sqlQuery(false, false, "");
            sqlQueryLfmf ss = new sqlQueryLfmf(m_sqlQuery.m_isSqlServ, m_sqlQuery.m_isIngres, m_dataRetriever.TablePrefix);
            Dictionary<string, string> query_fragments = new Dictionary<string, string>();
            Dictionary<string, string> sql_queries = new Dictionary<string, string>();
            Dictionary<string, Dictionary<String, String>> SelectColumnStatements =
                new Dictionary<string, Dictionary<String, String>>();
            List<string> tempTableCreationStatements = new List<string>();
            List<string> tempTableDropStatements = new List<string>();
            // Same two-part key set as the OS export, built with the LfMf plan filter instead of
            // the OS one.
            string query = ss.retrieveQueryAnalogFeatures("t.terrakey", ss.GetLfMfPlanFilter(sp), ss.GetSpecSecFilterInclude(sp), ss.GetSpecSecFilterExclude(sp));
            string query2 = "";
            Dictionary<string, Txt2db2.CustomDump> dumpCustom = new Dictionary<string, Txt2db2.CustomDump>();
            // These intents are added to the caller's sp and stay there after the call.
            sp.Intents.Add("MODIFY");
            sp.Intents.Add("SUPPRESS");
            query2 = ss.retrieveQueryAnalogFeatures("t.target as terrakey", ss.GetLfMfPlanFilter(sp), ss.GetSpecSecFilterInclude(sp), ss.GetSpecSecFilterExclude(sp));
            query = " " + query + " UNION " + query2 + " ";
            // On Ingres, the temporary-table statements are produced by ss here, whereas the OS
            // export uses m_sqlQuery for them.
            if (!m_sqlQuery.m_isIngres)
            {
                ss.TERRAKEY_SET_FOR_EXPORT = query;
            }
            else
            {
                ss.AddTempTableStatementsSelectForTerrakey(tempTableCreationStatements, tempTableDropStatements, query);
            }
            string key = null;                        
            key = m_sqlQuery.m_lfmf_terra;
            query_fragments.Add(key, diff.m_lfmf_terra);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_coord;
            query_fragments.Add(key, diff.m_lfmf_coord);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_fdg;
            query_fragments.Add(key, diff.m_lfmf_fdg);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_fdg_act;
            query_fragments.Add(key, diff.m_lfmf_fdg_act);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_fdg_ref;
            query_fragments.Add(key, diff.m_lfmf_fdg_ref);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_history;
            query_fragments.Add(key, diff.m_lfmf_history);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_status;
            query_fragments.Add(key, diff.m_lfmf_status);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_gain;
            query_fragments.Add(key, diff.m_lfmf_gain);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_oper_r13;
            query_fragments.Add(key, diff.m_lfmf_oper_r13);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_oper_r2;
            query_fragments.Add(key, diff.m_lfmf_oper_r2);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_augs;
            query_fragments.Add(key, diff.m_lfmf_augs);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_towers;
            query_fragments.Add(key, diff.m_lfmf_towers);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_ref;
            query_fragments.Add(key, diff.m_lfmf_ref);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_top_qrm;
            // Every LfMf notice table uses the terrakey filter.
            query_fragments.Add(key, diff.m_lfmf_top_qrm); ;
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            key = m_sqlQuery.m_lfmf_pub_hist;
            query_fragments.Add(key, diff.m_lfmf_pub_hist);
            sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            // The caller's lfmf_pub_hist spec is always replaced. Which of the two layouts below
            // is used depends on HasLfmfPubHistAddendumCorrigendum.
            if (destTablesAndSpecs.ContainsKey("lfmf_pub_hist"))
            {
                destTablesAndSpecs.Remove("lfmf_pub_hist");
            }
            if (HasLfmfPubHistAddendumCorrigendum)
            {
                // Unlike fxm_pub_hist, pub_part is nullable here. The addendum and corrigendum
                // columns exist only in this branch.
                destTablesAndSpecs.Add("lfmf_pub_hist", new Txt2dbSpec2("lfmf_pub_hist", new Txt2dbColumn2[] { 
                                                new Txt2dbInteger4Column2("terrakey", false), 
                                                new Txt2dbInteger4Column2("pub_no", false), 
                                                new Txt2dbStringColumn2("pub_prefix", false, false, 8), 
                                                new Txt2dbStringColumn2("pub_part", true, true, 2),
                                                new Txt2dbInteger4Column2("addendum", true),
                                                new Txt2dbInteger4Column2("corrigendum", true)}));
            }
            else
            {
                destTablesAndSpecs.Add("lfmf_pub_hist", new Txt2dbSpec2("lfmf_pub_hist", new Txt2dbColumn2[] { 
                                                new Txt2dbInteger4Column2("terrakey", false), 
                                                new Txt2dbInteger4Column2("pub_no", false), 
                                                new Txt2dbStringColumn2("pub_prefix", false, false, 8), 
                                                new Txt2dbStringColumn2("pub_part", true, true, 2)}));
            }
            key = m_sqlQuery.m_lfmf_rmks;
            query_fragments.Add(key, diff.m_lfmf_rmks);
            // With a sequence-number column, remarks use the normal terrakey filter.
            if (HasLfmfRmkSeqNo)
            {
                sql_queries.Add(key, ss.TERRAKEY_QUERY_FRAGMENT_FOR_EXPORT);
            }
            else
            {
                // Without that column, rmk_seq_no is selected as the constant 1, so every exported
                // remark row has sequence number 1. In this branch no sql_queries entry is added
                // for the table.
                Dictionary<String, String> tmp = new Dictionary<string, string>();
                tmp.Add("rmk_seq_no", "1 as rmk_seq_no");
                SelectColumnStatements.Add(key, tmp);
                if (destTablesAndSpecs.ContainsKey("lfmf_rmks"))
                {
                    destTablesAndSpecs.Remove("lfmf_rmks");
                }
                // The destination spec includes the operating-period code (3 characters) and
                // number, and the synthesized rmk_seq_no.
                destTablesAndSpecs.Add("lfmf_rmks", new Txt2dbSpec2("lfmf_rmks", new Txt2dbColumn2[] { 
                                                new Txt2dbInteger4Column2("terrakey", false), 
                                                new Txt2dbStringColumn2("op_prd_cde", false, false, 3), 
                                                new Txt2dbInteger4Column2("op_prd_no", false), 
                                                new Txt2dbStringColumn2("rmk_type", false, false, 12), 
                                                new Txt2dbInteger4Column2("rmk_seq_no", false), 
                                                new Txt2dbStringColumn2("rmk_code", false, false, 12), 
                                                new Txt2dbStringColumn2("rmk_text", false, false, 80)}));
            }
            // pub and pub_totals receive fragments but no sql_queries entry, unlike the OS export,
            // which filters them by publication prefix.
            key = m_sqlQuery.m_pub;
            query_fragments.Add(key, diff.m_pub);
            key = m_sqlQuery.m_pub_current_circ;
            query_fragments.Add(key, diff.m_pub_current_circ);
            sql_queries.Add(key, " ");
            key = m_sqlQuery.m_pub_totals;
            query_fragments.Add(key, diff.m_pub_totals);
            key = m_sqlQuery.m_circ;
            query_fragments.Add(key, diff.m_circ);
            sql_queries.Add(key, "");
            // append comes from the caller.
            PrepareDataUtil.ExportMDB(m_dataRetriever, destTablesAndSpecs, dir, query_fragments, sql_queries, SelectColumnStatements, tempTableCreationStatements, tempTableDropStatements, append, useFixedNumberOfBytesForValues, dumpCustom);
        }
        /// <summary>
        /// Imports an os_coord file into the local database. The file holds one row per terrakey,
        /// with terrakey declared as the primary key and two nullable text columns of up to 255
        /// characters.
        /// </summary>
        public static void ImportOSCoordMDB(string mdb)
        {
            List<ITxt2dbSpec2> specs = new List<ITxt2dbSpec2>();
            Txt2dbSpec2 spec = new Txt2dbSpec2("os_coord", new Txt2dbColumn2[] { 
                                                new Txt2dbInteger4Column2("terrakey", false), 
                                                new Txt2dbStringColumn2("coord_required", true, true, 255), 
                                                new Txt2dbStringColumn2("coord_notified", true, true, 255)});
            specs.Add(spec);
            List<String> pkFields = new List<string>();
            pkFields.Add("terrakey");
            spec.pkFields = pkFields;
            // Collects error text from the import. This text becomes the exception message when
            // SimpleImportFiles returns false.
            AbstractStringBuilder excep = new StringBuilderStringBuilder();
            // A false return is turned into an ApplicationException carrying the collected text.
            // No value is returned on success.
            if (!Txt2db2.SimpleImportFiles(mdb, specs, excep, true, true, true))
            {
                throw new ApplicationException(excep.ToString());
            }
        }
        /// <summary>
        /// Art 5 asks for digital special sections by the BRIFIC number directly. Art 4 first maps
        /// the BRIFIC number to a GE06 special-section number.
        /// </summary>
        public override List<int> GetAvailableSpecialSectionsDigital(bool isArt5)
        {
            if (isArt5)
            {
                return m_dataRetriever.FillListOfInt(m_sqlQuery.GetAvailableSpecialSectionsDigitalArt5(GetBRIFICNumber()));
            }
            else
            {
                return m_dataRetriever.FillListOfInt(m_sqlQuery.GetAvailableSpecialSectionsDigitalArt4(GetSpecSecNumber(GetBRIFICNumber(), "GE06")));
            }
        }
        /// <summary>
        /// Only Art 4 is supported for analog. Requesting Art 5 throws NotSupportedException.
        /// </summary>
        public override List<int> GetAvailableSpecialSectionsAnalog(bool isArt5)
        {
            if (isArt5)
            {
                throw new NotSupportedException();
            }
            else
            {
                return m_dataRetriever.FillListOfInt(m_sqlQuery.GetAvailableSpecialSectionsAnalogArt4(GetSpecSecNumber(GetBRIFICNumber(), "GE06")));
            }
        }
        /// <summary>
        /// Dispatches on the check result. isAfter40Days is only forwarded in the successful case.
        /// </summary>
        public override void UpdateDatabaseAfterCoordCheck(bool isOK, bool isAfter40Days,List<int> terrakey)
        {
            if (isOK)
            {
                UpdateDatabaseAfterCoordCheckOK(isAfter40Days,terrakey);
            }
            else
            {
                UpdateDatabaseAfterCoordCheckFails(terrakey);
            }
        }
        /// <summary>
        /// Takes notices out of the coordination-check review queue. For each terrakey it deletes a
        /// REVIEW/COORDCHK status row and the queue-marker remarks, and it writes the supplied log
        /// entries, all in one transaction. When RemovePubRequest is set, the publication request
        /// is also cleared.
        /// </summary>
        public override void RemoveNoticesFromCoordCheckReviewQ(List<int> terrakeys,List<GE06logData> ge06logData,bool RemovePubRequest) 
        {
            // Set only after a successful commit, so the catch block rolls back only work that was
            // not committed.
            bool TransactionCommited = false;
            try
            {
                m_dataRetriever.StartTransaction();
                List<FmtvStatusData> stati = new List<FmtvStatusData>();
                List<FmtvRemarksData> rmks = new List<FmtvRemarksData>();
                if (RemovePubRequest)
                {
                    // The request date of every key is reset to default(DateTime), which is
                    // DateTime.MinValue. This happens in one call, after the transaction has
                    // started.
                    UpdateDateField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(terrakeys, "d_pub_req", default(DateTime));
                }
                foreach (int terrakey in terrakeys)
                {
                    if (RemovePubRequest)
                    {
                        // The request flag is cleared key by key, with the same RemovePubRequest
                        // condition as the date update.
                        UpdateStringField<BakFmtvTerraGxConsumer, BakFmtvTerraGxData>(terrakey, "is_pub_req", FALSE);
                    }
                    // The status row is built only to identify the row to delete. Its status and
                    // type match the rows that AddToCoordCheckRevQ inserts.
                    FmtvStatusData newStatus = new FmtvStatusData();
                    newStatus.terrakey = terrakey;
                    newStatus.status = "REVIEW";
                    newStatus.status_typ = "COORDCHK";
                    stati.Add(newStatus);
                    List<FmtvRemarksData> tmp = GetFmtvRemarks(terrakey);
                    foreach (FmtvRemarksData rmk in tmp)
                    {
                        // Only remarks whose text equals one of the three markers used by
                        // SendNoticesInCoordCheckReviewQ are collected for deletion. Other remarks
                        // of the notice are kept.
                        if ((rmk.rmk_text == "PartB_RevQ_Amend") || (rmk.rmk_text == "PartB_RevQ_TB3") || (rmk.rmk_text == "PartB_RevQ_Objection"))
                        {
                            rmks.Add(rmk);
                        }
                    }
                }
                // The log rows are inserted first, then the status rows and the remarks are
                // deleted, and only then is the transaction committed.
                m_dataRetriever.Insert(m_sqlQuery.m_ge06_log, GenericUtils.GetArrayList<GE06logData>(ge06logData));
                m_dataRetriever.Delete(m_sqlQuery.m_fmtv_status, GenericUtils.GetArrayList<FmtvStatusData>(stati));
                m_dataRetriever.Delete(m_sqlQuery.m_fmtv_rmks, GenericUtils.GetArrayList<FmtvRemarksData>(rmks));
                m_dataRetriever.CommitTransaction();
                TransactionCommited = true;
            }
            catch (Exception exc)
            {
                if (!TransactionCommited)
                {
                    try
                    {
                        m_dataRetriever.RollBackTransaction();
                    }
                    catch (Exception exc1)
                    {
                        // A failed rollback replaces the original error with one that names only
                        // the rollback exception type.
                        throw new ApplicationException("An exception of type " + exc1.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new ApplicationException("An exception of type " + exc.GetType() + " was encountered while inserting the data.");
            }
        }
        /// <summary>
        /// Appends one remark and one status row per terrakey to the caller's lists, without
        /// writing anything. The remark carries the marker text and GE06Process as its type. The
        /// status is REVIEW/COORDCHK, effective at the current local time.
        /// </summary>
        private void AddToCoordCheckRevQ( List<Int32> terrakeys, List<FmtvStatusData> stati,List<FmtvRemarksData> rmks, string myConst)
        {
            foreach (int terrakey in terrakeys)
            {
                FmtvRemarksData newRmk = new FmtvRemarksData();
                newRmk.rmk_text = myConst;
                newRmk.rmk_type = GE06Process;
                newRmk.terrakey = terrakey;
                rmks.Add(newRmk);
                FmtvStatusData newStatus = new FmtvStatusData();
                newStatus.terrakey = terrakey;
                newStatus.d_status_eff = DateTime.Now;
                newStatus.status = "REVIEW";
                newStatus.status_typ = "COORDCHK";
                stati.Add(newStatus);
            }
        }
        /// <summary>
        /// Puts notices into the coordination-check review queue under three markers, one per list.
        /// Each list adds one remark and one status row per key. For example, Amend {101}, TB3 {}
        /// and Objection {101, 102} give three remarks and three status rows, two of them for key
        /// 101.
        /// </summary>
        public override void SendNoticesInCoordCheckReviewQ(List<int> terrakeyAmend, List<int> terrakeyTB3, List<int> terrakeysCoordToBeLeftInCoordObjections)
        {
            bool TransactionCommited = false;
            try
            {
                m_dataRetriever.StartTransaction();
                List<FmtvStatusData> stati = new List<FmtvStatusData>();
                List<FmtvRemarksData> rmks = new List<FmtvRemarksData>();
                // Empty lists are skipped. Each remark's text records which list the key came
                // from, and the removal method matches on that text.
                if (terrakeyAmend.Count > 0)
                {
                    AddToCoordCheckRevQ(terrakeyAmend,stati,rmks,"PartB_RevQ_Amend");
                }
                if (terrakeyTB3.Count > 0)
                {
                    AddToCoordCheckRevQ(terrakeyTB3, stati, rmks, "PartB_RevQ_TB3");
                }
                if (terrakeysCoordToBeLeftInCoordObjections.Count > 0 )
                {
                    AddToCoordCheckRevQ(terrakeysCoordToBeLeftInCoordObjections, stati, rmks, "PartB_RevQ_Objection");
                }
                // The remarks are inserted before the status rows, and both are written inside the
                // transaction before the commit.
                InsertRmks(rmks);
                m_dataRetriever.Insert(m_sqlQuery.m_fmtv_status, GenericUtils.GetArrayList<FmtvStatusData>(stati));
                m_dataRetriever.CommitTransaction();
                TransactionCommited = true;
            }
            catch (Exception exc)
            {
                if (!TransactionCommited)
                {
                    try
                    {
                        m_dataRetriever.RollBackTransaction();
                    }
                    catch (Exception exc1)
                    {
                        throw new ApplicationException("An exception of type " + exc1.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new ApplicationException("An exception of type " + exc.GetType() + " was encountered while inserting the data.");
            }
        }
    }
}
