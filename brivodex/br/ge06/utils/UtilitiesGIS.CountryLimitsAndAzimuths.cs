/*
 * Draws a notice's transmitter and receiver geometry onto TatukGIS layers, clips contours to a
 * country outline, and works out which whole-degree azimuths a contour covers as seen from a
 * reference point. Country outlines come from the first layer of m_GIS_Ctry, and their shape uids
 * are cached in m_ctryShpUID, so LimitToCtry, GetCtryPoints and DrawShapesOS all depend on that
 * layer and cache. Clipping rebuilds the shared m_GIS viewer on every call. Azimuth work converts
 * each contour edge into an inclusive range of degrees, merges the ranges into a sorted set, and
 * returns them in ascending order. The remaining helpers set up coloured map layers, build a
 * single buffer ring in radians, test whether a point lies in a fixed region, and check the
 * winding of a polygon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;




using brivodex.br.sts;
using brivodex.br.ge06.sql;


namespace brivodex.br.ge06.utils
{
    public partial class UtilitiesGIS
    {                
        /// <summary>
        /// Grows ext to cover every shape it adds and returns the grown extent; when the notice
        /// type matches neither branch, ext comes back unchanged. The G11/G12 branch puts the
        /// reference point on llTx and each receiver on llRx, and joins each point receiver to the
        /// reference point with an arc on llLines. The G13 branch puts the reference point on llRx
        /// and each transmitter area on llTx. Point coordinates are passed through
        /// UtilsGIS.GetDegree, while circle centres go through GeoPoint.fromRadians, so both read
        /// the same stored values.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent DrawShapesOS(
            TatukGIS.NDK.TGIS_LayerVector llTx, 
            TatukGIS.NDK.TGIS_LayerVector llRx, 
            TatukGIS.NDK.TGIS_LayerVector llLines, 
            OSData osFull,
            TatukGIS.NDK.TGIS_Extent ext,
            double resolution,
            int fsContourKey) 
        {
            TatukGIS.NDK.TGIS_Extent extWrk = ext;
            TatukGIS.NDK.TGIS_Shape shp = null;
            TatukGIS.NDK.TGIS_Shape shpLine = null;

            if (OSSelectionParams.IsEquivalentG11G12(osFull.px.notice_typ)) 
            {                                
                shp = llTx.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Point);
                // Locking the extent while parts and points are added, then unlocking, lets the
                // shape compute its extent once, before shp.Extent is read below.
                shp.Lock(TatukGIS.NDK.TGIS_Lock.Extent);                
                shp.AddPart();
                shp.AddPoint(TatukGIS.NDK.TGIS_Utils.GisPoint(UtilsGIS.GetDegree(osFull.px.longitude), UtilsGIS.GetDegree(osFull.px.latitude)));
                shp.Unlock();
                UtilitiesGIS.SetFieldsOS(shp, osFull, fsContourKey);
                extWrk = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extWrk, shp.Extent);                


                shp = null;
                foreach (OSRxTxAntGeoPtData oprx in osFull.rxs) 
                {                    
                    // geo_type values other than these three, and MULTIPOINT itself, add no shape
                    // and leave the extent as it is.
                    if (oprx.geo_type == "POINT") 
                    {
                        //point
                        shp = llRx.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Point);
                        shp.Lock(TatukGIS.NDK.TGIS_Lock.Extent);                        
                        shp.AddPart();
                        shp.AddPoint(TatukGIS.NDK.TGIS_Utils.GisPoint(UtilsGIS.GetDegree(oprx.longitude), UtilsGIS.GetDegree(oprx.latitude)));
                        shp.Unlock();
                        UtilitiesGIS.SetFieldsOS(shp, osFull,fsContourKey);
                        extWrk = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extWrk, shp.Extent);
                        
                        // The arc's own extent is not merged, but both of its endpoints are
                        // already inside extWrk through the two point shapes.
                        shpLine = llLines.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Arc);
                        shpLine.Lock(TatukGIS.NDK.TGIS_Lock.Extent);                        
                        shpLine.AddPart();
                        shpLine.AddPoint(TatukGIS.NDK.TGIS_Utils.GisPoint(UtilsGIS.GetDegree(osFull.px.longitude), UtilsGIS.GetDegree(osFull.px.latitude)));
                        shpLine.AddPoint(TatukGIS.NDK.TGIS_Utils.GisPoint(UtilsGIS.GetDegree(oprx.longitude), UtilsGIS.GetDegree(oprx.latitude)));                        
                        shpLine.Unlock();
                        UtilitiesGIS.SetFieldsOS(shpLine, osFull, fsContourKey);
                    }
                    else if (oprx.geo_type == "MULTIPOINT") 
                    {
                        //multipoint is not drawn
                    }                    
                    else if (oprx.geo_type == "CIRCLE") 
                    {
                        //circle
                        shp = llRx.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Polygon);
                        // The circle is built by DrawCircleWithResolution straight into the
                        // polygon shape, so it needs no Lock or AddPart here.
                        DrawCircleWithResolution(GeoPoint.fromRadians(oprx.longitude,oprx.latitude), oprx.radius, shp,resolution);                        
                        UtilitiesGIS.SetFieldsOS(shp, osFull, fsContourKey);
                        extWrk = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extWrk, shp.Extent);
                    }
                    
                }
            }
            else if (OSSelectionParams.IsEquivalentG13(osFull.px.notice_typ)) 
            {                                
                shp = llRx.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Point);
                shp.Lock(TatukGIS.NDK.TGIS_Lock.Extent);                
                shp.AddPart();
                shp.AddPoint(TatukGIS.NDK.TGIS_Utils.GisPoint(UtilsGIS.GetDegree(osFull.px.longitude), UtilsGIS.GetDegree(osFull.px.latitude)));
                shp.Unlock();
                UtilitiesGIS.SetFieldsOS(shp, osFull, fsContourKey);
                extWrk = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extWrk, shp.Extent);
                
                shp = null;
                foreach (OSRxTxAntGeoPtData optx in osFull.txs) 
                {                    
                     if (optx.geo_type == "CIRCLE") 
                    {
                        //circle
                        shp = llTx.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Polygon);
                        DrawCircleWithResolution(GeoPoint.fromRadians(optx.longitude,optx.latitude), optx.radius, shp, resolution);
                        UtilitiesGIS.SetFieldsOS(shp, osFull, fsContourKey);
                        extWrk = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extWrk, shp.Extent);
                    }
                    else if (optx.geo_type == "ZONE") 
                    {
                        // The zone is drawn as the full country outline for zone_id; GetCtryPoints
                        // throws ApplicationException when no polygon matches that id.
                        List<List<GeoPoint>> polyPts = GetCtryPoints(optx.zone_id);
                        shp = llTx.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Polygon);
                        DrawPolygon(polyPts, shp);
                        UtilitiesGIS.SetFieldsOS(shp, osFull, fsContourKey);
                        extWrk = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extWrk, shp.Extent);
                    }
                    
                }
            }
            return extWrk;
        }

        public static void SetFieldsOS(TatukGIS.NDK.TGIS_Shape shp, OSData osFull, int fsContourKey) 
        {
            // A key of zero or below leaves FsContourKey unset, so the shape keeps whatever the
            // layer gives it by default.
            if (fsContourKey > 0)               
                shp.SetField("FsContourKey", fsContourKey);
            SetFieldsOS(shp, osFull);
        }

        public static void SetFieldsOS(TatukGIS.NDK.TGIS_Shape shp, OSData osFull) 
        {
            // The layer must already define these four fields.
            shp.SetField("Terrakey", osFull.px.terrakey);
            shp.SetField("NoticeType", osFull.px.notice_typ);
            // When the no-null text form of a frequency is empty, 0 is written in its place;
            // otherwise the stored numeric value is used.
            shp.SetField("freq_min", osFull.px.freq_min_noNull.Length>0?osFull.px.freq_min:0);
            shp.SetField("freq_max", osFull.px.freq_max_noNull.Length > 0 ? osFull.px.freq_max : 0);
        }

        /// <summary>
        /// Wraps the contour's points as a single part, clips it, and turns each resulting part
        /// into its own BaseContour. A contour that falls wholly outside the country gives an empty
        /// list, and one that crosses a border several times can give more than one contour.
        /// </summary>
        public static List<BaseContour> LimitToCtry(BaseContour bc, string ctry) 
        {
            List<GeoPoint> pts = bc.getGeoPointList();
            List<List<GeoPoint>> L = new List<List<GeoPoint>>();
            L.Add(pts);

            List<List<GeoPoint>> geoPointsLimitedToCtry = LimitToCtry(L, ctry);

            List<BaseContour> bcResults = new List<BaseContour>();
            foreach(List<GeoPoint> geoPointsThisResult in geoPointsLimitedToCtry)
            {
                bcResults.Add(new BaseContour(geoPointsThisResult));
            }

            return bcResults;
        }


        /// <summary>
        /// Clips the contours (radians; together the parts of one polygon) to the polygon of the
        /// country from the country layer. Each part of the clipped polygon comes back as a list in
        /// radians, so contours wholly outside the country give an empty list.
        /// </summary>
        public static List<List<GeoPoint>> LimitToCtry(List<List<GeoPoint>> contours, string ctry)
        {
            List<List<GeoPoint>> ctryPts = GetCtryPoints(ctry);

            // Every call empties the shared m_GIS viewer and adds one fresh scratch layer, so any
            // layers held there before are lost. The two temporary polygons live only in that
            // scratch layer.
            DeleteAllGISLayers(m_GIS);
            TatukGIS.NDK.TGIS_LayerVector ll = new TatukGIS.NDK.TGIS_LayerVector();
            m_GIS.Add(ll);

            TatukGIS.NDK.TGIS_Shape shpContours = ll.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Polygon);
            TatukGIS.NDK.TGIS_Shape shpCtry = ll.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Polygon);
            // The layers hold degrees, so both polygons are built from the points in degrees.
            FillShapeInDegrees(contours, shpContours);
            FillShapeInDegrees(ctryPts, shpCtry);

            TatukGIS.NDK.TGIS_Shape shpLimited = t.Intersection(shpContours, shpCtry);
            return GetGeoPointListInRadians(shpLimited);
        }

        /// <summary>
        /// Each inner list becomes one part of shpPoly, kept in the same order, and each point is
        /// added as (longitude, latitude) in degrees. Empty inner lists still add an empty part.
        /// </summary>
        private static void FillShapeInDegrees(List<List<GeoPoint>> ptss, TatukGIS.NDK.TGIS_Shape shpPoly)
        {
            shpPoly.Lock(TatukGIS.NDK.TGIS_Lock.Extent);
            foreach (List<GeoPoint> part in ptss)
            {
                shpPoly.AddPart();
                foreach (GeoPoint pt in part)
                {
                    shpPoly.AddPoint(TatukGIS.NDK.TGIS_Utils.GisPoint(pt.Longitude_DEG, pt.Latitude_DEG));
                }
            }
            shpPoly.Unlock();
        }


        /// <summary>
        /// Resolves the country to a cached shape uid, then copies every part of that shape in
        /// order. The layer stores degrees, with X as longitude and Y as latitude, so each point
        /// goes through GeoPoint.fromDegrees. The lists that come back therefore hold GeoPoint
        /// values built from degrees.
        /// </summary>
        public static List<List<GeoPoint>> GetCtryPoints(string ctry) 
        {
            int ctryShapeUID = GetShapeUidForCtry(ctry);

            TatukGIS.NDK.TGIS_LayerSqlAdo sqlLayer = (TatukGIS.NDK.TGIS_LayerSqlAdo)m_GIS_Ctry.Items[0];
            TatukGIS.NDK.TGIS_Shape shp = sqlLayer.GetShape(ctryShapeUID);
            List<List<GeoPoint>> geoPointsFromGIS = new List<List<GeoPoint>>();
            for (int p = 0; p < shp.GetNumParts(); p++)
            {
                List<GeoPoint> parts = new List<GeoPoint>();
                for (int q = 0; q < shp.GetPartSize(p); q++)
                {
                    parts.Add(GeoPoint.fromDegrees(shp.GetPoint(p, q).X, shp.GetPoint(p, q).Y));                                        
                }
                geoPointsFromGIS.Add(parts);
            }
            return geoPointsFromGIS;
        }

        /// <summary>
        /// If the relative path, resolved against the process's current directory, points to an
        /// existing file, the layer reads that Jet database. Otherwise it uses SQL Server through
        /// CONNECTION_STRING_FOR_LIMIT_TO_CTRY. Only the LAYER parameter depends on layerName.
        /// </summary>
        static TatukGIS.NDK.TGIS_LayerSqlAdo LoadLayer(string layerName) 
        {
            TatukGIS.NDK.TGIS_LayerSqlAdo sqlLayer = null;
            string strPath = ".\\ctry\\idwm.mdb";   //for local testing

            sqlLayer = new TatukGIS.NDK.TGIS_LayerSqlAdo();
            sqlLayer.set_SQLParameter("LAYER", layerName);

            if (System.IO.File.Exists(strPath))
            { //for local testing
                sqlLayer.set_SQLParameter("DIALECT", "MSJET");
                sqlLayer.set_SQLParameter("ADO", "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + strPath);                
            }
            else
            {
                sqlLayer.set_SQLParameter("DIALECT", "MSSQL");
                sqlLayer.set_SQLParameter("ADO", "Provider=SQLOLEDB.1; " + CONNECTION_STRING_FOR_LIMIT_TO_CTRY);                                                
            }

            return sqlLayer;
        }

        /// <summary>
        /// A cache hit returns at once. A miss scans every shape in the layer's full extent that
        /// has the country's CtryIdx, and only a polygon match is written to the cache. When
        /// nothing matches, the cache stays untouched and ApplicationException is thrown, so every
        /// later call for that country queries the layer again.
        /// </summary>
        static int GetShapeUidForCtry(string ctry) 
        {
            int ctryShapeUID = -1;                        
            {
                if (m_ctryShpUID.ContainsKey(ctry))
                {
                    ctryShapeUID = m_ctryShpUID[ctry];
                }
                else 
                {
                    TatukGIS.NDK.TGIS_LayerSqlAdo sqlLayer = (TatukGIS.NDK.TGIS_LayerSqlAdo)m_GIS_Ctry.Items[0];
                    //IDWM
                    int idx1 = (new AdmGeo()).GetGeoIdx(ctry);
                    TatukGIS.NDK.TGIS_Shape shp = sqlLayer.FindFirst(sqlLayer.Extent, "CtryIdx = " + idx1);
                    while (shp != null)
                    {

                        // Only polygon shapes are taken. If several polygons match the index, the
                        // last one found is kept in the dictionary.
                        if (shp.ShapeType == TatukGIS.NDK.TGIS_ShapeType.Polygon)
                        {
                            ctryShapeUID = shp.Uid;
                            m_ctryShpUID[ctry] = ctryShapeUID;
                        }
                        shp = sqlLayer.FindNext();
                    }
                }
            }
            if (ctryShapeUID < 0)
            {
                throw new ApplicationException("cannot find country contour for " + ctry);
            }

            return ctryShapeUID;
        }

        /// <summary>
        /// Needs a clockwise contour and throws ArgumentException otherwise. When GEOPIA2 returns
        /// true for the reference point against the contour's CRD_FOR_IDWM data, all 360 degrees
        /// 0..359 come back. Otherwise each edge, including the closing edge from the last point
        /// back to the first, adds an inclusive range of degrees, and the SortedSet removes
        /// duplicates. The result is ascending, so a contour seen across north gives something like
        /// 0..5 followed by 350..359.
        /// </summary>
        public static   List<int> GetAzimuths(GeoPoint refPt, BaseContour bc)
        {
            List<int> results = null;
            Iesi.Collections.SortedSet resultsSS = new Iesi.Collections.SortedSet();

            if (!UtilsGIS.IsClockwise(bc.getGeoPointList()))
            {                
                throw new ArgumentException("contour is not clockwise");
            }

            if (brivodex.br.sts.Idwm.GEOPIA2(refPt.longitude, refPt.latitude, bc.CRD_FOR_IDWM))
            {
                results = new List<int>();
                for (int i = 0; i < 360; i++)
                {
                    results.Add(i);
                }
                return results;
            }
            else
            {
                GeoPoint pt0 = null;
                GeoPoint pt1 = null;
                List<int> resultCurrentSegment = null;
                List<GeoPoint> pts = bc.getGeoPointList();
                for (int i = 0; i < pts.Count - 1; i++)
                {
                    pt0 = pts[i];
                    pt1 = pts[i + 1];
                    resultCurrentSegment = GetAzimuthsForSegment(refPt, pt0, pt1);
                    foreach (int res in resultCurrentSegment)
                    {
                        resultsSS.Add(res);
                    }
                }

                // The closing edge is handled on its own so that contours stored without a
                // repeated first point still close. When the first point is repeated, this edge
                // has zero length and adds the single azimuth of that point.
                pt0 = pts[pts.Count - 1];
                pt1 = pts[0];
                resultCurrentSegment = GetAzimuthsForSegment(refPt, pt0, pt1);
                foreach (int res in resultCurrentSegment)
                {
                    resultsSS.Add(res);
                }

                results = new List<int>();
                foreach (int res in resultsSS)
                {
                    results.Add(res);
                }
                return results;
            }
        }


        /// <summary>
        /// Swaps the endpoints when the triangle (refPt, pt0, pt1) is not clockwise, so pt0 always
        /// lies at the start of a clockwise sweep around refPt. The start azimuth is rounded down
        /// and the end azimuth rounded up, which widens the range so it covers the whole edge. For
        /// example, 10.4° to 12.7° becomes 10..13.
        /// </summary>
        private static List<int> GetAzimuthsForSegment(GeoPoint refPt, GeoPoint pt0, GeoPoint pt1)
        {
            //0 is left, direction right
            //1 is direct right
            List<GeoPoint> l = new List<GeoPoint>(3);
            l.Add(refPt);
            l.Add(pt0);
            l.Add(pt1);

            if (!UtilsGIS.IsClockwise(l))
            {
                GeoPoint pt = pt1;
                pt1 = pt0;
                pt0 = pt;
            }

            int azm0 = GetAzimuthFloor(refPt, pt0);
            int azm1 = GetAzimuthCeiling(refPt, pt1);

            return ExpandAzimuthRange(azm0, azm1);
        }

        /// <summary>
        /// Lists every whole degree from azm0 to azm1 inclusive, moving clockwise. When azm1 is
        /// below azm0, the range passes through north: 350 and 10 give 350..359 followed by 0..10,
        /// which is 21 values. Equal values give one entry, so this can never return the full
        /// circle.
        /// </summary>
        private static List<int> ExpandAzimuthRange(int azm0, int azm1)
        {
            //0 is left, direction right
            //1 is direct right
            //construct list of azimuths
            List<int> azms = new List<int>();
            if (azm0 < azm1)
            {
                for (int cnt = azm0; cnt <= azm1; cnt++)
                {
                    azms.Add(cnt);
                }
            }
            else if (azm1 < azm0)
            {
                for (int cnt = azm0; cnt <= 359; cnt++)
                {
                    azms.Add(cnt);
                }

                for (int cnt = 0; cnt <= azm1; cnt++)
                {
                    azms.Add(cnt);
                }
            }
            else
            {
                azms.Add(azm0);
            }
            return azms;
        }

        
        public static int GetAzimuthFloor(GeoPoint refPt, GeoPoint pt0)
        {            
            return GetAzimuthPointToPoint(refPt, pt0, false);
        }

        /// <summary>
        /// An azimuth from GEOPPDA outside 0..360 throws ArgumentException. A value within 0.005 of
        /// a whole degree is rounded to that degree in both modes, so 45.003 gives 45 and 359.998
        /// gives 0. Otherwise the floor mode truncates (45.3 gives 45, 359.6 gives 359), while the
        /// ceiling mode rounds up (45.3 gives 46) and turns 360 into 0 (359.6 gives 0). The
        /// distance output is not used.
        /// </summary>
        static int GetAzimuthPointToPoint(GeoPoint refPt, GeoPoint pt0, bool isCeiling)
        {
            double delta = 0.005;
            double azim1 = 0d;
            double dtpt1 = 0d;
            int azimResult = 0;
            brivodex.br.sts.Idwm.GEOPPDA(refPt.longitude, refPt.latitude, pt0.longitude, pt0.latitude, out dtpt1, out azim1);
            if (azim1 < 0 || azim1 > 360)
            {
                throw new ArgumentException();
            }

            if (Math.Abs(azim1 - Math.Round(azim1, 0)) < delta)
            {
                if ((int)(Math.Round(azim1, 0)) == 360)
                {
                    azimResult = 0;
                }
                else
                {
                    azimResult = (int)(Math.Round(azim1, 0));
                }
            }
            else if (isCeiling)
            {
                if ((int)(Math.Ceiling(azim1)) == 360)
                {
                    azimResult = 0;
                }
                else
                {
                    azimResult = (int)(Math.Ceiling(azim1));
                }
            }
            else
            {
                azimResult = (int)(Math.Floor(azim1));
            }
            return azimResult;
        }

        public static int GetAzimuthCeiling(GeoPoint refPt, GeoPoint pt0)
        {            
            return GetAzimuthPointToPoint(refPt, pt0,true);
        }

        /// <summary>
        /// Adds seven layers to GIS1 in a fixed order: one in-memory sea polygon and six SQL layers
        /// read from the same Jet file at idwmFile, each picked by its LAYER name. The polygon
        /// layers are styled through Params.Area, while rrc_idwm and rrc_idwm_other are styled
        /// through Params.Line. GIS1 is expected to be a viewer that accepts all of these layers.
        /// </summary>
        public static void InitIdwmInColor(TatukGIS.NDK.TGIS_ViewerWnd GIS1,string idwmFile)
        {
            TatukGIS.NDK.TGIS_ParamsSectionVector paramSection = null;

            #region sea
            TatukGIS.NDK.TGIS_LayerVector sea = new TatukGIS.NDK.TGIS_LayerVector();
            sea.Name = "sea";
            GIS1.Add(sea);

            TatukGIS.NDK.TGIS_Shape shpSea = sea.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Polygon);
            shpSea.Lock(TatukGIS.NDK.TGIS_Lock.Extent);            
            shpSea.AddPart();
            // The rectangle covers the whole longitude range -180..180 and latitude range -90..90,
            // and is coloured with COLOR_SEA.
            shpSea.AddPoint(new TatukGIS.NDK.TGIS_Point(-180, -90));
            shpSea.AddPoint(new TatukGIS.NDK.TGIS_Point(-180, 90));
            shpSea.AddPoint(new TatukGIS.NDK.TGIS_Point(180, 90));
            shpSea.AddPoint(new TatukGIS.NDK.TGIS_Point(180, -90));
            shpSea.Unlock();

            paramSection = sea.Params;
            paramSection.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Clear;
            paramSection.Area.Color = UtilitiesGIS.COLOR_SEA;
            paramSection.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Clear;            
            #endregion

            TatukGIS.NDK.TGIS_LayerSqlAdo sqlLayer = null;

            #region rrc_cnbnds
            sqlLayer = new TatukGIS.NDK.TGIS_LayerSqlAdo();
            sqlLayer.Name = "rrc_cnbnds";
            sqlLayer.set_SQLParameter("LAYER", "rrc_cnbnds");
            sqlLayer.set_SQLParameter("DIALECT", "MSJET");
            sqlLayer.set_SQLParameter("ADO", "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + idwmFile);
            GIS1.Add(sqlLayer);

            paramSection = sqlLayer.Params;
            paramSection.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlineColor = System.Drawing.Color.Black;
            paramSection.Area.Color = UtilitiesGIS.COLOR_LAND; 
            paramSection.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
            paramSection.Area.OutlineWidth = 10; 
            #endregion

            #region rrc_cnbnds_other
            sqlLayer = new TatukGIS.NDK.TGIS_LayerSqlAdo();
            sqlLayer.Name = "rrc_cnbnds_other";
            sqlLayer.set_SQLParameter("LAYER", "rrc_cnbnds_other");
            sqlLayer.set_SQLParameter("DIALECT", "MSJET");
            sqlLayer.set_SQLParameter("ADO", "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + idwmFile);
            GIS1.Add(sqlLayer);

            paramSection = sqlLayer.Params;
            paramSection.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlineColor = System.Drawing.Color.Black;
            // These boundaries look the same as rrc_cnbnds except that they are filled white
            // instead of COLOR_LAND.
            paramSection.Area.Color = System.Drawing.Color.White;
            paramSection.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
            paramSection.Area.OutlineWidth = 10; 
            #endregion


            #region rrc_lakes
            sqlLayer = new TatukGIS.NDK.TGIS_LayerSqlAdo();
            sqlLayer.Name = "rrc_lakes";
            sqlLayer.set_SQLParameter("LAYER", "rrc_lakes");
            sqlLayer.set_SQLParameter("DIALECT", "MSJET");
            sqlLayer.set_SQLParameter("ADO", "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + idwmFile);
            GIS1.Add(sqlLayer);

            paramSection = sqlLayer.Params;
            paramSection.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlineColor = System.Drawing.Color.Black;
            paramSection.Area.Color = UtilitiesGIS.COLOR_LAKES; 
            paramSection.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
            paramSection.Area.OutlineWidth = 5;
            #endregion

            #region rrc_idwm
            sqlLayer = new TatukGIS.NDK.TGIS_LayerSqlAdo();
            sqlLayer.Name = "rrc_idwm";
            sqlLayer.set_SQLParameter("LAYER", "rrc_idwm");
            sqlLayer.set_SQLParameter("DIALECT", "MSJET");
            sqlLayer.set_SQLParameter("ADO", "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + idwmFile);
            GIS1.Add(sqlLayer);

            paramSection = sqlLayer.Params;
            paramSection.Line.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Clear;
            paramSection.Line.Color = System.Drawing.Color.Black;            
            paramSection.Line.Style = TatukGIS.NDK.TGIS_PenStyle.Solid;
            paramSection.Line.Width = 10;                
            #endregion

            #region rrc_idwm other
            sqlLayer = new TatukGIS.NDK.TGIS_LayerSqlAdo();
            sqlLayer.Name = "rrc_idwm_other";
            sqlLayer.set_SQLParameter("LAYER", "rrc_idwm_other");
            sqlLayer.set_SQLParameter("DIALECT", "MSJET");
            sqlLayer.set_SQLParameter("ADO", "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + idwmFile);
            GIS1.Add(sqlLayer);

            paramSection = sqlLayer.Params;
            paramSection.Line.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Clear;                        
            paramSection.Line.Color = System.Drawing.Color.Black;            
            paramSection.Line.Style = TatukGIS.NDK.TGIS_PenStyle.Solid;
            paramSection.Line.Width = 10;                
            #endregion

            #region rrc_region 
            sqlLayer = new TatukGIS.NDK.TGIS_LayerSqlAdo();
            sqlLayer.Name = "rrc_region";
            sqlLayer.set_SQLParameter("LAYER", "rrc_region");
            sqlLayer.set_SQLParameter("DIALECT", "MSJET");
            sqlLayer.set_SQLParameter("ADO", "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + idwmFile);
            GIS1.Add(sqlLayer);
            paramSection = sqlLayer.Params;
            // A clear fill with a solid outline draws only the borders of the region, so the
            // layers below it stay visible.
            paramSection.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Clear;
            paramSection.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
            paramSection.Area.OutlineColor = System.Drawing.Color.Black;            
            paramSection.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
            paramSection.Area.OutlineWidth = 5;
            #endregion                    
        }

        
        /// <summary>
        /// Needs MakeBuffer to return exactly one contour and throws ApplicationException
        /// otherwise. The longitude and latitude of each point are multiplied by π/180, so 90
        /// becomes about 1.5708. Those values are changed on the GeoPoint objects taken from the
        /// buffer, and the same objects are collected in order.
        /// </summary>
        public static     List<GeoPoint> MakeBufferInRadians(List<List<GeoPoint>> ServiceAreaForGISDegree, GeoPoint ReferencePointForGISDegree, int n)
        {
            List<List<GeoPoint>> buffer = MakeBuffer(ServiceAreaForGISDegree, ReferencePointForGISDegree, n);
            if (buffer.Count != 1)
            {
                throw new ApplicationException("For 1000 km the buffer should be one contour!");
            }
            List<GeoPoint> bufInDeg = buffer[0];
            List<GeoPoint> bufRes = new List<GeoPoint>();


            for (int i = 0; i < bufInDeg.Count; i++)
            {

                GeoPoint ptTemp = bufInDeg[i];
                ptTemp.longitude = ptTemp.longitude * 0.017453292519943295;//pi/180
                ptTemp.latitude = ptTemp.latitude * 0.017453292519943295;
                bufRes.Add(ptTemp);
            }
            return bufRes;
        }


        /// <summary>
        /// Places numbOfPoints points at 1000 from geoPoint, starting at azimuth 0 and using an
        /// integer step of 360 / numbOfPoints. For 8 points the step is 45, giving 0, 45, …, 315.
        /// For 7 points the step is 51, so the last point sits at 306. Zero points throws
        /// DivideByZeroException, and more than 360 points gives a step of 0, so every point lies
        /// at azimuth 0.
        /// </summary>
        public static   BaseContour CalculateThousandKmContourForPoint(GeoPoint geoPoint, int numbOfPoints)
        {
            BaseContour result = new BaseContour();
            double dtpt = 1000;
            int azItIncrementInDeg = 360 / numbOfPoints;
            for (int azPt = 0; azPt < numbOfPoints; azPt++)
            {
                double AzimuthPtInDeg = Convert.ToDouble(azPt * azItIncrementInDeg);
                double lonPt = 0d, latPt = 0d;

                brivodex.br.sts.Idwm.GEOPDAP(geoPoint.longitude, geoPoint.latitude, dtpt, AzimuthPtInDeg, out lonPt, out latPt);
                GeoPoint pt = new GeoPoint(lonPt, latPt);
                result.addPoint(pt);

            }
            return result;


        }

        /// <summary>
        /// Boxes are tested in order, and the first match decides the result: the seven boxes first
        /// return true, then the next three return false. A point on a shared edge, such as
        /// longitude 60, latitude 50, is accepted by the first box that contains it. Only points
        /// outside all ten boxes are tested against shape uid 1 in the first layer of m_GIS_Rrc.
        /// </summary>
        public static bool IsInRrcArea(GeoPoint pt) 
        {
            if (pt.Longitude_DEG <= 60d &&
                pt.Longitude_DEG >= -20d &&
                pt.Latitude_DEG <= 60d &&
                pt.Latitude_DEG >= -40d)
            {//main area
                return true;
            }
            if (pt.Longitude_DEG <= 170d &&
            pt.Longitude_DEG >= -10d &&
            pt.Latitude_DEG <= 90d &&
            pt.Latitude_DEG >= 60d)
            {
                return true;
            }
            if (pt.Longitude_DEG <= 70d &&
            pt.Longitude_DEG >= 60d &&
            pt.Latitude_DEG <= 60d &&
            pt.Latitude_DEG >= 40d)
            {
                return true;
            }
            if (pt.Longitude_DEG <= 90d &&
            pt.Longitude_DEG >= 70d &&
            pt.Latitude_DEG <= 60d &&
            pt.Latitude_DEG >= 50d)
            {
                return true;
            }
            if (pt.Longitude_DEG <= 160d &&
            pt.Longitude_DEG >= 130d &&
            pt.Latitude_DEG <= 60d &&
            pt.Latitude_DEG >= 50d)
            {
                return true;
            }
            if (pt.Longitude_DEG <= -20d &&
            pt.Longitude_DEG >= -30d &&
            pt.Latitude_DEG <= 60d &&
            pt.Latitude_DEG >= 20d)
            {
                return true;
            }
            if (pt.Longitude_DEG <= -30d &&
            pt.Longitude_DEG >= -40d &&
            pt.Latitude_DEG <= 50d &&
            pt.Latitude_DEG >= 30d)
            {
                return true;
            }
            if (pt.Longitude_DEG <= 180d &&
            pt.Longitude_DEG > 60d &&
            pt.Latitude_DEG <= 20d &&
            pt.Latitude_DEG >= -90d)
            {
                return false;
            }
            if (pt.Longitude_DEG <= 180d &&
            pt.Longitude_DEG > 170d &&
            pt.Latitude_DEG <= 90d &&
            pt.Latitude_DEG >= -90d)
            {
                return false;
            }
            if (pt.Longitude_DEG <= 170d &&
            pt.Longitude_DEG >= 80d &&
            pt.Latitude_DEG <= 40d &&
            pt.Latitude_DEG >= 20d)
            {
                return false;
            }

            TatukGIS.NDK.TGIS_LayerVector sqlLayer = (TatukGIS.NDK.TGIS_LayerVector)m_GIS_Rrc.Items[0];
            TatukGIS.NDK.TGIS_Shape shpRegion = sqlLayer.GetShape(1);

            // A temporary point is created in the same layer so the two shapes can be compared,
            // and it is deleted again once the result is known.
            TatukGIS.NDK.TGIS_Shape shpPoint = sqlLayer.CreateShape(TatukGIS.NDK.TGIS_ShapeType.Point);
            shpPoint.Lock(TatukGIS.NDK.TGIS_Lock.Extent);            
            shpPoint.AddPart();
            shpPoint.AddPoint(TatukGIS.NDK.TGIS_Utils.GisPoint(pt.Longitude_DEG, pt.Latitude_DEG));
            shpPoint.Unlock();



            // Disjoint is negated, so a point lying exactly on the region's border counts as
            // inside.
            bool result = !shpRegion.Disjoint(shpPoint);
            sqlLayer.Delete(shpPoint.Uid);
            return result;
        }

        /// <summary>
        /// Accepts only polygon shapes and throws ArgumentException when part is not below the
        /// shape's part count. The part's points are read as degrees in stored order, and the
        /// winding test is left to UtilsGIS.IsClockwise.
        /// </summary>
        public static   bool IsClockwise(TatukGIS.NDK.TGIS_Shape shp, int part)
        {
            if (shp.ShapeType != TatukGIS.NDK.TGIS_ShapeType.Polygon)
            {
                throw new ArgumentException();
            }
            if (shp.GetNumParts() <= part)
            {
                throw new ArgumentException();
            }

            List<GeoPoint> contour = new List<GeoPoint>(shp.GetPartSize(part));

            for (int i = 0; i < shp.GetPartSize(part); i++)
            {
                contour.Add(GeoPoint.fromDegrees(shp.GetPoint(part, i).X, shp.GetPoint(part, i).Y));
            }

            bool isClockwise = UtilsGIS.IsClockwise(contour);




            return isClockwise;
        }


        /// <summary>
        /// Same test for a polygon that must have exactly one part. A multi-part polygon throws
        /// rather than having only its first part checked.
        /// </summary>
        public static   bool IsClockwise(TatukGIS.NDK.TGIS_Shape shp)
        {
            if (shp.ShapeType != TatukGIS.NDK.TGIS_ShapeType.Polygon)
            {
                throw new ArgumentException();
            }
            if (shp.GetNumParts() != 1)
            {
                throw new ArgumentException();
            }

            return IsClockwise(shp, 0);
        }


       

    }
}
