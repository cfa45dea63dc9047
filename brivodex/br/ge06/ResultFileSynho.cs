/*
 * Converts coordination results between fixed-width text records and in-memory or database form.
 * Rewriters derived from ResultFileRewriter_x4 override Rewrite to format each record's object
 * array as one fixed-width line, blanking middle columns when a flag value is positive, and
 * advance the inherited id counter. The digital variant also opens a second file that stays open
 * for the whole base rewrite. Writers derived from ResultFileWriter override Write to dump
 * frequency ranges, linked lookups and synthesis inputs from requirement arrays or lookups. A
 * coverage reader joins service-area polygons read from result files with positions queried from
 * fmtv_terra, while AdmGeoPair and TableForDiff act as lookup keys and as descriptors for
 * comparing tables.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Iesi.Collections;
using System.Collections.Concurrent;

using brivodex.br.ge06.utils;
using brivodex.br.ge06.data;


using Debug = System.Diagnostics.Debug;

namespace brivodex.br.ge06
{

    /*
     * These will write out most rrc_result_os_incompat. We don't output these for coordination with Digital.
     */
    public abstract class ResultFileRewriter_os_incompat : ResultFileRewriter_x4
    {
        /// <summary>
        /// Hands every argument to the base unchanged and names the output tables, the VHF table
        /// first and the UHF table second.
        /// </summary>
        public ResultFileRewriter_os_incompat(LinkedReq[] lqs, Dictionary<string, OSReq> os, Dictionary<string, DigitalReq> _digLookupByAdmRefId, 
            System.Collections.Hashtable _coordOther, Dictionary<int, double> freq, bool _isUHF, ImportStats iStats, int id, bool _ignoreMissingTk)
            : base(lqs, os, _digLookupByAdmRefId, _coordOther, freq, _isUHF, iStats, id, _ignoreMissingTk)
        {
            this.TABLE = new string[] { "rrc_result_os_incompat_VHF", "rrc_result_os_incompat_UHF" };
        }

        /// <summary>
        /// Expects at least 15 values, and objs[7] must be a boxed int, otherwise the unboxing cast
        /// throws. Positive widths right-align a value and negative widths left-align it.
        /// </summary>
        protected override void Rewrite(StreamWriter sw, params Object[] objs)
        {
            // A positive flag replaces slots 8, 9 and 10 (widths 7, 6 and 6) with 19 spaces, so
            // the later columns stay at the same positions. Otherwise all 15 values are printed.
            if ((int)objs[7] > 0)
            {
                sw.WriteLine("{0,8}{1,8}{2,2}{3,-3}{4,8}{5,-8}{6,-8}{7,1}                   {11,1}{12,1}{13,7}{14,1}", objs);
            }
            else
            {
                sw.WriteLine("{0,8}{1,8}{2,2}{3,-3}{4,8}{5,-8}{6,-8}{7,1}{8,7}{9,6}{10,6}{11,1}{12,1}{13,7}{14,1}", objs);
            }
            // Advances the inherited id once per written line.
            id++;
        }
    }

    /// <summary>
    /// Passes true as the UHF flag and stores the three footnote lookup arrays in inherited fields.
    /// It differs from the VHF writer with the same direction value only in that flag.
    /// </summary>
    public class ResultFileRewriter_64_UHF : ResultFileRewriter_os_incompat
    {
        public ResultFileRewriter_64_UHF(LinkedReq[] lqs, Dictionary<string, OSReq> os, Dictionary<string, DigitalReq> digLookupByAdmRefIdUHF, 
            System.Collections.Hashtable _coordOther, Dictionary<int, double> freq, ImportStats iStats, int id, bool _ignoreMissingTk,
            Dictionary<string, int>[] _osFootnoteAssignIdsTx, Dictionary<string, int>[] _osFootnoteAssignIdsRx, Dictionary<AdmGeoPair, int>[] _osFootnoteAdms)
            : base(lqs, os, digLookupByAdmRefIdUHF, _coordOther, freq, true, iStats, id, _ignoreMissingTk)
        {
            this.osFootnoteAssignIdsTx = _osFootnoteAssignIdsTx;
            this.osFootnoteAssignIdsRx = _osFootnoteAssignIdsRx;
            this.osFootnoteAdms = _osFootnoteAdms;
            direction = 64;
        }

    }

    /// <summary>
    /// Same as the UHF writer above, except that direction is set to 84.
    /// </summary>
    public class ResultFileRewriter_84_UHF : ResultFileRewriter_os_incompat
    {
        public ResultFileRewriter_84_UHF(LinkedReq[] lqs, Dictionary<string, OSReq> os, Dictionary<string, DigitalReq> digLookupByAdmRefIdUHF, 
            System.Collections.Hashtable _coordOther, Dictionary<int, double> freq, ImportStats iStats, int id, bool _ignoreMissingTk,
            Dictionary<string, int>[] _osFootnoteAssignIdsTx, Dictionary<string, int>[] _osFootnoteAssignIdsRx, Dictionary<AdmGeoPair, int>[] _osFootnoteAdms)
            : base(lqs, os, digLookupByAdmRefIdUHF, _coordOther, freq, true, iStats, id, _ignoreMissingTk)
        {
            this.osFootnoteAssignIdsTx = _osFootnoteAssignIdsTx;
            this.osFootnoteAssignIdsRx = _osFootnoteAssignIdsRx;
            this.osFootnoteAdms = _osFootnoteAdms;
            direction = 84;
        }
    }

    /// <summary>
    /// Passes false as the UHF flag. The three footnote arrays are stored exactly as in the UHF
    /// writers.
    /// </summary>
    public class ResultFileRewriter_64_VHF : ResultFileRewriter_os_incompat
    {
        public ResultFileRewriter_64_VHF(LinkedReq[] lqs, Dictionary<string, OSReq> os, Dictionary<string, DigitalReq> digLookupByAdmRefIdVHF, 
            System.Collections.Hashtable _coordOther, Dictionary<int, double> freq, ImportStats iStats, int id, bool _ignoreMissingTk,
            Dictionary<string, int>[] _osFootnoteAssignIdsTx, Dictionary<string, int>[] _osFootnoteAssignIdsRx, Dictionary<AdmGeoPair, int>[] _osFootnoteAdms)
            : base(lqs, os, digLookupByAdmRefIdVHF, _coordOther, freq, false, iStats, id, _ignoreMissingTk)
        {
            this.osFootnoteAssignIdsTx = _osFootnoteAssignIdsTx;
            this.osFootnoteAssignIdsRx = _osFootnoteAssignIdsRx;
            this.osFootnoteAdms = _osFootnoteAdms;
            direction = 64;
        }
    }

    /// <summary>
    /// VHF counterpart of the 84 UHF writer; only the UHF flag passed to the base differs.
    /// </summary>
    public class ResultFileRewriter_84_VHF : ResultFileRewriter_os_incompat
    {
        public ResultFileRewriter_84_VHF(LinkedReq[] lqs, Dictionary<string, OSReq> os, Dictionary<string, DigitalReq> digLookupByAdmRefIdVHF, 
            System.Collections.Hashtable _coordOther, Dictionary<int, double> freq, ImportStats iStats, int id, bool _ignoreMissingTk,
            Dictionary<string, int>[] _osFootnoteAssignIdsTx, Dictionary<string, int>[] _osFootnoteAssignIdsRx, Dictionary<AdmGeoPair, int>[] _osFootnoteAdms)
            : base(lqs, os, digLookupByAdmRefIdVHF, _coordOther, freq, false, iStats, id, _ignoreMissingTk)
        {
            this.osFootnoteAssignIdsTx = _osFootnoteAssignIdsTx;
            this.osFootnoteAssignIdsRx = _osFootnoteAssignIdsRx;
            this.osFootnoteAdms = _osFootnoteAdms;
            direction = 84;
        }
    }

    /**
     * Used to write rrc_result_dig_incompat_u/v
     * and we have a secondary write to write ignored links to a file.
     */
    public class ResultFileRewriter_dig_incompat : ResultFileRewriter_x4
    {
        /// <summary>
        /// Path of the secondary output. It is opened only for the duration of
        /// ReadAndRewriteResultFile.
        /// </summary>
        private string fileNameIgnored;
        /// <summary>
        /// Sets direction to 74 and lists the table names with VHF first and UHF second, the same
        /// order used by the os_incompat writers.
        /// </summary>
        public ResultFileRewriter_dig_incompat(LinkedReq[] lqs, Dictionary<string, DigitalReq> digLookupByAdmRefId, bool _isUHF, ImportStats iStats,
            string _fileNameIgnored, int VARIANT, System.Collections.Hashtable poTerrakeys, bool skipNoCommonAvCh)
            : base(lqs, digLookupByAdmRefId, _isUHF, iStats, 1, VARIANT, poTerrakeys, skipNoCommonAvCh)
        {
            fileNameIgnored = _fileNameIgnored;
            direction = 74;
            this.TABLE = new string[] { "rrc_result_dig_incompat_VHF", "rrc_result_dig_incompat_UHF" };
        }

        /// <summary>
        /// Creates the ignored-links file, or truncates it if it exists, and exposes its writer
        /// through swIgnored while the base rewrite runs. The finally block closes the writer and
        /// the stream whether the rewrite returns or throws, so swIgnored is usable only during the
        /// base call.
        /// </summary>
        public override int ReadAndRewriteResultFile(string dir, string filter, string newFile, System.Collections.Hashtable tables2files)
        {
            FileStream fso = null;
            
            try
            {
                fso = new FileStream(fileNameIgnored, FileMode.Create, FileAccess.Write);
                swIgnored = new StreamWriter(fso, System.Text.Encoding.Default);

                // The value returned is whatever the base rewrite reports.
                return base.ReadAndRewriteResultFile(dir, filter, newFile, tables2files);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (swIgnored != null)
                    swIgnored.Close();
                if (fso != null)
                    fso.Close();
            }
        }

        /// <summary>
        /// UHF records carry 14 values (slots 0 to 13) and VHF records carry 15 (slots 0 to 14);
        /// the extra VHF value is a six-wide field at slot 9. In both bands objs[5] is a boxed int
        /// flag.
        /// </summary>
        protected override void Rewrite(StreamWriter sw, params Object[] objs)
        {
            if (isUHF)
            {
                if ((int)objs[5] > 0)
                {
                    // When the flag is positive, slots 6 to 8 (7 + 6 + 6 characters) become 19
                    // spaces, so the remaining columns stay aligned.
                    sw.WriteLine("{0,8}{1,8}{2,-3}{3,8}{4,-3}{5,1}                   {9,1}{10,1}{11,7}{12,7}{13,1}", objs);
                }
                else
                {
                    sw.WriteLine("{0,8}{1,8}{2,-3}{3,8}{4,-3}{5,1}{6,7}{7,6}{8,6}{9,1}{10,1}{11,7}{12,7}{13,1}", objs);
                }
            }
            else // VHF
            {
                if ((int)objs[5] > 0)
                {
                    // When the flag is positive, slots 6 to 9 (7 + 6 + 6 + 6 characters) become 25
                    // spaces.
                    sw.WriteLine("{0,8}{1,8}{2,-3}{3,8}{4,-3}{5,1}                         {10,1}{11,1}{12,7}{13,7}{14,1}", objs);
                }
                else
                {
                    sw.WriteLine("{0,8}{1,8}{2,-3}{3,8}{4,-3}{5,1}{6,7}{7,6}{8,6}{9,6}{10,1}{11,1}{12,7}{13,7}{14,1}", objs);
                }
            }
            // write out a table for the coordination with digital step: rrc_result_dig_incompat
            // write length and latitude. For UHF:
/*
         A B C D E F         G H I J      K L M N         O P Q R        S T U V         W X         Y Z
         OS1 OSADM      CV  CLASS  DIG1 DIGADM    DIGCV  CLASS2   CPR  LONG2DEC LAT2DEC REC11 REC12 TICV LONGDEC LATDEC  OSX  PPM
      r     8              1   3      8            1       3      1      7        6       1      1   0      7       7    0    1   
for VHF:
         OS1 OSADM      CV  CLASS  DIG1 DIGADM    DIGCV  CLASS2   LONG2DEC LAT2DEC REC11 REC12 TICV LONGDEC LATDEC  OSX  PPM
      r     8              1   3      8            1       3        7        6        6      1       0    7       7    0    1   
*/
            id++;
        }
    }

    /*
     *  Reads the digital coverage areas into the rrc_result_cov_digital_* layers.
     */
    public class ResultFileReader_CoverageDigital : ResultFileReader_Coverage
    {
        /// <summary>
        /// Digital requirements keyed by terrakey. This lookup limits both the service areas read
        /// from files and the geo rows kept from the database.
        /// </summary>
        private Dictionary<int, DigitalReq> lookup;
        public ResultFileReader_CoverageDigital(string dbName, bool _isMSDE, bool _isUHF, System.Data.IDbConnection _ConnectionIn, System.Collections.Generic.Dictionary<int, DigitalReq> _lookup)
            : base(dbName, _isMSDE, _isUHF, _ConnectionIn)
        {
            lookup = _lookup;

            // These fields are static, so the column layout set here applies to every
            // ResultFileReader_Coverage from this point on, not only to this instance.
            ResultFileReader_Coverage.SHP_OBJ_CREATE_QUERY_2 = " (terrakey int, tx_pt_obj image, rx_shps_obj image )";
            ResultFileReader_Coverage.SHP_OBJ_SELECT_QUERY_1 = "SELECT terrakey, tx_pt_obj, rx_shps_obj FROM  ";

            LAYER = new string[]{"rrc_result_cov_digital_v", "rrc_result_cov_digital_u"};
            PK = "terrakey";
        }

        /// <summary>
        /// Writes one row per area. Only DS1 and DT1 notices get a packed point, because only those
        /// carry real coordinates; other notices hold -200 from GetGeoInfo. Every row gets the
        /// packed shape built in GetAreas.
        /// </summary>
        protected void CopyToDataTable(DataTable dt, List<DigitalGeo> areas)
        {
            foreach (DigitalGeo d in areas)
            {
                DataRow row = dt.NewRow();
                row["terrakey"] = d.terrakey;
                if (d.notice_type == ReqUtil.NOTICE_TYPE_DS1 || d.notice_type == ReqUtil.NOTICE_TYPE_DT1)
                {
                    row["tx_pt_obj"] = UtilitiesGIS.Pack(d.LongDec, d.LatDec);
                }
                row["rx_shps_obj"] = d.shpFromFile;
                dt.Rows.Add(row);
            }
        }

        /// <summary>
        /// Reads polygons from the files and groups them by terrakey, so each requirement yields
        /// exactly one row. For example, three polygons with terrakey 42 produce one DigitalGeo for
        /// 42 that holds a single merged shape.
        /// </summary>
        protected List<DigitalGeo> GetAreas(string[] sourceFiles)
        {
            List<DigitalServiceArea> serviceAreas = ResultFileReader_CoverageRRCD_dig.GetServiceAreas(sourceFiles, lookup, isUHF);
            // This call opens the connection if needed and closes it again before returning.
            Dictionary<int, DigitalGeo> geos = GetGeoInfo(m_ConnectionIn, isMSDE, lookup);

            // pull together all polys with the same terrakey.
            // We do this in the code because we can't trust SQL to preserve order while loading to the DB
            // the below solution is not well written, but since its called once per coordination, it doesnt justify the extra effort
            Dictionary<int, List<DigitalServiceArea>> areasByTerrakey = new Dictionary<int, List<DigitalServiceArea>>();
            // Grouping happens in memory because the order of rows loaded into the database is not
            // relied on.
            foreach (DigitalServiceArea d in serviceAreas)
            {
                if (!areasByTerrakey.ContainsKey(d.terrakey))
                {
                    areasByTerrakey.Add(d.terrakey, new List<DigitalServiceArea>(new DigitalServiceArea[] { d }));
                }
                else
                {
                    areasByTerrakey[d.terrakey].Add(d);
                }
            }
            Dictionary<int, DigitalGeo> geosAll = new Dictionary<int, DigitalGeo>();
            foreach (KeyValuePair<int, List<DigitalServiceArea>> k in areasByTerrakey)
            {
                // Every terrakey found in the files must also exist in the geo info, otherwise
                // this indexer throws KeyNotFoundException. The DigitalGeo object from geos is
                // reused and modified in place.
                DigitalGeo d = geos[k.Key];
                geosAll.Add(k.Key, d);
                // A single polygon is packed as it is. Several polygons are each packed separately
                // and then merged by PackShpsAsShp.
                if (areasByTerrakey[k.Key].Count == 1)
                {
                    d.shpFromFile = UtilitiesGIS.Pack(k.Value[0].shp_coords);
                }
                else
                {
                    List<byte[]> shps = new List<byte[]>();
                    foreach (DigitalServiceArea d1 in k.Value)
                    {
                        shps.Add(UtilitiesGIS.Pack(d1.shp_coords));
                    }
                    d.shpFromFile = UtilitiesGIS.PackShpsAsShp(shps);
                }
            }
            return GenericUtils.GetGenericList<int, DigitalGeo>(geosAll.Values);
        }

        /// <summary>
        /// Scans every fmtv_terra row and keeps only the terrakeys present in digLookup. The
        /// finally block closes the connection even if it was already open when the method was
        /// called, so callers must not expect it to stay open. A terrakey appearing twice in the
        /// table would make Add throw.
        /// </summary>
        public static Dictionary<int, DigitalGeo> GetGeoInfo(System.Data.IDbConnection m_Connection, bool isMSDE, Dictionary<int, DigitalReq> digLookup)
        {
            string query = "SELECT fmtv_terra.terrakey, fmtv_terra.notice_typ,  fmtv_terra.long_rdn, fmtv_terra.lat_rdn FROM fmtv_terra";

            // isMSDE selects a SQL Server or an OLE DB command. The connection must be of the
            // matching type, otherwise the as cast gives the command a null connection.
            System.Data.IDbCommand cmd = isMSDE ? (System.Data.IDbCommand)new System.Data.SqlClient.SqlCommand(query, m_Connection as System.Data.SqlClient.SqlConnection) : (System.Data.IDbCommand)new System.Data.OleDb.OleDbCommand(query, m_Connection as System.Data.OleDb.OleDbConnection);
            if (m_Connection.State != ConnectionState.Open)
                m_Connection.Open();
            int terrakey = 0;
            Dictionary<int, DigitalGeo> l = new Dictionary<int, DigitalGeo>();
            try
            {
                IDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The unboxing cast requires the column to be returned as a 32-bit integer.
                    terrakey = (int)dr.GetValue(0);
                    if (digLookup.ContainsKey(terrakey))
                    {
                        DigitalReq dr1 = digLookup[terrakey];
                        String notice_typ = ((String)dr.GetValue(1)).Trim();
                        int v = ReqUtil.GetNoticeType(notice_typ);
                        int linkedType = dr1.linkedType;
                        double lat, longdec;
                        // -200 lies outside any valid degree range and marks notices that have no
                        // position.
                        lat = longdec = -200;
                        // only NT03 and NT01 entries have geographical coordinates
                        if (v == ReqUtil.NOTICE_TYPE_DS1 || v == ReqUtil.NOTICE_TYPE_DT1)
                        {
                            // The stored values are radians. For example, 0.5 becomes 0.5 * 180 /
                            // π ≈ 28.648 degrees.
                            longdec = (double)dr.GetValue(2) * 180 / Math.PI;
                            lat = (double)dr.GetValue(3) * 180 / Math.PI;
                        }
                        DigitalGeo g = null;
                        switch (v)
                        {
                            // if the aprox bounding area is requested
                            case ReqUtil.NOTICE_TYPE_DT1:
                            case ReqUtil.NOTICE_TYPE_DS1:
                                // The boolean records whether the notice is the DS form of the
                                // pair.
                                g = new DigitalGeo(terrakey, v == ReqUtil.NOTICE_TYPE_DS1, linkedType, longdec, lat);
                                break;
                            //if the service area overlays (SHAPE type is used in GIS)
                            case ReqUtil.NOTICE_TYPE_DT2:
                            case ReqUtil.NOTICE_TYPE_DS2:
                                g = new DigitalGeo(terrakey, v == ReqUtil.NOTICE_TYPE_DS2, linkedType);
                                break;
                        }
                        // A notice type outside the four cases leaves g null, and that null is
                        // still stored under the terrakey.
                        l.Add(terrakey, g);
                    }
                }
                // The reader is closed only when reading completes. The connection is closed in
                // every case.
                dr.Close();
            }
            finally
            {
                m_Connection.Close();
            }
            return l;
        }

        /// <summary>
        /// The base reader calls this with the source files and the table to fill. All areas are
        /// built first and then copied into the table.
        /// </summary>
        protected override void GetAreasAndCopyToDataTable(string[] sourceFiles, System.Data.DataTable dt)
        {
            List<DigitalGeo> areas = GetAreas(sourceFiles);
            CopyToDataTable(dt, areas);
        }
    }

    /// <summary>
    /// Pairs an administration with a geographic area for use as a dictionary key. Both strings are
    /// trimmed, so " X" and "X" form the same key. The hash is computed once from the trimmed
    /// values, which keeps it consistent with Equals; a null argument throws when it is trimmed.
    /// </summary>
    public class AdmGeoPair
    {
        public readonly String Adm;
        public readonly String Geo;
        private Int32 _hashCode;

        public AdmGeoPair(String adm, String geo)
        {
            Adm = adm.Trim();
            Geo = geo.Trim();
            _hashCode = 23;
            _hashCode = brivodex.br.ge06.utils.HashCodeUtil.hash(_hashCode, Adm.GetHashCode());
            _hashCode = brivodex.br.ge06.utils.HashCodeUtil.hash(_hashCode, Geo.GetHashCode());
        }

        /// <summary>
        /// Orders by Adm and then by Geo using string.CompareTo. Anything that is not an
        /// AdmGeoPair, null included, yields -1.
        /// </summary>
        public int CompareTo(Object o)
        {
            int toReturn = -1;
            if (o is AdmGeoPair)
            {
                toReturn = this.Adm.CompareTo(((AdmGeoPair)o).Adm);
                if (toReturn == 0)
                {
                    toReturn = this.Geo.CompareTo(((AdmGeoPair)o).Geo);
                }
            }
            return toReturn;
        }

        public override bool Equals(object o)
        {
            // Equality is a comparison result of 0, so it matches the trimmed Adm and Geo values
            // that the hash is built from.
            return this.CompareTo(o) == 0;
        }

        public override int GetHashCode()
        {
            return _hashCode;
        }

        /// <summary>
        /// Adds one zero-valued entry for each geo of adm. Dictionary.Add throws if a pair is
        /// already present, so the same adm must not be added twice to one lookup.
        /// </summary>
        public static void AddToLookup(String adm, Dictionary<AdmGeoPair, int> lookup)
        {
            foreach (String geo in SelectionParams.GetGeosForAdm(adm))
            {
                lookup.Add(new AdmGeoPair(adm, geo), 0);
            }
        }

        /// <summary>
        /// Builds an OR filter over the distinct administrations and ignores geo. Keys (A,1), (A,2)
        /// and (B,1) give "( fxm_terra.adm ='A'  OR  fxm_terra.adm ='B' )", and an empty lookup
        /// gives "()". Single quotes inside a value are doubled for SQL.
        /// </summary>
        public static String GetFxmCriteriaAdm(Dictionary<AdmGeoPair, int> lookup)
        {
            Dictionary<String, int> lookupOnlyAdm = new Dictionary<String, int>();
            foreach (AdmGeoPair ag in lookup.Keys)
            {
                if (!lookupOnlyAdm.ContainsKey(ag.Adm))
                {
                    lookupOnlyAdm.Add(ag.Adm, 0);
                }
            }
            StringBuilder sb = new StringBuilder();
            bool isFirst = true;
            sb.Append("(");
            foreach (String adm in lookupOnlyAdm.Keys)
            {
                if (isFirst)
                {
                    isFirst = false;
                }
                else
                {
                    sb.Append(" OR ");
                }
                sb.Append(" fxm_terra.adm ='");
                sb.Append(adm.Replace("'", "''"));
                sb.Append("' ");
            }
            sb.Append(")");
            return sb.ToString();
        }
    }

    /*
     * these 4 write out the rrc aux_freq_* results.
     */
    public abstract class ResultFileWriter_aux_freq : ResultFileWriter
    {
        /// <summary>
        /// Each constructor sets only one of these two sources. Write uses lqs when it is non-null
        /// and the terrakey lookup otherwise.
        /// </summary>
        private Dictionary<int, DigitalReq> digLookupByTerrakey;
        private LinkedReq[] lqs;
        /// <summary>
        /// True writes the ranges of the available channel (channelAv); false writes those of the
        /// assigned channel.
        /// </summary>
        bool isAvCh;

        protected ResultFileWriter_aux_freq(Dictionary<int, DigitalReq> _digLookupByTerrakey, bool _isUHF, bool _isAvCh)
            : base(_isUHF)
        {
            this.isAvCh = _isAvCh;
            this.digLookupByTerrakey = _digLookupByTerrakey;
        }

        protected ResultFileWriter_aux_freq(LinkedReq[] _lqs, bool _isUHF, bool _isAvCh)
            : base(_isUHF)
        {
            this.isAvCh = _isAvCh;
            this.lqs = _lqs;
        }

        /// <summary>
        /// Linked requirements are read from index 1, so slot 0 is never written.
        /// </summary>
        protected override void Write(StreamWriter sw)
        {
            if (lqs != null)
            {
                for (int i = 1; i < lqs.Length; i++)
                {
                    // Each linked line is tagged with the requirement's idx, not with its array
                    // position.
                    WriteAuxFreqs(sw, lqs[i].idx, lqs[i]);
                }
                return;
            }
            foreach (DigitalReq d in digLookupByTerrakey.Values)
            {
                // Each digital requirement is wrapped in a new AssignableReq for the current band
                // and tagged with its terrakey.
                WriteAuxFreqs(sw, ((Req)d).terrakey, new AssignableReq(d, isUHF));
            }
        }

        /// <summary>
        /// Resolves the chosen channel to the band's frequency ranges and writes one line per
        /// range. Nothing is written when the available channel is asked for but none exists.
        /// </summary>
        private void WriteAuxFreqs(StreamWriter sw, int id, AssignableReq aq)
        {
            FreqRange[] lqf = null;
            if (isUHF)
            {
                // The "as" writers pass isAvCh false and write the ranges of the assigned channel.
                if (!isAvCh || aq.bitmapAvailableUHF > 0UL)
                {
                    lqf = ChannelUtilUHF.getFrequencyRanges(isAvCh ? aq.channelAv : aq.channel);
                }
            }
            else
            {
                // VHF checks availability by first channel index rather than by the raw bitmap; an
                // index of 0 is treated as none. The assigned channel needs no such check.
                if (!isAvCh || ChannelUtilVHF_DP.GetFirstChannelIdx(aq.bitmapAvailableVHF) > 0)
                {
                    // DAB requirements use their own range table. Other VHF requirements also pass
                    // geo to the lookup.
                    if (aq.isDAB)
                    {
                        lqf = ChannelUtilVHF_DP.getFrequencyRangesDAB(isAvCh ? aq.channelAv : aq.channel);
                    }
                    else
                    {
                        lqf = ChannelUtilVHF_DP.getFrequencyRanges(isAvCh ? aq.channelAv : aq.channel, aq.geo);
                    }
                }
            }
            // Also skips writing when a channel utility returns null.
            if (lqf == null)
            {
                return;
            }
            foreach (FreqRange d in lqf)
            {
                // Frequencies are written with four decimals in the invariant culture, so the
                // decimal separator is always a point. For example, 474 becomes "474.0000", which
                // exactly fills the eight-wide column; wider values are not cut and push the later
                // columns right.
                object[] objs = new object[] { id, aq.geo, d.FreqMin.ToString("f4", System.Globalization.CultureInfo.InvariantCulture), d.FreqMax.ToString("f4", System.Globalization.CultureInfo.InvariantCulture) };
                sw.WriteLine("{0,8}{1,-3}{2,8}{3,8}", objs);
            }
        }
    }

    /*
     * These 4 write out the rrc_aux_freq_*
     */
    public class ResultFileWriter_aux_freq_linked_av : ResultFileWriter_aux_freq
    {
        public ResultFileWriter_aux_freq_linked_av(LinkedReq[] _lqs, bool _isUHF)
            : base(_lqs, _isUHF, true)
        {
            this.TABLE = new String[] { "rrc_aux_freq_linked_av", "rrc_aux_freq_linked_av" };
        }
    }

    public class ResultFileWriter_aux_freq_linked_as : ResultFileWriter_aux_freq
    {
        public ResultFileWriter_aux_freq_linked_as(LinkedReq[] _lqs, bool _isUHF)
            : base(_lqs, _isUHF, false)
        {
            this.TABLE = new String[] { "rrc_aux_freq_linked_as", "rrc_aux_freq_linked_as" };
        }
    }

    public class ResultFileWriter_aux_freq_av : ResultFileWriter_aux_freq
    {
        public ResultFileWriter_aux_freq_av(Dictionary<int, DigitalReq> _digLookupByTerrakey, bool _isUHF)
            : base(_digLookupByTerrakey, _isUHF, true)
        {
            this.TABLE = new String[] { "rrc_aux_freq_av", "rrc_aux_freq_av" };
        }
    }

    public class ResultFileWriter_aux_freq_as : ResultFileWriter_aux_freq
    {
        public ResultFileWriter_aux_freq_as(Dictionary<int, DigitalReq> _digLookupByTerrakey, bool _isUHF)
            : base(_digLookupByTerrakey, _isUHF, false)
        {
            this.TABLE = new String[] { "rrc_aux_freq_as", "rrc_aux_freq_as" };
        }
    }

    /*
     * Writes out the rrc_result_linked_lookup_* tables. The db lookup by itself is not enough.
     */
    public class ResultFileWriter_linked_lookup : ResultFileWriter
    {
        /// <summary>
        /// Maps one index to another; only positive values reach the file.
        /// </summary>
        Dictionary<int, int> lookup;
        public ResultFileWriter_linked_lookup(Dictionary<int, int> l, bool _isUHF)
            : base(_isUHF)
        {
            this.lookup = l;
            this.TABLE = new String[] { "rrc_result_linked_lookup_v", "rrc_result_linked_lookup_u" };
        }

        /// <summary>
        /// Each line holds the key and the value, eight characters wide each. For example, 12 → 345
        /// gives "      12     345".
        /// </summary>
        protected override void Write(StreamWriter sw)
        {
            System.Collections.IDictionaryEnumerator e = lookup.GetEnumerator();
            while (e.MoveNext())
            {
                // Entries whose value is 0 or less are skipped, so the file lists only real links.
                if ((int)e.Value > 0)
                {
                    sw.WriteLine("{0,8}{1,8}", (int)e.Key, (int)e.Value);
                }
            }
        }
    }

    /// <summary>
    /// Plain holder for a field name, its database type and a value.
    /// </summary>
    internal class DbTypeAndValue
    {
        public String Field;
        public DbType DbType;
        public Object Value;
    }

    /*
     * Writes the sorted incompatibility list of each linked requirement for the synthesis input.
     */
    public class ResultFileWriter_synth_input2 : ResultFileWriter
    {
        LinkedReq[] lqs;
        public ResultFileWriter_synth_input2(LinkedReq[] _lqs, bool _isUHF)
            : base(_isUHF)
        {
            this.lqs = _lqs;
        }
        /// <summary>
        /// Writes one line per linked requirement starting at index 1. Each line begins with the
        /// array index i (not idx), seven characters wide.
        /// </summary>
        protected override void Write(StreamWriter sw)
        {
            for (int i = 1; i < lqs.Length; i++)
            {
                // A null table in slot 4 produces a line that holds only the index.
                if (lqs[i].incompatsHash[4] == null)
                {
                    sw.WriteLine("{0,7}", i);
                    continue;
                }
                // The keys must be boxed ints. The SortedSet sorts them ascending and drops
                // duplicates, so i = 3 with keys 12 and 5 gives "      3      5     12" whatever
                // the hash table's order.
                SortedSet<int> l = new SortedSet<int>(lqs[i].incompatsHash[4].Keys.Cast<int>());
                StringBuilder build = new StringBuilder();
                build.AppendFormat("{0,7}", i);
                foreach (int i1 in l)
                {
                    build.AppendFormat("{0, 7}", i1);
                }
                sw.WriteLine(build.ToString());
            }
        }
    }

    /*
     * Writes the available channel bitmap of each linked requirement for the synthesis input.
     */
    public class ResultFileWriter_synth_input1 : ResultFileWriter
    {
        LinkedReq[] lqs;
        public ResultFileWriter_synth_input1(LinkedReq[] _lqs, bool _isUHF)
            : base(_isUHF)
        {
            this.lqs = _lqs;
        }

        /// <summary>
        /// Line n - 1 of the output holds the bitmap of lqs[n]. The band decides whether the
        /// compressed UHF bitmap or the VHF bitmap is converted.
        /// </summary>
        protected override void Write(StreamWriter sw)
        {
            for (int i = 1; i < lqs.Length; i++)
            {
                if (isUHF)
                    sw.WriteLine(ChannelUtilUHF.GetBitmapStringFromCompressed(lqs[i].bitmapAvailableUHF));
                else
                    sw.WriteLine(ChannelUtilVHF_DP.GetBitmapStr(lqs[i].bitmapAvailableVHF));
            }
        }
    }

    /*
     * This is used by the verification program to test the import.
     */
    public class TableForDiff : IComparable, IComparable<TableForDiff>
    {
        /// <summary>
        /// The first name is used for sorting; the other two name the pair of tables being
        /// compared.
        /// </summary>
        private string tableName;
        private string tableName1;
        private string tableName2;
        public List<string> fieldsToIgnore;
        public List<string> otherFieldsInCommon;
        public List<string> pkFieldsInCommon;
        /// <summary>
        /// Row counts supplied by the caller and only passed back through Count1 and Count2.
        /// </summary>
        private int count1;
        private int count2;
        private bool doCompare;
        private Txt2dbSpec2 customDumpSpec;
        private string customDumpQuery1;
        private string customDumpQuery2;
        public bool IsSynchAddAndModifyOnly = false;

        /// <summary>
        /// A null ignore list becomes an empty one. The two common-field lists are kept as given
        /// and must be non-null before ColsToComparePK or ColsToCompareOther is read. Comparison is
        /// on by default.
        /// </summary>
        public TableForDiff(string _tableName, string _tableName1, string _tableName2, List<string> _pkFieldsInCommon, List<string> _otherFieldsInCommon, List<string> _fieldsToIgnore, int _count1, int _count2)
        {
            this.tableName = _tableName;
            this.tableName1 = _tableName1;
            this.tableName2 = _tableName2;
            this.fieldsToIgnore = _fieldsToIgnore == null ? new List<string>() : _fieldsToIgnore;
            this.otherFieldsInCommon = _otherFieldsInCommon;
            this.pkFieldsInCommon = _pkFieldsInCommon;
            this.count1 = _count1;
            this.count2 = _count2;
            this.doCompare = true;
        }

        public String TableName
        {
            get { return this.tableName; }
        }

        public String TableName1
        {
            get { return this.tableName1; }
        }

        public String TableName2
        {
            get { return this.tableName2; }
        }

        /**
         * The fields to ignore, separated by semicolons.
         */
        public String ColsToIgnore
        {
            get
            {
                // For example, the list [a, b] gives "a;b", and an empty list gives an empty
                // string.
                StringBuilder build = new StringBuilder();
                Boolean first = true;
                foreach (String s in fieldsToIgnore)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        build.Append(";");
                    }
                    build.Append(s);
                }
                return build.ToString();
            }
        }

        /// <summary>
        /// Returns a new list holding the common key fields minus the ignored ones. It throws only
        /// when both common lists are empty, so it can still return an empty list when every key
        /// field is ignored. The setter stores the given list without copying it.
        /// </summary>
        public List<string> ColsToComparePK
        {
            get
            {
                List<string> l = new List<string>(this.pkFieldsInCommon.Count);
                if (pkFieldsInCommon.Count + otherFieldsInCommon.Count == 0)
                {
                    throw new System.ApplicationException("we should not be trying to compare when there are no common fields");
                }
                foreach (string s in this.pkFieldsInCommon)
                {
                    if (!fieldsToIgnore.Contains(s))
                    {
                        l.Add(s);
                    }
                }
                return l;
            }

            set
            {
                this.pkFieldsInCommon = value;
            }
        }

        /// <summary>
        /// Applies the same rules as ColsToComparePK to the non-key fields, including the throw
        /// when both common lists are empty.
        /// </summary>
        public List<string> ColsToCompareOther
        {
            get
            {
                List<string> l = new List<string>(this.otherFieldsInCommon.Count);
                if (pkFieldsInCommon.Count + otherFieldsInCommon.Count == 0)
                {
                    throw new System.ApplicationException("we should not be trying to compare when there are no common fields");
                }
                foreach (string s in this.otherFieldsInCommon)
                {
                    if (!fieldsToIgnore.Contains(s))
                    {
                        l.Add(s);
                    }
                }
                return l;
            }

            set
            {
                this.otherFieldsInCommon = value;
            }
        }

        public Int32 Count1
        {
            get { return this.count1; }
        }

        public Int32 Count2
        {
            get { return this.count2; }
        }

        public Boolean DoCompare
        {
            get { return this.doCompare; }
            set { this.doCompare = value; }
        }

        /// <summary>
        /// True only when at least one of the two delegates is set. Setting CustomDumpSpec or the
        /// queries alone does not turn it on.
        /// </summary>
        public Boolean UseCustomDump
        {
            get { return customDump1 != null || customDump2 != null; }
        }

        /**
         * Settings for a custom dump.
         */
        public Txt2dbSpec2 CustomDumpSpec
        {
            get { return this.customDumpSpec; }
            set { this.customDumpSpec = value; }
        }

        /**
         * Custom select query for the first table.
         */
        public String CustomDumpQuery1
        {
            get { return this.customDumpQuery1; }
            set { this.customDumpQuery1 = value; }
        }

        /**
         * Same as above for the other table.
         */
        public String CustomDumpQuery2
        {
            get { return this.customDumpQuery2; }
            set { this.customDumpQuery2 = value; }
        }

        /// <summary>
        /// Signature of a routine that runs a query through a data provider and writes the result
        /// to a file.
        /// </summary>
        public delegate void CustomDump(IGenericDataProvider idr, String query, String fileName);

        private CustomDump customDump1;

        public CustomDump CustomDump1
        {
            get { return this.customDump1; }
            set { this.customDump1 = value; }
        }

        private CustomDump customDump2;

        public CustomDump CustomDump2
        {
            get { return this.customDump2; }
            set { this.customDump2 = value; }
        }


        // sorting
        public int CompareTo(Object obj)
        {
            // Orders by TableName using string.CompareTo, which is culture-sensitive. Any other
            // type, null included, raises ArgumentException.
            if (obj is TableForDiff)
            {
                return this.TableName.CompareTo(((TableForDiff)obj).TableName);
            }
            throw new ArgumentException();
        }

        /// <summary>
        /// Typed form with the same ordering, used by generic sorts such as
        /// List&lt;TableForDiff&gt;.Sort.
        /// </summary>
        public int CompareTo(TableForDiff other)
        {
            return this.TableName.CompareTo(other.TableName);
        }
    }

}
