using System.Collections.Generic;

using brivodex.br.ge06.utils;

namespace sqlQueryProvider
{
    /// <summary>
    /// This object will generate PLP query and the report query for
    /// Analog plans
    /// </summary>
    public class sqlQueryAnalog : sqlQuery
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isSqlServ">True if the backed is SQLServer. False otherwise</param>
        /// <param name="isIngres">True if the backed is Ingres. False otherwise</param>
        /// <param name="prefix">prefix</param>
        public sqlQueryAnalog(bool isSqlServ, bool isIngres, string prefix)
            : base(isSqlServ, isIngres, prefix)
        {
        }

        /// <summary>
        /// Set a filter for this sql query
        /// </summary>
        /// <param name="filters">filters of a selection</param>
        /// <param name="sp">selection params object</param>
        public void setFilter(List<string> filters, AnalogSelectionParams sp)
        {
            // The shared part of the filter goes first; the analog filter has no province,
            // reference-network or SFN clauses.
            setPartialFilter(filters, sp);

            // A range takes precedence over a lower limit, so at most one power clause is added.
            if (sp.IsErpRange)
            {
                setERPRangeSelectionCriteria(filters, sp.ErpMin, sp.ErpMax);
            }
            else if (sp.HasErp)
            {
                setERPLowestSelectionCriteria(filters, sp.ErpLowLimit);
            }

            if (sp.HasLocation)
            {
                setGeoSelectionCriteria(filters, sp.LocationLonDeg,
                    sp.LocationLatDeg, sp.LocationLonDeg2, sp.LocationLatDeg2);
            }

            // The returned string is discarded here; the caller combines the list itself.
            setOverallSelectionCriteria(filters);

        }

        /// <summary>
        /// Setup a geographical fliter
        /// </summary>
        /// <param name="filters">list of conditions</param>
        protected void setGeoSelectionCriteria(List<string> filters, double longDecimal,
            double latDecimal, double longDecimal2, double latDecimal2)
        {
            double long2, long1, lat2, lat1;
            // The out parameters come back in the order lat2, lat1, long2, long1.
            setGeoSelectionCriteria(longDecimal, latDecimal, longDecimal2, latDecimal2,
                out lat2, out lat1, out long2, out long1);
            // use the rounded down/up
            
            // transmitter of the station should be within the area
            string w =  " ";
            // For analog stations only the transmitter position is tested, not a coverage area.
            w += "( (t.long_rdn >= " + long1 + ") AND (t.long_rdn <= " + long2 + ") " +
                    " AND (t.lat_rdn >= " + lat1 + ") AND (t.lat_rdn <= " + lat2 + ") )";


            filters.Add(w);

        }

        /// <summary>
        /// Get the SQL command that is going to produce a certain Analog
        /// plan or a mif reporting with all the given selection params
        /// </summary>
        /// <param name="sp">selection params</param>
        public string GetAnalogPlanOrMIFRFilter(AnalogSelectionParams sp)
        {
            List<string> filters = new List<string>();

            // The master-register clauses are added before the user filters so they are always
            // ANDed in.
            if (sp.IsMIFR)
            {
                if (!sp.HasFreq)
                {
                    // The MRC administration also gets the 170-230 band; those columns have no t.
                    // prefix, so they must resolve without ambiguity in the query.
                    filters.Add(" ((t.freq_min >= 174 AND t.freq_max <= 230) OR " +
                                 " (t.freq_min >= 470 AND t.freq_max <= 862) " +
                                 " OR (adm = 'MRC' AND (freq_min >= 170 AND freq_max <= 230))) ");
                }

                // GB1 notices are the digital ones, so they are excluded here.
                filters.Add(" (t.notice_typ <> 'GB1') ");

                filters.Add(" (t.stn_cls = 'BT') ");

                // These are the analog transmission systems; B1 and D1 count only with a C
                // emission class, which is the opposite of the digital filter.
                filters.Add(" (t.tran_sys IN ('B', 'D', 'G', 'H', 'I', 'K', 'K1', 'L', 'M', 'T1') OR " +
                            " (t.tran_sys IN ('B1', 'D1') and t.emi_cls Like 'C%')) ");

                // The filter keeps Region 1 stations, plus those of administration IRN.
                filters.Add(" (t.region = '1' OR t.adm = 'IRN' ) ");
                filters.Add(" (t.long_dec >= -40.0 and t.long_dec <= 170.0) ");
            }


            setFilter(filters, sp);

            return setOverallSelectionCriteria(filters);
        }
    }
}
