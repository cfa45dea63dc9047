using System;
using System.Collections.Generic;

using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
    /// <summary>
    /// This object will generate PLP query and the report query for
    /// Digital plans
    /// </summary>
    public class sqlQueryDigital : sqlQuery
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isSqlServ">True if the backed is SQLServer. False otherwise</param>
        /// <param name="isIngres">True if the backed is Ingres. False otherwise</param>
        /// <param name="prefix">prefix</param>
        public sqlQueryDigital(bool isSqlServ, bool isIngres, string prefix)
            : base(isSqlServ, isIngres, prefix)
        {
        }

        /// <summary>
        /// Set a filter for this sql query
        /// </summary>
        /// <param name="filters">filters of a selection</param>
        /// <param name="sp">selection params object</param>
        /// <param name="hasAuxShapeTable">True if it has Auxiliary Shape Area Data</param>
        public void setFilter(List<string> filters, DigitalSelectionParams sp, bool hasAuxShapeTable)
        {
            // The shared part of the filter goes first, so the clauses below are added after it in
            // the same list.
            setPartialFilter(filters, sp);

            // A null or empty Prov adds no clause; the ?? only keeps Replace from throwing.
            if (!string.IsNullOrEmpty(sp.Prov))
            {
                // Doubling single quotes keeps a province name such as O'Neil inside the SQL
                // literal.
                filters.Add(" (t.prov = '" + (sp.Prov ?? "").Replace("'", "''") + "') ");
            }
            // A range takes precedence over a lower limit, so at most one power clause is ever
            // added.
            if (sp.IsErpRange)
            {
                setERPRangeSelectionCriteria(filters, sp.ErpMin, sp.ErpMax);
            }
            else if (sp.HasErp)
            {
                setERPLowestSelectionCriteria(filters, sp.ErpLowLimit);
            }

            // The two corners can come in any order; the base helper returns them as lower and
            // upper bounds (lat1 <= lat2, long1 <= long2) using the rounded values.
            if (sp.HasLocation)
            {
                // A station matches when its transmitter is in the box, a corner of its coverage
                // box is in the box, or a corner of the box is in its coverage box.
                setGeoSelectionCriteria(filters, sp.LocationLonDeg,
                    sp.LocationLatDeg, sp.LocationLonDeg2, sp.LocationLatDeg2, hasAuxShapeTable);
            }
            if (sp.HasRefNetworks)
            {
                setRefNetworkSelectionCriteria(filters);
            }
            if (sp.HasRPCs)
            {
                setRefPlanningConfig(filters);
            }

            if (sp.HasSFN)
            {
                setSFN(filters, sp.SFN);
            }

            // The returned string is discarded here; callers that need the combined text call
            // setOverallSelectionCriteria again on the same list.
            setOverallSelectionCriteria(filters);
        }

        /// <summary>
        /// Setup a geographical fliter
        /// </summary>
        /// <param name="filters">list of conditions</param>
        protected void setGeoSelectionCriteria(List<string> filters, double longDecimal,
            double latDecimal, double longDecimal2, double latDecimal2, bool hasAuxShapeTable)
        {
            // The out parameters come back in the order lat2, lat1, long2, long1, which differs
            // from the input order.
            double long2, long1, lat2, lat1;
            setGeoSelectionCriteria(longDecimal, latDecimal, longDecimal2, latDecimal2,
                out lat2, out lat1, out long2, out long1);
            // use the rounded down/up
            string w = "( ";
            // transmitter of the station should be within the area
            w += "( (t.long_rdn >= " + long1 + ") AND (t.long_rdn <= " + long2 + ") " +
                    " AND (t.lat_rdn >= " + lat1 + ") AND (t.lat_rdn <= " + lat2 + ") )";

            // the coverage area should have a point within the area
            w += " OR (" +
                    "( (w.long_min_rdn >= " + long1 + ") AND (w.long_min_rdn <= " + long2 + ") " +
                    " AND (w.lat_min_rdn >= " + lat1 + ") AND (w.lat_min_rdn <= " + lat2 + ") )" +
                    " OR " +
                    "( (w.long_max_rdn >= " + long1 + ") AND (w.long_max_rdn <= " + long2 + ") " +
                    " AND (w.lat_min_rdn >= " + lat1 + ") AND (w.lat_min_rdn <= " + lat2 + ") )" +
                    " OR " +
                    "( (w.long_max_rdn >= " + long1 + ") AND (w.long_max_rdn <= " + long2 + ") " +
                    " AND (w.lat_max_rdn >= " + lat1 + ") AND (w.lat_max_rdn <= " + lat2 + ") )" +
                    " OR " +
                    "( (w.long_min_rdn >= " + long1 + ") AND (w.long_min_rdn <= " + long2 + ") " +
                    " AND (w.lat_max_rdn >= " + lat1 + ") AND (w.lat_max_rdn <= " + lat2 + ") )" +
                    ") OR (";

            // the area of interest should  have a point within the station's coverage area
            w += "(( " + long1 + " >=  w.long_min_rdn  ) AND ( " + long1 + " <=  w.long_max_rdn ) " +
                    " AND ( " + lat1 + " >=  w.lat_min_rdn  ) AND ( " + lat1 + " <=  w.lat_max_rdn ) )" +
                    " OR " +
                    "(( " + long2 + " >=  w.long_min_rdn  ) AND ( " + long2 + " <=  w.long_max_rdn ) " +
                    " AND ( " + lat1 + " >=  w.lat_min_rdn  ) AND ( " + lat1 + " <=  w.lat_max_rdn ) )" +
                    " OR " +
                    "(( " + long2 + " >=  w.long_min_rdn  ) AND ( " + long2 + " <=  w.long_max_rdn ) " +
                    " AND ( " + lat2 + " >=  w.lat_min_rdn  ) AND ( " + lat2 + " <=  w.lat_max_rdn ) )" +
                    " OR " +
                    "(( " + long1 + " >=  w.long_min_rdn  ) AND ( " + long1 + " <=  w.long_max_rdn ) " +
                    " AND ( " + lat2 + " >=  w.lat_min_rdn  ) AND ( " + lat2 + " <=  w.lat_max_rdn ) ) )" +
                    " ) ";

            // The whole three-way OR is one entry, so it gets combined with the other filters as a
            // single condition.
            filters.Add(w);
        
        }

        /// <summary>
        /// Get the SQL command that is going to produce a certain digital
        /// plan or a mif reporting with all the given selection params
        /// </summary>
        /// <param name="sp">selection params</param>
        /// <param name="hasAuxShapeTable">true if it has aux shape table, false otherwise</param>
        public string GetDigitalPlanOrMIFRFilter(DigitalSelectionParams sp, bool hasAuxShapeTable)
        {
            // Master-register clauses must be in the list before setFilter, since setFilter only
            // appends.
            List<string> filters = new List<string>();

            if (sp.IsMIFR)
            {
                // When the user gives no frequency, the search is limited to the VHF 174-230 and
                // UHF 470-862 bands.
                if (!sp.HasFreq)
                {
                    filters.Add(" ((t.freq_min >= 174 AND t.freq_max <= 230) OR " +
                                " (t.freq_min >= 470 AND t.freq_max <= 862)) ");
                }

                // This keeps GB1 notices, BT stations whose transmission system is not in the
                // analog list (B1/D1 only with an X emission class), and BC stations with an RPC
                // planning configuration.
                filters.Add(" (t.notice_typ = 'GB1' OR (t.stn_cls = 'BT' AND " +
                            " (t.tran_sys NOT IN ('B', 'D', 'G', 'H', 'I', 'K', 'K1', 'L', 'M', 'T1') AND " +
                            " (t.tran_sys NOT IN ('B1', 'D1') OR t.emi_cls Like 'X%'))) OR " +
                            " (t.stn_cls = 'BC' AND t.ref_plan_cfg Like 'RPC%')) ");

                // The filter keeps Region 1 stations, plus those of administration IRN.
                filters.Add(" (t.region = '1'  OR t.adm = 'IRN' ) ");

                // The filter keeps only longitudes from -40 to 170 degrees.
                filters.Add(" (t.long_dec >= -40.0 and t.long_dec <= 170.0) ");

            }


            // Any user filters are ANDed with the clauses added above.
            setFilter(filters, sp, hasAuxShapeTable);

            return setOverallSelectionCriteria(filters);
        }

    }
}
