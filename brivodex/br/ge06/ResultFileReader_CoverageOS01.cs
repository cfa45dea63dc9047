/*
 * Builds one coverage row per principal terrakey from three sources: geometries read from the
 * database, country border shapes, and point lists read from fixed-width text files.
 * GetAreasAndCopyToDataTable runs GetAreas and then CopyToDataTable. GetAreas loads the border
 * shapes, queries principal, secondary receive and secondary transmit geometries grouped by
 * terrakey through GetGeoInfo, and has GetShpFromFile attach each file point list to one circle
 * entry as shpFromFile. CopyToDataTable reads those same OSGeo objects, so file shapes appear only
 * because GetAreas runs first. It fills the transmit and receive columns by geometry type and adds
 * a bounding extent; combinations it does not support throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using System.Data;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.data;

namespace brivodex.br.ge06
{
    /// <summary>
    /// Adds the OS01 column layout to the base coverage reader and fills a DataTable through its
    /// override of GetAreasAndCopyToDataTable.
    /// </summary>
    public class ResultFileReader_CoverageOS01 : ResultFileReader_Coverage
    {
        /// <summary>
        /// Maps terrakey to a double; the file readers only check that each terrakey from a file is
        /// a key here and never read the value.
        /// </summary>
        protected Dictionary<int, double> lookup;
        /// <summary>
        /// Path handed to UtilitiesGIS.GetBordersAsContourShps; the shapes it returns are looked up
        /// by country code for ZONE geometries.
        /// </summary>
        string fileCntbnds = null;

        /// <summary>
        /// Sets the schema strings after the base constructor has run, so these values replace
        /// anything the base set for the same members.
        /// </summary>
        public ResultFileReader_CoverageOS01(string dbName, bool _isMSDE, bool _isUHF, System.Data.IDbConnection _ConnectionIn, string _fileCntbnds, Dictionary<int, double> _lookup)
            : base(dbName, _isMSDE, _isUHF, _ConnectionIn)
        {
            lookup = _lookup;
            fileCntbnds = _fileCntbnds;

            // Column list in parentheses, matching the columns CopyToDataTable writes: each of
            // transmit and receive has common points, common shapes, calculated points, calculated
            // shapes and a notice shape, plus four extent doubles.
            SHP_OBJ_CREATE_QUERY_2 = " (terrakey int, os_type int" +
            ", common_tx_pts_obj image, common_tx_shps_obj image" +
            ", calculated_tx_pts_obj image, calculated_tx_shps_obj image" +
            ", notice_tx_shps_obj image" +
            ", common_rx_pts_obj image, common_rx_shps_obj image" +
            ", calculated_rx_pts_obj image, calculated_rx_shps_obj image" +
            ", notice_rx_shps_obj image" +
            ", long_min_rdn double, long_max_rdn double" +
            ", lat_min_rdn double, lat_max_rdn double) ";
            // SQL Server has no double type, and its primary key needs a NOT NULL column.
            if (_isMSDE)
                SHP_OBJ_CREATE_QUERY_2 = SHP_OBJ_CREATE_QUERY_2.Replace("terrakey int,", "terrakey int NOT NULL,").Replace(" double", " float");

            // Selects the same sixteen columns in the same order as the create list; the string
            // ends with FROM, so a table name has to be appended before it runs.
            SHP_OBJ_SELECT_QUERY_1 = "SELECT terrakey, os_type, common_tx_pts_obj, common_tx_shps_obj, calculated_tx_pts_obj" +
            ", calculated_tx_shps_obj" +
            ", notice_tx_shps_obj" +
            ", common_rx_pts_obj, common_rx_shps_obj, calculated_rx_pts_obj" +
            ", calculated_rx_shps_obj" +
            ", notice_rx_shps_obj" +
            ", long_min_rdn, long_max_rdn, lat_min_rdn, lat_max_rdn FROM  ";
            // Two layer names, one ending in _v and one in _u, in the same v/u pattern that the
            // isUHF error messages use.
            LAYER = new String[2] { "rrc_result_cov_OS01_v", "rrc_result_cov_OS01_u" };
            // terrakey is the key column; CopyToDataTable adds one row per principal terrakey.
            PK = "terrakey";
        }

        /// <summary>
        /// Turns the principal geometry of each terrakey into one DataRow of dt. Secondary receive
        /// geometries (rx) are used when the principal is a transmit point, and secondary transmit
        /// geometries (tx) when it is a receive point; gx supplies border shapes for zones.
        /// </summary>
        protected void CopyToDataTable(

            DataTable dt,

            Dictionary<string, byte[]> gx,
            Dictionary<int, List<OSGeo>> osgsByTerrakey,
            Dictionary<int, List<OSGeo>> rx, Dictionary<int, List<OSGeo>> tx
            )
        {

            // Collect the terrakeys whose single secondary circle has no file shape and a radius
            // above maxAllowedRadar; only the circle centre is stored for these.
            System.Collections.ArrayList tks_rx_multicircle = new ArrayList();
            System.Collections.ArrayList tks_tx_multicircle = new ArrayList();
            // Radius limit for circles that have no file shape: a principal circle above it
            // throws, and a secondary circle above it keeps only its centre.
            int maxAllowedRadar = 5;

            // Tally counters: i_i file shapes, j large circles without a file shape, j_pt small
            // circles, j_j point links, k zones, j_pt1 point lists, j_ztt receive lists that
            // contain a circle.
            int i_i = 0;

            int j = 0;
            int j_j = 0;
            int j_pt = 0;
            int j_pt1 = 0;

            int k = 0;

            int j_ztt = 0;

            #region new way
            // Iterates only the principal dictionary; terrakeys found only among the secondary
            // sites get no row.
            foreach (List<OSGeo> osgsByThisTk in osgsByTerrakey.Values)
            {
                // GetGeoInfo adds one entry per joined point row, so a principal with several
                // fxm_geo_pt rows, such as a multi-point list, stops the whole copy here.
                if (osgsByThisTk.Count > 1)
                {
                    throw new ApplicationException();
                }
                OSGeo osgsByThisTk0 = osgsByThisTk[0];

                #region old way
                // Columns left unset stay DBNull in the new row, and the extent step below relies
                // on that.
                DataRow dr = dt.NewRow();
                dr["os_type"] = osgsByThisTk0.isTx ? ReqUtil.OS_TYPE_TX : ReqUtil.OS_TYPE_RX;
                dr["terrakey"] = osgsByThisTk0.terrakey;

                // Geometry types outside the four handled cases fall through to default and leave
                // only os_type, terrakey and the extent in the row.
                switch (osgsByThisTk0.geo_type)
                {
                    case (int)ReqUtil.GEOS_TYPES.CIRCLE:
                        {
                            if (osgsByThisTk0.isTx)
                            {
                                // A shape from the text file takes precedence over the radius, and
                                // any radius is accepted in that case.
                                if (osgsByThisTk0.shpFromFile != null)
                                {
                                    dr["calculated_tx_shps_obj"] = osgsByThisTk0.shpFromFile;
                                    i_i++;
                                }
                                else
                                {
                                    // Without a file shape only a small circle is accepted; its
                                    // centre is packed as a single point.
                                    if (osgsByThisTk0.Radius > maxAllowedRadar) throw new Exception("I don't wanna know more than " + maxAllowedRadar);

                                    j_pt++;
                                    dr["calculated_tx_pts_obj"] = UtilitiesGIS.Pack(osgsByThisTk0.LongDec, osgsByThisTk0.LatDec);
                                }
                                // The outline circle is written whether or not a file shape
                                // exists, so every principal circle row has a notice shape.
                                dr["notice_tx_shps_obj"] = UtilitiesGIS.GetPerfectCircleAsShp(osgsByThisTk0.LongDec, osgsByThisTk0.LatDec, osgsByThisTk0.Radius);
                            }
                            else
                            {
                                //case of circle from file
                                if (osgsByThisTk0.shpFromFile != null)
                                {
                                    dr["calculated_rx_shps_obj"] = osgsByThisTk0.shpFromFile;
                                    i_i++;
                                }
                                else
                                {
                                    if (osgsByThisTk0.Radius > maxAllowedRadar) throw new Exception("I don't wanna know more than " + maxAllowedRadar);

                                    j_pt++;
                                    dr["calculated_rx_pts_obj"] = UtilitiesGIS.Pack(osgsByThisTk0.LongDec, osgsByThisTk0.LatDec);
                                }
                                dr["notice_rx_shps_obj"] = UtilitiesGIS.GetPerfectCircleAsShp(osgsByThisTk0.LongDec, osgsByThisTk0.LatDec, osgsByThisTk0.Radius); //circle zone instead of actual.
                            }
                        } break;
                    case (int)ReqUtil.GEOS_TYPES.ZONE:
                        {
                            // The zone shape comes from the border shapes keyed by country; the
                            // error text joins the country and the terrakey with no separator.
                            if (!gx.ContainsKey(osgsByThisTk0.Ctry)) throw new Exception("No zone for : " + osgsByThisTk0.Ctry + osgsByThisTk0.terrakey);
                            if (osgsByThisTk0.isTx) dr["common_tx_shps_obj"] = gx[osgsByThisTk0.Ctry];
                            else dr["common_rx_shps_obj"] = gx[osgsByThisTk0.Ctry];
                            k++;
                        } break;
                    case (int)ReqUtil.GEOS_TYPES.POINT:
                        {
                            if (osgsByThisTk0.isTx)
                            {
                                // The principal transmit point is always stored, even when it has
                                // no receive site.
                                dr["common_tx_pts_obj"] = UtilitiesGIS.Pack(osgsByThisTk0.LongDec, osgsByThisTk0.LatDec);

                                // With no receive geometry for this terrakey, the row carries only
                                // the transmit point.
                                if (rx.ContainsKey(osgsByThisTk0.terrakey)) // pt to tk_rxs
                                {
                                    // A single receive geometry is mapped by its own type; more
                                    // than one is merged in the else branch.
                                    if (rx[osgsByThisTk0.terrakey].Count == 1)
                                    {
                                        OSGeo rx0 = rx[osgsByThisTk0.terrakey][0];
                                        switch (rx0.geo_type)
                                        {
                                            case (int)ReqUtil.GEOS_TYPES.CIRCLE:
                                                // Same order as for a principal circle: file shape
                                                // first, then a large radius keeps only the centre,
                                                // then a small radius packs the centre as a
                                                // calculated point.
                                                if (rx0.shpFromFile != null)
                                                {
                                                    dr["calculated_rx_shps_obj"] = rx0.shpFromFile;
                                                    i_i++;
                                                }
                                                else if (rx0.Radius > maxAllowedRadar)
                                                {
                                                    // Records the principal terrakey, not a receive key,
                                                    // and packs the centre into the common receive
                                                    // points column.
                                                    tks_tx_multicircle.Add(osgsByThisTk0.terrakey);
                                                    j++;
                                                    dr["common_rx_pts_obj"] = UtilitiesGIS.Pack(rx0.LongDec, rx0.LatDec); //so it's not empty
                                                }
                                                else
                                                {
                                                    j_pt++;
                                                    dr["calculated_rx_pts_obj"] = UtilitiesGIS.Pack(rx0.LongDec, rx0.LatDec);
                                                }
                                                // Every receive circle also gets its outline,
                                                // whichever branch above ran.
                                                dr["notice_rx_shps_obj"] = UtilitiesGIS.GetPerfectCircleAsShp(rx0.LongDec, rx0.LatDec, rx0.Radius);
                                                break;
                                            case (int)ReqUtil.GEOS_TYPES.POINT:
                                                // A point-to-point link; this counts toward j_j.
                                                dr["common_rx_pts_obj"] = UtilitiesGIS.Pack(rx0.LongDec, rx0.LatDec);
                                                j_j++;
                                                break;
                                            case (int)ReqUtil.GEOS_TYPES.ZONE:
                                                // A transmit point paired with a receive zone or a
                                                // single list point is rejected and stops the whole
                                                // copy.
                                                throw new Exception("tx point to rx zone - not allowed");
                                            case (int)ReqUtil.GEOS_TYPES.POINT_LIST:
                                                throw new Exception("tx point to single multipoint");
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Several receive geometries: plain points are appended in
                                        // reading order, list points are placed by their GeoPt
                                        // number, and circles only set a flag and leave their slot
                                        // empty.
                                        bool passedByMP = false, regularMP = false, sortOfMulticircle = false;
                                        DoublesAndBytes[] xxs = new DoublesAndBytes[rx[osgsByThisTk0.terrakey].Count];
                                        int kk = 0;
                                        foreach (OSGeo geoo in rx[osgsByThisTk0.terrakey])
                                        {
                                            if (geoo.geo_type == (int)ReqUtil.GEOS_TYPES.CIRCLE)
                                            {
                                                sortOfMulticircle = true;
                                            }
                                            if (geoo.geo_type == (int)ReqUtil.GEOS_TYPES.POINT)
                                            {
                                                xxs[kk] = new DoublesAndBytes();
                                                xxs[kk].lon = geoo.LongDec;
                                                xxs[kk].lat = geoo.LatDec;
                                                kk++;
                                                regularMP = true;
                                            }
                                            else if (geoo.geo_type == (int)ReqUtil.GEOS_TYPES.POINT_LIST)
                                            {
                                                // GeoPt is taken as one-based, so GeoPt 3 lands in
                                                // xxs[2]; it also resets kk, so a plain point that
                                                // follows continues from that slot.
                                                kk = geoo.GeoPt - 1;
                                                xxs[kk] = new DoublesAndBytes();
                                                xxs[kk].lon = geoo.LongDec;
                                                xxs[kk].lat = geoo.LatDec;
                                                passedByMP = true;
                                            }
                                        }

                                        // The list must hold at least one plain or list point; a
                                        // list made only of circles throws.
                                        if (!passedByMP && !regularMP) throw new Exception("list rx not points or multipoints");

                                        // When both flags are set, the same array is packed into
                                        // both the points column and the shapes column.
                                        if (regularMP)
                                        {
                                            dr["common_rx_pts_obj"] = UtilitiesGIS.Pack(xxs);
                                            j_j++;
                                        }

                                        if (passedByMP)
                                        {
                                            dr["common_rx_shps_obj"] = UtilitiesGIS.Pack(xxs);
                                            j_pt1++;
                                        }

                                        if (sortOfMulticircle)
                                        {
                                            // Receive lists with a circle are counted apart, and
                                            // the same terrakey may also have been counted as j_j
                                            // or j_pt1 above.
                                            j_ztt++;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Receive principal: the point itself is stored as the common
                                // receive point.
                                dr["common_rx_pts_obj"] = UtilitiesGIS.Pack(osgsByThisTk0.LongDec, osgsByThisTk0.LatDec);

                                if (tx.ContainsKey(osgsByThisTk0.terrakey)) //rx to tk_txs
                                {
                                    // Only a single transmit geometry is supported; a list throws
                                    // "list tx".
                                    if (tx[osgsByThisTk0.terrakey].Count == 1)
                                    {
                                        OSGeo tx0 = tx[osgsByThisTk0.terrakey][0];
                                        switch (tx0.geo_type)
                                        {
                                            case (int)ReqUtil.GEOS_TYPES.CIRCLE:
                                                {
                                                    if (tx0.shpFromFile != null)
                                                    {
                                                        dr["calculated_tx_shps_obj"] = tx0.shpFromFile;
                                                        i_i++;
                                                    }
                                                    else
                                                        if (tx0.Radius > maxAllowedRadar)
                                                        {
                                                            // Mirrors the transmit-point case: the terrakey goes
                                                            // to tks_rx_multicircle and only the transmit centre
                                                            // is kept.
                                                            tks_rx_multicircle.Add(osgsByThisTk0.terrakey);
                                                            j++;
                                                            dr["common_tx_pts_obj"] = UtilitiesGIS.Pack(tx0.LongDec, tx0.LatDec); //so it's not empty
                                                        }
                                                        else
                                                        {
                                                            j_pt++;
                                                            dr["calculated_tx_pts_obj"] = UtilitiesGIS.Pack(tx0.LongDec, tx0.LatDec);
                                                        }
                                                    dr["notice_tx_shps_obj"] = UtilitiesGIS.GetPerfectCircleAsShp(tx0.LongDec, tx0.LatDec, tx0.Radius);
                                                }
                                                break;
                                            case (int)ReqUtil.GEOS_TYPES.POINT:
                                                // A receive point can only be paired with a transmit
                                                // circle; point, point list and zone all throw.
                                                throw new Exception("rx point to tx point - not allowed");
                                            case (int)ReqUtil.GEOS_TYPES.POINT_LIST:
                                                throw new Exception("rx point to tx multipoint - not allowed");
                                            case (int)ReqUtil.GEOS_TYPES.ZONE:
                                                throw new Exception("rx point to tx zone - not allowed");
                                            default:
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("list tx");
                                    }
                                }
                            }
                        }
                        break;
                    case (int)ReqUtil.GEOS_TYPES.POINT_LIST:
                        {
                            // Reached only by a single-entry point list, since longer lists
                            // already threw at the count check.
                            throw new Exception("principal site cannot be multipoint");
                        }
                    default:
                        break;
                }

                #endregion old way

                #region get extent
                // Grows one extent over six columns, the common and notice columns of both sides;
                // the calculated columns do not widen it.
                LocationExtent le = new LocationExtent();
                String colName;
                colName = "common_tx_shps_obj";
                // Both null and DBNull are skipped, so only columns set above contribute.
                if (dr[colName] != null && dr[colName] != DBNull.Value)
                {
                    le.Maximize(UtilitiesGIS.GetLocationExtent((byte[])dr[colName]));
                }

                colName = "common_tx_pts_obj";
                if (dr[colName] != null && dr[colName] != DBNull.Value)
                {
                    le.Maximize(UtilitiesGIS.GetLocationExtent((byte[])dr[colName]));
                }

                colName = "notice_tx_shps_obj";
                if (dr[colName] != null && dr[colName] != DBNull.Value)
                {
                    le.Maximize(UtilitiesGIS.GetLocationExtent((byte[])dr[colName]));
                }

                colName = "common_rx_pts_obj";
                if (dr[colName] != null && dr[colName] != DBNull.Value)
                {
                    le.Maximize(UtilitiesGIS.GetLocationExtent((byte[])dr[colName]));
                }

                colName = "common_rx_shps_obj";
                if (dr[colName] != null && dr[colName] != DBNull.Value)
                {
                    le.Maximize(UtilitiesGIS.GetLocationExtent((byte[])dr[colName]));
                }

                colName = "notice_rx_shps_obj";
                if (dr[colName] != null && dr[colName] != DBNull.Value)
                {
                    le.Maximize(UtilitiesGIS.GetLocationExtent((byte[])dr[colName]));
                }

                // If no column was set, these take whatever LocationExtent holds after
                // construction.
                dr["long_min_rdn"] = le.longMin_rdn;
                dr["long_max_rdn"] = le.longMax_rdn;
                dr["lat_min_rdn"] = le.latMin_rdn;
                dr["lat_max_rdn"] = le.latMax_rdn;

                #endregion get extent

                // The row is added only after the extent is filled; an exception anywhere in the
                // loop leaves earlier rows already in dt.
                dt.Rows.Add(dr);
            }
            #endregion new way

            #region logs
            {
                // Unhandled is the total minus all counters, e.g. 10 terrakeys with 4 zones, 3
                // small circles and 2 point links gives 1. A transmit point with no receive site
                // adds to no counter, while a mixed receive list can add to two, so the figure can
                // go below zero.
                string ss = "Total tks: " + osgsByTerrakey.Count + "\nUnhandled tks: " + (osgsByTerrakey.Count - j_ztt - i_i - j - k - j_pt - j_pt1 - j_j)
                    + "\nDana's circles: " + i_i
                    + "\nDana's circles missing: " + j
                    + "\nSmall circles: " + j_pt
                    + "\nLines 1-1/1-N: " + j_j
                    + "\nZones: " + k
                    + "\nMultipoints: " + j_pt1
                    + "\nMulticircles: " + j_ztt;
            }
            #endregion logs
        }

        /// <summary>
        /// Fills the four dictionaries for CopyToDataTable: gx from the border file, px, rx and tx
        /// from three database queries, and then each source file writes shpFromFile onto circle
        /// entries inside px, rx and tx.
        /// </summary>
        protected void GetAreas(String[] sourceFiles, Dictionary<int, double> osLookup, ref Dictionary<string, byte[]> gx, ref Dictionary<int, List<OSGeo>> px, ref Dictionary<int, List<OSGeo>> rx, ref Dictionary<int, List<OSGeo>> tx)
        {
            #region gx
            // Replaces whatever gx held on entry.
            gx = UtilitiesGIS.GetBordersAsContourShps(fileCntbnds);
            #endregion gx

            #region other files
            // Each GetGeoInfo call closes the connection in its finally block, and the next call
            // opens it again.
            px = GetGeoInfo(Site.Principal, m_ConnectionIn, isMSDE, isUHF);
            rx = GetGeoInfo(Site.SecondaryRx, m_ConnectionIn, isMSDE, isUHF);
            tx = GetGeoInfo(Site.SecondaryTx, m_ConnectionIn, isMSDE, isUHF);

            FileStream fs = null;
            StreamReader sr = null;
            // Files are read in array order; if a terrakey appears in more than one file, the
            // later block replaces the earlier shape.
            foreach (String sourceFile in sourceFiles)
            {
                fs = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs, System.Text.Encoding.Default);

                // GetShpFromFile works on the same OSGeo instances that GetAreas returns, so the
                // shapes reach CopyToDataTable through those objects.
                GetShpFromFile(sr, osLookup, px, rx, tx);
                sr.Close();
                fs.Close();
            }
            #endregion other files
        }

        /// <summary>
        /// Gets shapefile coordinates from flat file.
        /// </summary>
        private void exportServiceAreaForAdmGeo(StreamReader sr, Dictionary<int, double> osLookup, System.Data.DataTable dt)
        {
            #region set vars
            DataRow dr = null;

            // Scratch buffer reused for every block; a block may hold at most 5000 points.
            DoublesAndBytes[] xs = new DoublesAndBytes[5000];

            byte[] buffer = null;
            #endregion set vars

            #region reading file
            // Same fixed-width layout as GetShpFromFile, but each block becomes a row with
            // terrakey and shp_obj instead of being attached to an OSGeo.
            while (sr.Peek() > -1)
            {
                String s = sr.ReadLine();

                // Header lines are longer than 20 characters and have no space at column 0 or
                // column 20; the point lines that follow each header are consumed by the inner
                // loop.
                if (s.Length > 20)
                {
                    String s2 = (s.Substring(20));

                    if (!s.StartsWith(" ") && !s2.StartsWith(" "))
                    {
                        String ctry = s.Substring(0, 3).Trim();
                        String zone_id = s.Substring(3, 3).Trim();
                        // The terrakey is in columns 6 to 14; a blank or non-numeric field throws
                        // a FormatException.
                        int terrakey = int.Parse(s.Substring(6, 9).Trim());

                        if (!osLookup.ContainsKey(terrakey))
                        {
                            throw new Exception("ResultFileReader_CoverageOS01_" + (this.isUHF ? "u" : "v") + ": cannot find freq for terrakey: " + terrakey);
                        }
                        String rx = s.Substring(37, 3).Trim();
                        String geo_pt_ns = s.Substring(42, 5).Trim();
                        // Columns 42 to 46 give how many point lines follow the header.
                        int geo_pt_n = int.Parse(geo_pt_ns);
                        int xsi = 0;
                        // Stops early at end of file, so xsi holds the number of points actually
                        // read and may be below geo_pt_n.
                        for (; sr.Peek() > -1 && xsi < geo_pt_n; xsi++)
                        {
                            s = sr.ReadLine();
                            // Both values are parsed with the invariant culture, so the file must
                            // use '.' as its decimal separator whatever the machine locale is.
                            String latDec_rdns = s.Substring(9, 9).Trim();
                            double latDec_rdn = double.Parse(latDec_rdns, System.Globalization.CultureInfo.InvariantCulture);
                            String longDec_rdns = s.Substring(18, 9).Trim();
                            double longDec_rdn = double.Parse(longDec_rdns, System.Globalization.CultureInfo.InvariantCulture);

                            xs[xsi] = new DoublesAndBytes();
                            xs[xsi].lon = latDec_rdn; xs[xsi].lat = longDec_rdn;
                        }
                        dr = dt.NewRow();
                        dr["terrakey"] = terrakey;

                        #region shpsForTuple
                        {
                            // Sixteen bytes per point, e.g. 3 points give 48 bytes, and the third
                            // point fills bytes 32 to 47 from b0 to b15 in order.
                            buffer = new Byte[16 * xsi];
                            for (int ixsi = 0; ixsi < xsi; ixsi++)
                            {
                                buffer[16 * ixsi] = xs[ixsi].b0;
                                buffer[16 * ixsi + 1] = xs[ixsi].b1;
                                buffer[16 * ixsi + 2] = xs[ixsi].b2;
                                buffer[16 * ixsi + 3] = xs[ixsi].b3;
                                buffer[16 * ixsi + 4] = xs[ixsi].b4;
                                buffer[16 * ixsi + 5] = xs[ixsi].b5;
                                buffer[16 * ixsi + 6] = xs[ixsi].b6;
                                buffer[16 * ixsi + 7] = xs[ixsi].b7;
                                buffer[16 * ixsi + 8] = xs[ixsi].b8;
                                buffer[16 * ixsi + 9] = xs[ixsi].b9;
                                buffer[16 * ixsi + 10] = xs[ixsi].b10;
                                buffer[16 * ixsi + 11] = xs[ixsi].b11;
                                buffer[16 * ixsi + 12] = xs[ixsi].b12;
                                buffer[16 * ixsi + 13] = xs[ixsi].b13;
                                buffer[16 * ixsi + 14] = xs[ixsi].b14;
                                buffer[16 * ixsi + 15] = xs[ixsi].b15;
                            }
                        }
                        #endregion shpsForTuple

                        // The target table needs a shp_obj column; none of the columns set up in
                        // the constructor has that name.
                        dr["shp_obj"] = buffer;

                        dt.Rows.Add(dr);
                    }
                }
            }
            #endregion reading file
        }
    
        /// <summary>
        /// Parses fixed-width blocks (a header line, then geo_pt_n point lines) and stores the
        /// packed points on the one circle entry chosen for the header's terrakey. A block whose
        /// terrakey is not in osLookup, or for which no suitable circle is found, throws and stops
        /// reading.
        /// </summary>
        private void GetShpFromFile(StreamReader sr, Dictionary<int, double> osLookup, Dictionary<int, List<OSGeo>> px,
            Dictionary<int, List<OSGeo>> rx, Dictionary<int, List<OSGeo>> tx)
        {
            // Reused across blocks, so a block may hold at most 5000 points; only the first xsi
            // entries are copied out.
            DoublesAndBytes[] xs = new DoublesAndBytes[5000];
            while (sr.Peek() > -1)
            {
                String s = sr.ReadLine();

                // Header test: longer than 20 characters, with no space at column 0 or at column
                // 20; other lines outside a block are skipped.
                if (s.Length > 20)
                {
                    String s2 = s.Substring(20);

                    if (!s.StartsWith(" ") && !s2.StartsWith(" "))
                    {
                        int terrakey = int.Parse(s.Substring(6, 9).Trim());

                        // The error text ends in "u" or "v" according to isUHF.
                        if (!osLookup.ContainsKey(terrakey))
                        {
                            throw new Exception("ResultFileReader_CoverageOS01_" + (this.isUHF ? "u" : "v") + ": cannot find freq for terrakey: " + terrakey);
                        }

                        string rxstring = s.Substring(37, 3).Trim();
                        string geo_pt_ns = s.Substring(42, 5).Trim();
                        // Count of point lines that follow; the latitude/longitude fields sit at
                        // columns 9 to 17 and 18 to 26 of each point line.
                        int geo_pt_n = int.Parse(geo_pt_ns);
                        int xsi = 0;
                        // End of file ends the loop early, leaving xsi below geo_pt_n.
                        for (; sr.Peek() > -1 && xsi < geo_pt_n; xsi++)
                        {
                            s = sr.ReadLine();
                            string latDec_rdns = s.Substring(9, 9).Trim();
                            double latDec_rdn = double.Parse(latDec_rdns, System.Globalization.CultureInfo.InvariantCulture);
                            string longDec_rdns = s.Substring(18, 9).Trim();
                            double longDec_rdn = double.Parse(longDec_rdns, System.Globalization.CultureInfo.InvariantCulture);

                            xs[xsi] = new DoublesAndBytes();
                            xs[xsi].lon = latDec_rdn; xs[xsi].lat = longDec_rdn;
                        }

                        OSGeo geoPosition = null;

                        // The target depends on which of the three dictionaries hold the terrakey:
                        // the principal is preferred when it is a single circle, otherwise the one
                        // secondary side present must be a single circle.
                        bool isPxOk = px.ContainsKey(terrakey);
                        bool isTxOk = tx.ContainsKey(terrakey);
                        bool isRxOk = rx.ContainsKey(terrakey);

                        #region 3 cases
                        // Principal only: it must be a single circle.
                        if (isPxOk && !isRxOk && !isTxOk)
                        {
                            geoPosition = (px[terrakey].Count == 1 && px[terrakey][0].geo_type == (int)ReqUtil.GEOS_TYPES.CIRCLE) ? px[terrakey][0] : null;
                        }
                        else if (isPxOk && isRxOk && !isTxOk)
                        {
                            // Principal plus receive: the principal circle wins, otherwise the
                            // single receive circle is used.
                            if (px[terrakey].Count == 1 && px[terrakey][0].geo_type == (int)ReqUtil.GEOS_TYPES.CIRCLE)
                            { geoPosition = px[terrakey][0]; }
                            else
                            {
                                geoPosition = (rx[terrakey].Count == 1 && rx[terrakey][0].geo_type == (int)ReqUtil.GEOS_TYPES.CIRCLE) ? rx[terrakey][0] : null;
                            }
                        }
                        else if (isPxOk && !isRxOk)
                        {
                            // Principal plus transmit: the same rule, falling back to the transmit
                            // side.
                            if (isTxOk)
                            {
                                if (px[terrakey].Count == 1 && px[terrakey][0].geo_type == (int)ReqUtil.GEOS_TYPES.CIRCLE)
                                { geoPosition = px[terrakey][0]; }
                                else
                                {
                                    geoPosition = (tx[terrakey].Count == 1 && tx[terrakey][0].geo_type == (int)ReqUtil.GEOS_TYPES.CIRCLE) ? tx[terrakey][0] : null;
                                }
                            }
                        }
                        #endregion 3 cases

                        // Reached when none of the cases matched, for instance when all three
                        // sides hold the terrakey or the principal is missing, or when the chosen
                        // side is not a single circle.
                        if (geoPosition == null)
                        {
                            throw new Exception("What to do?");
                        }
                        else
                        {
                            #region shpsForTuple
                            {
                                // A new array replaces any earlier shape on this OSGeo, at 16
                                // bytes per point read.
                                geoPosition.shpFromFile = new byte[16 * xsi];
                                for (int ixsi = 0; ixsi < xsi; ixsi++)
                                {
                                    geoPosition.shpFromFile[16 * ixsi] = xs[ixsi].b0;
                                    geoPosition.shpFromFile[16 * ixsi + 1] = xs[ixsi].b1;
                                    geoPosition.shpFromFile[16 * ixsi + 2] = xs[ixsi].b2;
                                    geoPosition.shpFromFile[16 * ixsi + 3] = xs[ixsi].b3;
                                    geoPosition.shpFromFile[16 * ixsi + 4] = xs[ixsi].b4;
                                    geoPosition.shpFromFile[16 * ixsi + 5] = xs[ixsi].b5;
                                    geoPosition.shpFromFile[16 * ixsi + 6] = xs[ixsi].b6;
                                    geoPosition.shpFromFile[16 * ixsi + 7] = xs[ixsi].b7;
                                    geoPosition.shpFromFile[16 * ixsi + 8] = xs[ixsi].b8;
                                    geoPosition.shpFromFile[16 * ixsi + 9] = xs[ixsi].b9;
                                    geoPosition.shpFromFile[16 * ixsi + 10] = xs[ixsi].b10;
                                    geoPosition.shpFromFile[16 * ixsi + 11] = xs[ixsi].b11;
                                    geoPosition.shpFromFile[16 * ixsi + 12] = xs[ixsi].b12;
                                    geoPosition.shpFromFile[16 * ixsi + 13] = xs[ixsi].b13;
                                    geoPosition.shpFromFile[16 * ixsi + 14] = xs[ixsi].b14;
                                    geoPosition.shpFromFile[16 * ixsi + 15] = xs[ixsi].b15;
                                }
                            }
                            #endregion shpsForTuple
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs one query for the given site and groups the result by terrakey, one OSGeo per row;
        /// a geometry with several fxm_geo_pt rows yields several entries under the same key.
        /// </summary>
        private static Dictionary<int, List<OSGeo>> GetGeoInfo(Site site, System.Data.IDbConnection m_ConnectionIn,
            bool isMSDE, bool isUHF)
        {
            #region query
            string q = null;
            if (site == Site.Principal)
            {
                // Principal rows come from fxm_terra with ant_key fixed at 0 and three extra
                // columns (notice_typ, freq_min, freq_max). freq_assgn must be above 300 when
                // isUHF is set and below it otherwise, so exactly 300 matches neither.
                q = "SELECT fxm_terra.terrakey, 0 as ant_key, fxm_terra.geo_key, fxm_geo.geo_type, " +
                " fxm_geo.ctry, fxm_geo.zone_id, fxm_geo.site_name, fxm_geo.radius, fxm_geo_pt.geo_pt, " +
                " fxm_geo_pt.long_dec, fxm_geo_pt.lat_dec, fxm_terra.notice_typ, fxm_terra.freq_min, fxm_terra.freq_max " +
                " FROM (fxm_terra INNER JOIN fxm_geo ON fxm_terra.geo_key = fxm_geo.geo_key) " +
                " LEFT JOIN fxm_geo_pt ON fxm_geo.geo_key = fxm_geo_pt.geo_key " +
                " WHERE fxm_terra.freq_assgn " + (isUHF ? ">" : "<") + " 300 ";
            }
            else
            {
                // Secondary rows come from fxm_rx or fxm_tx with the same first eleven column
                // positions, so the reads by index below work for all three sites.
                q =
                "SELECT " + ((site == Site.SecondaryRx) ? "fxm_rx" : "fxm_tx") + ".terrakey, " + ((site == Site.SecondaryRx) ? "fxm_rx" : "fxm_tx") + ".ant_key, " + ((site == Site.SecondaryRx)
                ? "fxm_rx" : "fxm_tx") + ".geo_key, fxm_geo.geo_type,  fxm_geo.ctry, fxm_geo.zone_id, fxm_geo.site_name, fxm_geo.radius, fxm_geo_pt.geo_pt,  fxm_geo_pt.long_dec, fxm_geo_pt.lat_dec " +
                " FROM (fxm_geo LEFT JOIN fxm_geo_pt ON fxm_geo.geo_key = fxm_geo_pt.geo_key) " +
                " INNER JOIN " + ((site == Site.SecondaryRx) ? "fxm_rx" : "fxm_tx") + " ON fxm_geo.geo_key = " + ((site == Site.SecondaryRx) ? "fxm_rx" : "fxm_tx") + ".geo_key ";
            }
            #endregion query

            #region db stuff
            System.Data.IDbCommand dbCommand;
            // The connection must be an OleDbConnection when isMSDE is false and a SqlConnection
            // when it is true, or the cast throws.
            if (!isMSDE)
                dbCommand = new System.Data.OleDb.OleDbCommand(q, (System.Data.OleDb.OleDbConnection)m_ConnectionIn);
            else 
                dbCommand = new global::System.Data.SqlClient.SqlCommand(q, (global::System.Data.SqlClient.SqlConnection)m_ConnectionIn);
            // Opens only when needed; the finally block closes it whether it was open before or
            // not.
            if (m_ConnectionIn.State != ConnectionState.Open) { m_ConnectionIn.Open(); }
            int terrakey = 0;
            #endregion db stuff

            #region read db
            Dictionary<int, List<OSGeo>> osGeoList = null;
            try
            {
                System.Data.IDataReader dataReader = dbCommand.ExecuteReader();

                osGeoList = new Dictionary<int, List<OSGeo>>();

                while (dataReader.Read()) //site
                {
                    // Values are read by column index and direct cast, so a DBNull in terrakey,
                    // ant_key, geo_key or a needed point column throws InvalidCastException.
                    terrakey = (int)dataReader.GetValue(0);
                    int ant_key = (int)dataReader.GetValue(1);
                    int geo_key = (int)dataReader.GetValue(2);
                    String geo_type_s = ((string)dataReader.GetValue(3)).Trim();
                    int geo_type = ReqUtil.GetGeoType(geo_type_s);
                    int geo_pt = 0;
                    // -200 is the default for radius, longitude and latitude; zones keep it for
                    // the coordinates and only circles read a radius.
                    double rx = -200;
                    double lon = -200;
                    double lat = -200;

                    // An unrecognised type string stops the whole read.
                    if (geo_type == ReqUtil.GEO_UNKNOWN) throw new Exception("Unknown geo_type: " + geo_type_s);
                    String ctry = null;
                    String zone_id = "";
                    switch (geo_type)
                    {
                        // Points keep an optional country and a second string from column 6; empty
                        // or blank values leave ctry null and zone_id empty.
                        case (int)ReqUtil.GEOS_TYPES.POINT:
                            if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dataReader.GetValue(4)))
                            {
                                ctry = ((string)dataReader.GetValue(4)).Trim();
                            }
                            if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dataReader.GetValue(6)))
                            {
                                zone_id = ((string)dataReader.GetValue(6)).Trim();
                            }
                            break;
                        // The radius is stored in the variable named rx.
                        case (int)ReqUtil.GEOS_TYPES.CIRCLE:
                            rx =  (double)dataReader.GetValue(7);
                            break;
                        // A zone needs a country from column 4 or, if that is blank, from column
                        // 5; otherwise it throws.
                        case (int)ReqUtil.GEOS_TYPES.ZONE:
                            if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dataReader.GetValue(4)))
                            { ctry = ((string)dataReader.GetValue(4)).Trim(); }
                            else if (!GenericDataUtils.IsNullOrZeroLengthOrSpacesString(dataReader.GetValue(5)))
                            { ctry = ((string)dataReader.GetValue(5)).Trim(); }
                            else throw new Exception("Unknown ctry");
                            break;
                    }
                    // Zones skip the point columns because the left join can leave them null;
                    // every other type needs a joined point row.
                    if (geo_type != (int)ReqUtil.GEOS_TYPES.ZONE)
                    {
                        geo_pt = (int)dataReader.GetValue(8);
                        lon = (double)dataReader.GetValue(9);
                        lat = (double)dataReader.GetValue(10);
                    }
                    bool isTx = false;
                    // A principal's direction comes from its notice_typ; a secondary's direction
                    // is set by the site it was queried for.
                    if (site == Site.Principal)
                    {
                        string notice_typ = ((string)dataReader.GetValue(11)).Trim();
                        isTx = ReqUtil.IsPrincipalSiteTx(notice_typ);
                    }
                    else
                    {
                        isTx = (site == Site.SecondaryTx);
                    }
                    OSGeo osgeo = null;
                    // The constructor overload depends on the type: zone with country, circle with
                    // radius and centre, point with country and zone_id, point list with its GeoPt
                    // position.
                    switch (geo_type)
                    {
                        case (int)ReqUtil.GEOS_TYPES.ZONE:
                            osgeo = new OSGeo(terrakey, geo_key, ant_key, isTx, ctry);
                            break;
                        case (int)ReqUtil.GEOS_TYPES.CIRCLE:
                            osgeo = new OSGeo(terrakey, geo_key,ant_key, isTx, geo_pt, rx, lon, lat);
                            break;
                        case (int)ReqUtil.GEOS_TYPES.POINT:
                            osgeo = new OSGeo(terrakey, geo_key,ant_key, isTx, geo_pt, ctry, zone_id, lon, lat);
                            break;
                        case (int)ReqUtil.GEOS_TYPES.POINT_LIST:
                            osgeo = new OSGeo(terrakey, geo_key,ant_key, isTx, geo_pt, lon, lat);
                            break;
                    }
                    #region extra stuff for tx or rx
                    // Only the principal query returns frequency columns 12 and 13.
                    if (site == Site.Principal)
                    {
                        osgeo.freq_min = (double)dataReader.GetValue(12);
                        osgeo.freq_max = (double)dataReader.GetValue(13);
                    }
                    #endregion extra stuff for tx or rx
                    // Rows are added to the list in reader order, and that order decides how
                    // CopyToDataTable fills its plain-point array.
                    if (osGeoList.ContainsKey(terrakey))
                    {
                        osGeoList[terrakey].Add(osgeo);
                    }
                    else
                    {
                        osGeoList.Add(terrakey, new List<OSGeo>(new OSGeo[] { osgeo }));
                    }
                }
                dataReader.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closes the connection even after a failure, so later callers have to open it
                // again.
                m_ConnectionIn.Close();
            }
            #endregion read db

            // Returns null only if the query throws before the dictionary is created, and in that
            // case the exception propagates instead.
            return osGeoList;
        }

        /// <summary>
        /// Runs the two steps in order on local dictionaries; the principal dictionary px is what
        /// CopyToDataTable iterates.
        /// </summary>
        protected override void GetAreasAndCopyToDataTable(String[] sourceFiles, DataTable dt)
        {
            #region vars
            Dictionary<string, byte[]> gx = null;
            Dictionary<int, List<OSGeo>> px = null;
            Dictionary<int, List<OSGeo>> rx = null;
            Dictionary<int, List<OSGeo>> tx = null;
            #endregion vars
            GetAreas(sourceFiles, lookup, ref gx, ref px, ref rx, ref tx);
            CopyToDataTable(dt, gx, px, rx, tx);
        }

        /// <summary>
        /// Selects which query GetGeoInfo builds and how it sets isTx.
        /// </summary>
        public enum Site { Principal = 1, SecondaryTx = 2, SecondaryRx = 3 };
    }
}
