/*
 * Reads special-section data through m_dataRetriever, using SQL text built by m_sqlQuery, and
 * shapes the results for callers. The terrakey-list methods hand their query straight to
 * FillListOfInt. The Compile helpers walk a DataTable row by row and start a new group whenever
 * the trimmed adm column changes, so the queries must return rows ordered or grouped by adm;
 * otherwise one adm yields several records. Result objects are filled by setting properties by
 * name through reflection. The rest are count queries that answer yes/no questions about notices
 * and circulars, plus FDG readers that stream rows into consumer objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Iesi.Collections.Generic;

using brivodex.br.ge06.sql;
using brivodex.br.ge06.utils;
using brivodex.br.ge06.data;
using sqlQueryProvider;
using System.Windows.Forms;

namespace brivodex.br.ge06.data {
    public abstract partial class LocalDataProvider : AbstractDataProvider {
        /// <summary>
        /// Rows whose publication part is "A", "B" or "C" fill the part_a, part_b and part_c
        /// properties of one SpecSecGE06LData per adm.
        /// </summary>
        public override List<SpecSecGE06LData> GetSpecSecGE06LData(int specSec) {
            string query = m_sqlQuery.GetSpecSecGE06LData(specSec);
            return CompileSpecSecData<SpecSecGE06LData>(
                query,
                "part_a",
                "A",
                "part_b",
                "B",
                "part_c",
                "C"
            );
        }

        /// <summary>
        /// Expects column 0 = adm, column 1 = publication part, column 2 = terrakey (int). For
        /// example, rows (X,A,5), (X,B,7), (Y,A,9) give two objects: X with field1=5 and field2=7,
        /// and Y with field1=9. If an adm has several rows with the same part, the last terrakey
        /// wins. Rows whose part matches none of the three labels are skipped. Each named property
        /// must exist on TSpecSecData and accept the value, or the reflection call throws.
        /// </summary>
        private List<TSpecSecData> CompileSpecSecData<TSpecSecData>(
                                            string query,
                                            string field1, string pub_part1,
                                            string field2, string pub_part2,
                                            string field3, string pub_part3)
            where TSpecSecData : class, new() {

            // An empty or null table returns this empty list rather than null.
            List<TSpecSecData> returnData = new List<TSpecSecData>();
            DataTable dataTable = m_dataRetriever.GetDataTable(query);
            if (HasRows(dataTable)) {
                string currentAdm = null;
                // Stays null until the first row, so the flush below is skipped on the first adm
                // change.
                TSpecSecData data = default(TSpecSecData);
                foreach (DataRow dataRow in dataTable.Rows) {
                    // The casts throw if a column holds DBNull. Trimming makes padded values such
                    // as "X  " compare equal to "X" for grouping.
                    string adm = ((string)dataRow[0]).Trim();
                    if (adm != currentAdm) {
                        // Flushes the finished previous adm before a new object is started for
                        // this one.
                        if (data != null) {
                            returnData.Add(data);
                        }
                        data = new TSpecSecData();
                        // Every object gets its adm set before any part property, so an adm whose
                        // rows all have unknown parts still appears with only adm filled.
                        data.GetType().InvokeMember(
                            "adm", BindingFlags.SetProperty, null, data, new object[] { adm });
                        currentAdm = adm;
                    }
                    string pub_part = ((string)dataRow[1]).Trim();
                    int terrakey = (int)dataRow[2];
                    if (pub_part == pub_part1) {
                        data.GetType().InvokeMember(
                            field1,
                            BindingFlags.SetProperty, null, data, new object[] { terrakey });
                    } else if (pub_part == pub_part2) {
                        data.GetType().InvokeMember(
                            field2,
                            BindingFlags.SetProperty, null, data, new object[] { terrakey });
                    } else if (pub_part == pub_part3) {
                        data.GetType().InvokeMember(
                            field3,
                            BindingFlags.SetProperty, null, data, new object[] { terrakey });
                    }
                }
                // Adds the last group, which no later adm change flushes. HasRows ensures at least
                // one row was read, so data is not null here.
                returnData.Add(data);
            }
            return returnData;
        }


        /// <summary>
        /// Null-safe test used before any row loop, so callers treat a missing table like an empty
        /// one.
        /// </summary>
        protected bool HasRows(DataTable dt) {
            return dt != null && dt.Rows != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// The overloads below differ only in which of affectedAdm and pub_part they pass as null
        /// to the query builder. The ByPart variants supply pub_part without an adm.
        /// </summary>
        public override List<int> GetSpecSecGE06DTerrakeys(int specSec) {
            string query = m_sqlQuery.GetSpecSecGE06DTerrakeys(specSec, null, null);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06DTerrakeys(int specSec, string affectedAdm) {
            string query = m_sqlQuery.GetSpecSecGE06DTerrakeys(specSec, affectedAdm, null);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06DTerrakeys(int specSec, string affectedAdm, string pub_part) {
            string query = m_sqlQuery.GetSpecSecGE06DTerrakeys(specSec, affectedAdm, pub_part);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06DTerrakeysByPart(int specSec, string pub_part) {
            string query = m_sqlQuery.GetSpecSecGE06DTerrakeys(specSec, null, pub_part);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06ATerrakeys(int specSec) {
            string query = m_sqlQuery.GetSpecSecGE06ATerrakeys(specSec, null, null);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06ATerrakeys(int specSec, string affectedAdm) {
            string query = m_sqlQuery.GetSpecSecGE06ATerrakeys(specSec, affectedAdm, null);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06ATerrakeys(int specSec, string affectedAdm, string pub_part) {
            string query = m_sqlQuery.GetSpecSecGE06ATerrakeys(specSec, affectedAdm, pub_part);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06ATerrakeysByPart(int specSec, string pub_part) {
            string query = m_sqlQuery.GetSpecSecGE06ATerrakeys(specSec, null, pub_part);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06LTerrakeys(int specSec) {
            string query = m_sqlQuery.GetSpecSecGE06LTerrakeys(specSec, null, null);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06LTerrakeys(int specSec, string affectedAdm) {
            string query = m_sqlQuery.GetSpecSecGE06LTerrakeys(specSec, affectedAdm, null);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06LTerrakeys(int specSec, string affectedAdm, string pub_part) {
            string query = m_sqlQuery.GetSpecSecGE06LTerrakeys(specSec, affectedAdm, pub_part);
            return m_dataRetriever.FillListOfInt(query);
        }

        public override List<int> GetSpecSecGE06LTerrakeysByPart(int specSec, string pub_part) {
            string query = m_sqlQuery.GetSpecSecGE06LTerrakeys(specSec, null, pub_part);
            return m_dataRetriever.FillListOfInt(query);
        }

        /// <summary>
        /// Affected variants pass isAffecting=false, so grouping uses column 0. Affecting variants
        /// pass true and group on column 1. The field string names the count property set on each
        /// SpecSecAffectingData.
        /// </summary>
        public override List<SpecSecAffectingData> GetSpecSecGE06DAffectedData(int specSec) {
            string query = m_sqlQuery.GetSpecSecGE06DAffectingOrAffectedData(specSec, null, null);
            return CompileSpecSecAffectingOrAffectedData(query, "ge06d", false);
        }

        public override List<SpecSecAffectingData> GetSpecSecGE06DAffectingData(int specSec, string adm) {
            string query = m_sqlQuery.GetSpecSecGE06DAffectingOrAffectedData(specSec, adm, null);
            return CompileSpecSecAffectingOrAffectedData(query, "ge06d", true);
        }


        public override List<SpecSecAffectingData> GetSpecSecGE06AAffectedData(int specSec) {
            string query = m_sqlQuery.GetSpecSecGE06AAffectingOrAffectedData(specSec, null, null);
            return CompileSpecSecAffectingOrAffectedData(query, "ge06a", false);
        }

        public override List<SpecSecAffectingData> GetSpecSecGE06AAffectingData(int specSec, string adm) {
            string query = m_sqlQuery.GetSpecSecGE06AAffectingOrAffectedData(specSec, adm, null);
            return CompileSpecSecAffectingOrAffectedData(query, "ge06a", true);
        }

        public override List<SpecSecAffectingData> GetSpecSecGE06LAffectedData(int specSec) {
            string query = m_sqlQuery.GetSpecSecGE06LAffectingOrAffectedData(specSec, null, null);
            return CompileSpecSecAffectingOrAffectedData(query, "ge06l", false);
        }

        public override List<SpecSecAffectingData> GetSpecSecGE06LAffectingData(int specSec, string adm) {
            string query = m_sqlQuery.GetSpecSecGE06LAffectingOrAffectedData(specSec, adm, null);
            return CompileSpecSecAffectingOrAffectedData(query, "ge06l", true);
        }

        /// <summary>
        /// Produces one SpecSecAffectingData per adm, with adm and a count of distinct terrakeys
        /// still marked "COORD REQUIRED". For example, rows for X with terrakey 1 REQUIRED twice
        /// and terrakey 2 COMPLETED give X a count of 1. If Y's rows are all COMPLETED, Y gets no
        /// entry. Any other status throws ApplicationException, which aborts the whole list.
        /// </summary>
        private List<SpecSecAffectingData> CompileSpecSecAffectingOrAffectedData(
            string query, string field, bool isAffecting) {
            List<SpecSecAffectingData> returnData = new List<SpecSecAffectingData>();
            // Selects which column holds the adm to group on. Columns 2 (terrakey) and 3 (status)
            // are the same in both cases.
            int adm_column = isAffecting ? 1 : 0;
            DataTable dataTable = m_dataRetriever.GetDataTable(query);
            if (HasRows(dataTable)) {
                string currentAdm = null;
                // A set, so a terrakey repeated within one adm is counted once.
                Iesi.Collections.Generic.SortedSet<int> terrakeys = null;
                foreach (DataRow dataRow in dataTable.Rows) {
                    string adm = ((string)dataRow[adm_column]).Trim();
                    if (adm != currentAdm) {
                        // Adms with no required terrakeys are dropped. The record uses currentAdm,
                        // the group just finished, not the adm of the current row.
                        if (terrakeys != null && terrakeys.Count > 0) {
                            SpecSecAffectingData returnDatum = new SpecSecAffectingData();
                            returnDatum.GetType().InvokeMember(
                                "adm", BindingFlags.SetProperty, null, returnDatum, new object[] { currentAdm });
                            returnDatum.GetType().InvokeMember(
                                field, BindingFlags.SetProperty, null, returnDatum, new object[] { terrakeys.Count });
                            returnData.Add(returnDatum);
                        }
                        terrakeys = new Iesi.Collections.Generic.SortedSet<int>();
                        currentAdm = adm;
                    }
                    int terrakey = (int)dataRow[2];
                    string coord_st = ((string)dataRow[3]).Trim();
                    if (coord_st == "COORD REQUIRED") {
                        terrakeys.Add(terrakey);
                    } else if (coord_st != "COORD COMPLETED") {
                        throw new ApplicationException("unexpected coord_st: " + coord_st);
                    }
                }
                // Final flush for the last adm, under the same non-empty rule as inside the loop.
                if (terrakeys.Count > 0) {
                    SpecSecAffectingData returnDatum = new SpecSecAffectingData();
                    returnDatum.GetType().InvokeMember(
                        "adm", BindingFlags.SetProperty, null, returnDatum, new object[] { currentAdm });
                    returnDatum.GetType().InvokeMember(
                        field, BindingFlags.SetProperty, null, returnDatum, new object[] { terrakeys.Count });
                    returnData.Add(returnDatum);
                }
            }
            return returnData;
        }


        /// <summary>
        /// Each overload below builds the same affecting/affected query as the count methods. The
        /// second overload also narrows by affectingAdm, and the list of terrakeys replaces the
        /// per-adm counts.
        /// </summary>
        public override List<int> GetSpecSecGE06DAffectingTerrakeys(int specSec, string affectedAdm) {
            string query = m_sqlQuery.GetSpecSecGE06DAffectingOrAffectedData(specSec, affectedAdm, null);
            return CompileSpecSecAffectingTerrakeys(query);
        }


        public override List<int> GetSpecSecGE06DAffectingTerrakeys(int specSec, string affectedAdm, string affectingAdm) {
            string query = m_sqlQuery.GetSpecSecGE06DAffectingOrAffectedData(specSec, affectedAdm, affectingAdm);
            return CompileSpecSecAffectingTerrakeys(query);
        }

        public override List<int> GetSpecSecGE06AAffectingTerrakeys(int specSec, string affectedAdm) {
            string query = m_sqlQuery.GetSpecSecGE06AAffectingOrAffectedData(specSec, affectedAdm, null);
            return CompileSpecSecAffectingTerrakeys(query);
        }

        public override List<int> GetSpecSecGE06AAffectingTerrakeys(int specSec, string affectedAdm, string affectingAdm) {
            string query = m_sqlQuery.GetSpecSecGE06AAffectingOrAffectedData(specSec, affectedAdm, affectingAdm);
            return CompileSpecSecAffectingTerrakeys(query);
        }

        public override List<int> GetSpecSecGE06LAffectingTerrakeys(int specSec, string affectedAdm) {
            string query = m_sqlQuery.GetSpecSecGE06LAffectingOrAffectedData(specSec, affectedAdm, null);
            return CompileSpecSecAffectingTerrakeys(query);
        }

        public override List<int> GetSpecSecGE06LAffectingTerrakeys(int specSec, string affectedAdm, string affectingAdm) {
            string query = m_sqlQuery.GetSpecSecGE06LAffectingOrAffectedData(specSec, affectedAdm, affectingAdm);
            return CompileSpecSecAffectingTerrakeys(query);
        }

        /// <summary>
        /// Returns the union of all "COORD REQUIRED" terrakeys across every adm group, with
        /// duplicates removed and in ascending order. For example, X {3,1} and Y {1,5} give
        /// [1,3,5]. It applies the same status check as the count helper, so an unknown status
        /// throws. An empty or null table yields an empty list.
        /// </summary>
        private List<int> CompileSpecSecAffectingTerrakeys(string query) {
            List<int> returnData = new List<int>();
            int adm_column = 0; //"affected_adm"
            Iesi.Collections.Generic.SortedSet<int> returnTerrakeys = new Iesi.Collections.Generic.SortedSet<int>();
            DataTable dataTable = m_dataRetriever.GetDataTable(query);
            if (HasRows(dataTable)) {
                string currentAdm = null;
                Iesi.Collections.Generic.SortedSet<int> terrakeys = null;
                foreach (DataRow dataRow in dataTable.Rows) {
                    string adm = ((string)dataRow[adm_column]).Trim();
                    if (adm != currentAdm) {
                        if (terrakeys != null && terrakeys.Count > 0) {
                            // Merges the finished group into the overall set; AddAll ignores
                            // terrakeys already present.
                            returnTerrakeys.AddAll(terrakeys);
                        }
                        terrakeys = new Iesi.Collections.Generic.SortedSet<int>();
                        currentAdm = adm;
                    }
                    int terrakey = (int)dataRow[2];
                    string coord_st = ((string)dataRow[3]).Trim();
                    if (coord_st == "COORD REQUIRED") {
                        terrakeys.Add(terrakey);
                    } else if (coord_st != "COORD COMPLETED") {
                        throw new ApplicationException("unexpected coord_st: " + coord_st);
                    }
                }
                // Merges the last group, which the loop never flushes.
                if (terrakeys.Count > 0) {
                    returnTerrakeys.AddAll(terrakeys);
                }
                // Copies the set into a List; the sorted set yields keys in ascending order.
                foreach (int terrakey in returnTerrakeys) {
                    returnData.Add(terrakey);
                }
            }
            return returnData;
        }

        /// <summary>
        /// Returns false without querying when the provider has no results tables. Otherwise it is
        /// true when the notice-group table holds at least one row for this terrakey.
        /// </summary>
        public override bool HasCoordExamResults(int terrakey) {
            if (this.HasResultsTables) {
                // The terrakey is an int, so concatenating it gives a plain numeric literal in the
                // WHERE clause.
                string query = "SELECT count(*) FROM " + m_sqlQuery.m_ge06_notice_group + " WHERE terrakey = " + terrakey;
                return m_dataRetriever.GetScalar(query) > 0;
            }

            return false;
        }

        /// <summary>
        /// The consumer supplies the column list for the SELECT and collects typed rows as
        /// FillReaderConsumer reads them. Its Rows list is the result. The OS variants below follow
        /// the same pattern with the GetFdgOS and GetFdgRefOS queries.
        /// </summary>
        public override List<FmtvFdgData> GetFdgs(int terrakey) {
            FmtvFdgConsumer fmtvFdgConsumer = new FmtvFdgConsumer();
            string query = m_sqlQuery.GetFdg(fmtvFdgConsumer.FieldsForSQL, " WHERE t.terrakey = " + terrakey);
            m_dataRetriever.FillReaderConsumer(fmtvFdgConsumer, query);
            return fmtvFdgConsumer.Rows;
        }

        /// <summary>
        /// Same flow as GetFdgs, with FmtvFdgRefConsumer producing FmtvFdgRefData rows.
        /// </summary>
        public override List<FmtvFdgRefData> GetFdgRefs(int terrakey) {
            FmtvFdgRefConsumer fmtvFdgRefConsumer = new FmtvFdgRefConsumer();
            string query = m_sqlQuery.GetFdgRef(fmtvFdgRefConsumer.FieldsForSQL, " WHERE t.terrakey = " + terrakey);
            m_dataRetriever.FillReaderConsumer(fmtvFdgRefConsumer, query);
            return fmtvFdgRefConsumer.Rows;
        }

        public override List<FmtvFdgData> GetFdgsOS(int terrakey) {
            FmtvFdgConsumer fmtvFdgConsumer = new FmtvFdgConsumer();
            string query = m_sqlQuery.GetFdgOS(fmtvFdgConsumer.FieldsForSQL, " WHERE t.terrakey = " + terrakey);
            m_dataRetriever.FillReaderConsumer(fmtvFdgConsumer, query);
            return fmtvFdgConsumer.Rows;
        }

        public override List<FmtvFdgRefData> GetFdgRefsOS(int terrakey) {
            FmtvFdgRefConsumer fmtvFdgRefConsumer = new FmtvFdgRefConsumer();
            string query = m_sqlQuery.GetFdgRefOS(fmtvFdgRefConsumer.FieldsForSQL, " WHERE t.terrakey = " + terrakey);
            m_dataRetriever.FillReaderConsumer(fmtvFdgRefConsumer, query);
            return fmtvFdgRefConsumer.Rows;
        }

        /// <summary>
        /// True when at least one circular row with this number has status 'POSTPUB DONE'.
        /// </summary>
        public override bool IsPostPubDone(int circ) {
            string lsPostPubVerificationStmt =
                "SELECT count(*) FROM " + m_sqlQuery.m_circ +
                " WHERE circ_no = " + circ +
                " AND pub_status = 'POSTPUB DONE' " ;
            try {
                return m_dataRetriever.GetScalar(lsPostPubVerificationStmt) > 0;
            } catch (NoScalarFoundException) {
                return false;
            }
        }

        /// <summary>
        /// Broader than IsPostPubDone: counts a circular as assigned when its status is POSTPUB
        /// DONE, ASSIGN CIRC, READY FOR PUB, empty, or NULL. Only a circular with some other
        /// status, or no row at all, yields false.
        /// </summary>
        public override bool IsAssnCircDone(int circ) {
            string lsPostPubVerificationStmt =
                "SELECT count(*) FROM " + m_sqlQuery.m_circ +
                " WHERE circ_no = " + circ +
                " AND (pub_status = 'POSTPUB DONE' OR pub_status = 'ASSIGN CIRC' " +
                "OR pub_status = 'READY FOR PUB' OR pub_status = '' or pub_status is null ) ";

            try {
                return m_dataRetriever.GetScalar(lsPostPubVerificationStmt) > 0;
            } catch (NoScalarFoundException) {
                return false;
            }
        }
    }
}
