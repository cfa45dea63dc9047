/*
 * Turns coordinate data into attributed shapes on TatukGIS vector layers and sets the styles of
 * those layers. Data arrives in several forms: packed byte arrays (decoded by UnpackToArray,
 * Unpack or UnpackShpToMultipartShapePolygon), lists of GeoPoint, or flat radian arrays. Each Draw
 * method creates a point, arc or polygon on the given layer and writes its attribute fields
 * through the matching SetFields method. Vertices are added between Lock(TGIS_Lock.Extent) and
 * Unlock. Polygon rings go through two helpers: one adds points as given, the other first closes
 * the ring and then adds points along each edge using Idwm geodesic calls. CombineShps merges
 * intersecting packed polygons and packs the result again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.AccessControl;
using TatukGIS.NDK;
using System.Windows.Forms;
using brivodex.br.ge06.sql;
using brivodex.br.sts;

namespace brivodex.br.ge06.utils
{
    public partial class UtilitiesGIS
    {
        /// <summary>
        /// Applies the shared FormatLayerOS styling first so that the settings below override it.
        /// The result is a dashed black outline with no fill, and a black marker taken from the
        /// bitmap "files\x_14_black.bmp" under the given path.
        /// </summary>
        public static void FormatLayerOSTxKen(TGIS_LayerVector llKenTx, string path)
        {
            FormatLayerOS(llKenTx);

            TGIS_ParamsSectionVector paramsKenTx = llKenTx.Params;

            paramsKenTx.Area.OutlineStyle = TGIS_PenStyle.Dash;
            paramsKenTx.Area.OutlineWidth = OUTLINE_WIDTH;
            paramsKenTx.Area.OutlineColor = System.Drawing.Color.Black;
            paramsKenTx.Area.OutlinePattern = TGIS_BrushStyle.Solid;
            paramsKenTx.Area.Pattern = TGIS_BrushStyle.Clear;
            paramsKenTx.Marker.Size = -14;
            TGIS_SymbolList syl = new TGIS_SymbolList();
            paramsKenTx.Marker.Symbol = syl.Prepare(Path.Combine(path, "files\\x_14_black.bmp"));
            paramsKenTx.Marker.Color = System.Drawing.Color.Black;
            paramsKenTx.Marker.Pattern = TGIS_BrushStyle.Solid;
        }

        /// <summary>
        /// Calls FormatLayerOS first, then draws lines as 1-unit black dotted strokes with no
        /// outline.
        /// </summary>
        public static void FormatLayerOSLines(TatukGIS.NDK.TGIS_LayerVector llLines)
        {
            FormatLayerOS(llLines);

            TGIS_ParamsSectionVector prms = llLines.Params; prms.Line.OutlineStyle = TGIS_PenStyle.Clear;
            prms.Line.OutlineWidth = 0;
            prms.Line.Width = 1;
            prms.Line.Color = System.Drawing.Color.Black;
            prms.Line.Style = TGIS_PenStyle.Dot;
            prms.Line.Pattern = TGIS_BrushStyle.Solid;
        }

        /// <summary>
        /// Unlike the OS formatters, this one does not call FormatLayerOS. It sets only the line
        /// section, to solid royal-blue 1-unit strokes with no outline.
        /// </summary>
        public static void FormatLayerMeasure(TatukGIS.NDK.TGIS_LayerVector llLines)
        {
            TGIS_ParamsSectionVector prms = llLines.Params; prms.Line.OutlineStyle = TGIS_PenStyle.Clear;
            prms.Line.OutlineWidth = 0;
            prms.Line.Width = 1;
            prms.Line.Color = System.Drawing.Color.RoyalBlue;
            prms.Line.Style = TGIS_PenStyle.Solid;
            prms.Line.Pattern = TGIS_BrushStyle.Solid;
        }



        public static void DrawShapesOS(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, OSOutputData sd)
        {
            // The unpacked polygon is created from the layer passed in, and its OS attribute
            // fields are written once the geometry exists.
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            SetFieldsOS(shp, sd);
        }

        /// <summary>
        /// Creates one point shape per decoded record, and every point gets the same OS attributes.
        /// An empty array creates no shapes.
        /// </summary>
        public static void DrawPointsOS(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, OSOutputData sd)
        {
            DoublesAndBytes[] ar = UnpackToArray(b);

            TGIS_Shape shp;
            foreach (DoublesAndBytes sh in ar)
            {
                // The attributes are written before the geometry, and the single vertex is added
                // inside the Lock/Unlock pair.
                shp = ll.CreateShape(TGIS_ShapeType.Point);
                SetFieldsOS(shp, sd);
                shp.Lock(TGIS_Lock.Extent);
                shp.AddPart();
                shp.AddPoint(TGIS_Utils.GisPoint(sh.lon, sh.lat));
                shp.Unlock();
            }
        }
        
        /// <summary>
        /// Draws spokes. bA decodes to one center record, and each record in b becomes a separate
        /// two-vertex arc from that center to the record's position. With one center and three
        /// records, for example, this gives three arcs that share their first vertex.
        /// </summary>
        public static void DrawLinesOS(byte[] bA, byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, OSOutputData sd)
        {
            DoublesAndBytes center = Unpack(bA);
            DoublesAndBytes[] ar = UnpackToArray(b);

            TGIS_Shape shp;
            foreach (DoublesAndBytes sh in ar)
            {
                shp = ll.CreateShape(TGIS_ShapeType.Arc);
                SetFieldsOS(shp, sd);
                shp.Lock(TGIS_Lock.Extent);
                shp.AddPart();
                shp.AddPoint(TGIS_Utils.GisPoint(center.lon, center.lat));
                shp.AddPoint(TGIS_Utils.GisPoint(sh.lon, sh.lat));
                shp.Unlock();
            }
        }

        /// <summary>
        /// Merges packed polygons that intersect until no pair intersects, then packs the
        /// survivors. A single input is returned as the same byte array without being decoded. An
        /// empty list skips the loop and packs an empty list.
        /// </summary>
        public static byte[] CombineShps(ArrayList list, TatukGIS.NDK.TGIS_LayerVector ll)
        {
            if (list.Count == 1)
            {
                return (byte[]) list[0];
            }

            ArrayList shps = new ArrayList();
            foreach (byte[] b in list)
            {
                shps.Add(UnpackShpToMultipartShapePolygon(b, ll));
            }

            // Two copies of the same working list are kept, so the nested loops can compare every
            // ordered pair (i, j) with i different from j.
            ArrayList outerShps = new ArrayList(shps);
            ArrayList innerShps = new ArrayList(shps);
            bool retVal = false;
            // Each pass finds at most one interacting pair, replaces it with one shape and
            // restarts. The count therefore drops by one per pass, and n shapes need at most n-1
            // merging passes.
            while (!retVal)
            {
                bool retVal0 = false;
                int i = -1; int j = -1;
                foreach (TGIS_Shape o1 in outerShps)
                {
                    // The indices run alongside the foreach loops. After the breaks, i and j still
                    // point at the pair that was merged, and the rebuild below uses them to drop
                    // those two entries.
                    i++; j = -1;
                    foreach (TGIS_Shape o2 in innerShps)
                    {
                        j++;
                        if (i != j)
                        {
                            // The tests run in a fixed order: overlap (union), then o1 inside o2
                            // (keep o2), then o1 containing o2 (keep o1). Only the first test that
                            // matches for a pair is acted on.
                            if (o1.Overlap(o2))
                            {
                                // The merged shape is placed first in a fresh list.
                                TGIS_Shape shpt = CombineShapesPoly(o1, o2);
                                shps = new ArrayList();
                                shps.Add(shpt);
                                retVal0 = true;
                                break;
                            }
                            if (o1.Within(o2))
                            {
                                shps = new ArrayList();
                                shps.Add(o2);
                                retVal0 = true;
                                break;
                            }
                            if (o1.Contains(o2))
                            {
                                shps = new ArrayList();
                                shps.Add(o1);
                                retVal0 = true;
                                break;
                            }
                        }
                    }
                    // This break carries the inner break out of the outer loop, so i keeps the
                    // index of the matched shape.
                    if (retVal0)
                    {
                        break;
                    }
                }

                if (retVal0)
                {
                    // Every shape other than the pair at i and j is copied after the merged shape.
                    // Example: [A, B, C] where A overlaps C gives i=0, j=2, and the list becomes
                    // [A∪C, B]. The next pass tests A∪C against B.
                    for (int k = 0; k < outerShps.Count; k++)
                    {
                        if (k != i && k != j)
                        {
                            shps.Add(outerShps[k]);
                        }
                    }
                    outerShps = new ArrayList(shps);
                    innerShps = new ArrayList(shps);
                }
                else
                {
                    // A full pass found no overlap, within or contains relation, so the list is
                    // final.
                    retVal = true;
                }
            }

            return PackMultipartShapePolygonsAsShp(outerShps);
        }

        /// <summary>
        /// Union of two overlapping polygons, as GetUnion1000KmContourForSFN unites contours: the
        /// first shape takes in the second and is then repaired.
        /// </summary>
        private static TGIS_Shape CombineShapesPoly(TGIS_Shape shp1, TGIS_Shape shp2)
        {
            // Union is called on shp1 itself, so the first input shape is modified and is also the
            // one returned through t.FixShape.
            shp1.Union(shp2, false);
            return t.FixShape(shp1, true);
        }

        /// <summary>
        /// Serialises a single-part shape. Each vertex of part 0 becomes a record with X stored as
        /// lon and Y stored as lat, and the record array is handed to the Pack overload.
        /// </summary>
        private static byte[] Pack(TGIS_Shape shp)
        {
            int numParts = shp.GetNumParts();
            // Only one part can be encoded, so a multipart shape raises an exception instead of
            // losing its later parts without notice.
            if (numParts > 1)
            {
                throw new System.Exception("num parts > 1");
            }

            int size0 = shp.GetPartSize(0);
            DoublesAndBytes[] dblsAndBytes = new DoublesAndBytes[size0];
            for (int j = 0; j < size0; j++)
            {
                dblsAndBytes[j] = new DoublesAndBytes();
                TGIS_Point p = shp.GetPoint(0, j);
                dblsAndBytes[j].lon = p.X;
                dblsAndBytes[j].lat = p.Y;
            }
            return Pack(dblsAndBytes);
        }

        /// <summary>
        /// Works like the other point drawers but also returns how many points it created, which
        /// equals the number of decoded records (0 for an empty array).
        /// </summary>
        public static int DrawPointsLinked(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, int linked_idx, int linked_type, string adm, string ctry)
        {
            DoublesAndBytes[] ar = UnpackToArray(b);
            TGIS_Shape shp;
            foreach (DoublesAndBytes sh in ar)
            {
                shp = ll.CreateShape(TGIS_ShapeType.Point);
                SetFieldsLinked(shp, linked_idx, linked_type, adm, ctry);
                shp.Lock(TGIS_Lock.Extent);
                shp.AddPart();
                shp.AddPoint(TGIS_Utils.GisPoint(sh.lon, sh.lat));
                shp.Unlock();
            }
            return ar.Length;
        }

        public static void DrawShapesLinked(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, int linked_idx, int linked_type, string adm, string ctry)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            SetFieldsLinked(shp, linked_idx, linked_type, adm, ctry);
        }

        /// <summary>
        /// Writes the four link attributes: index, type, administration and country.
        /// </summary>
        public static void SetFieldsLinked(TGIS_Shape shp, int linked_idx, int linked_type, string adm, string ctry)
        {
            shp.SetField("LinkedIdx", linked_idx);
            shp.SetField("LinkedType", linked_type);
            shp.SetField("Adm", adm);
            shp.SetField("Ctry", ctry);
        }

        /// <summary>
        /// Each decoded record becomes a point with the digital-contour attributes. isUHF controls
        /// which multi-channel fields SetFieldsDigital writes.
        /// </summary>
        public static void DrawPointsDigital(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, DigitalContourData sd, bool isUHF)
        {
            DoublesAndBytes[] ar = UnpackToArray(b);
            TGIS_Shape shp;
            foreach (DoublesAndBytes sh in ar)
            {
                shp = ll.CreateShape(TGIS_ShapeType.Point);
                SetFieldsDigital(shp, sd, isUHF);
                shp.Lock(TGIS_Lock.Extent);
                shp.AddPart();
                shp.AddPoint(TGIS_Utils.GisPoint(sh.lon, sh.lat));
                shp.Unlock();
            }
        }
        
        /// <summary>
        /// Creates a single point from a GeoPoint and writes only the terrakey and notice type
        /// through the short SetFieldsDigital overload.
        /// </summary>
        public static void DrawPointsDigital(GeoPoint gp, TatukGIS.NDK.TGIS_LayerVector ll, int terrakey, string noticeType)
        {
            TGIS_Shape shp = ll.CreateShape(TGIS_ShapeType.Point);
            SetFieldsDigital(shp, terrakey, noticeType);
            shp.Lock(TGIS_Lock.Extent);
            shp.AddPart();
            shp.AddPoint(TGIS_Utils.GisPoint(gp.longitude, gp.latitude));
            shp.Unlock();
        }

        /// <summary>
        /// Creates bare points with no attribute fields, one per GeoPoint, using its longitude and
        /// latitude fields as they are.
        /// </summary>
        public static void DrawPoints(List<GeoPoint> gpsDec, TatukGIS.NDK.TGIS_LayerVector ll)
        {
            TGIS_Shape shp;
            foreach (GeoPoint sh in gpsDec)
            {
                shp = ll.CreateShape(TGIS_ShapeType.Point);
                shp.Lock(TGIS_Lock.Extent);
                shp.AddPart();
                shp.AddPoint(TGIS_Utils.GisPoint(sh.longitude, sh.latitude));
                shp.Unlock();
            }
        }


        /// <summary>
        /// Point variant that writes only the assigned-channel subset of the digital attributes.
        /// </summary>
        public static void DrawPointsDigitalAssigned(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, DigitalContourData sd)
        {
            DoublesAndBytes[] ar = UnpackToArray(b);
            TGIS_Shape shp;
            foreach (DoublesAndBytes sh in ar)
            {
                shp = ll.CreateShape(TGIS_ShapeType.Point);
                SetFieldsDigitalAssigned(shp, sd);
                shp.Lock(TGIS_Lock.Extent);
                shp.AddPart();
                shp.AddPoint(TGIS_Utils.GisPoint(sh.lon, sh.lat));
                shp.Unlock();
            }
        }

        /// <summary>
        /// Each point gets the same terrakey and channel, written through SetFieldsAnalog.
        /// </summary>
        public static void DrawPointsAnalog(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, int tk, int ch)
        {
            DoublesAndBytes[] ar = UnpackToArray(b);
            TGIS_Shape shp;
            foreach (DoublesAndBytes sh in ar)
            {
                shp = ll.CreateShape(TGIS_ShapeType.Point);
                SetFieldsAnalog(shp, tk, ch);
                shp.Lock(TGIS_Lock.Extent);
                shp.AddPart();
                shp.AddPoint(TGIS_Utils.GisPoint(sh.lon, sh.lat));
                shp.Unlock();
            }
        }

        public static void DrawShapesDigitalAssigned(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, DigitalContourData sd)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            SetFieldsDigitalAssigned(shp, sd);
        }

        public static void DrawShapesDigital(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, DigitalContourData sd, bool isUHF)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            SetFieldsDigital(shp, sd, isUHF);
        }

        [Obsolete("uses radians as degrees!!!")]
        public static TGIS_Shape DrawShapes(List<GeoPoint> pts, TatukGIS.NDK.TGIS_LayerVector ll)
        {

            // All vertices go into one part, in list order. The ring is not closed and no points
            // are added between vertices.
            TGIS_Shape shpPoly = ll.CreateShape(TGIS_ShapeType.Polygon);
            shpPoly.Lock(TGIS_Lock.Extent);
            shpPoly.AddPart();
            foreach (GeoPoint pt in pts)
            {
                shpPoly.AddPoint(TGIS_Utils.GisPoint(pt.longitude, pt.latitude));
            }
            shpPoly.Unlock();
            
            return shpPoly;
        }

        /// <summary>
        /// Approximates a circle with 360 vertices. For each whole azimuth value i from 0 to 359,
        /// GEOPDAP gives the point at the given radius from the center. Those outputs are read as
        /// radians through GeoPoint.fromRadians, and the ring is then densified to the given
        /// resolution.
        /// </summary>
        public static void DrawCircleWithResolution(GeoPoint center, double radius, TGIS_Shape shpPoly, double resolution)
        {
            List<GeoPoint> pts = new List<GeoPoint>(360);
            double lon2 = new double(), lat2 = new double();
            for (int i = 0; i < 360; i++)
            {
                Idwm.GEOPDAP(center.longitude, center.latitude, radius, i, out lon2, out lat2);
                pts.Add(GeoPoint.fromRadians(lon2, lat2));
            }
            DrawPolygonWithResolution(pts, shpPoly, resolution);
        }

        /// <summary>
        /// The single-ring overload adds one part. The Lock/Unlock pair surrounds only the vertex
        /// additions.
        /// </summary>
        public static void DrawPolygonWithResolution(List<GeoPoint> _pts, TGIS_Shape shpPoly, double resolution)
        {
            shpPoly.Lock(TGIS_Lock.Extent);
            AddPolygonPartWithResolution(_pts, shpPoly, resolution);
            shpPoly.Unlock();
        }

        /// <summary>
        /// Each inner list becomes its own part of the same shape, so several rings (for example an
        /// outline and its holes, or separate islands) end up in one polygon.
        /// </summary>
        public static void DrawPolygonWithResolution(List<List<GeoPoint>> ptss, TGIS_Shape shpPoly, double resolution)
        {
            shpPoly.Lock(TGIS_Lock.Extent);
            foreach (List<GeoPoint> _pts in ptss)
            {
                AddPolygonPartWithResolution(_pts, shpPoly, resolution);
            }
            shpPoly.Unlock();
        }


        /// <summary>
        /// Multi-ring variant without densification. Each list is added as a part with a repeated
        /// closing vertex dropped.
        /// </summary>
        public static void DrawPolygon(List<List<GeoPoint>> ptss, TGIS_Shape shpPoly)
        {
            shpPoly.Lock(TGIS_Lock.Extent);
            foreach (List<GeoPoint> _pts in ptss)
            {
                AddPolygonPart(_pts, shpPoly);
            }
            shpPoly.Unlock();
        }

        /// <summary>
        /// lonLatRdn holds pairs in the order lon, lat, both in radians. A length of 6 gives 3
        /// vertices. With an odd length, the final value has no partner and is ignored.
        /// </summary>
        public static void DrawPolygonFromArrayRdn(float[] lonLatRdn, TGIS_Shape shpPoly)
        {
            shpPoly.Lock(TGIS_Lock.Extent);
            List<GeoPoint> _pts = new List<GeoPoint>(lonLatRdn.Length/2);
            for (int i = 0; i < lonLatRdn.Length / 2; i++)
            {
                _pts.Add(GeoPoint.fromRadians(lonLatRdn[2*i], lonLatRdn[2*i+1]));
            }
            AddPolygonPart(_pts, shpPoly);
            shpPoly.Unlock();
        }

        /// <summary>
        /// Adds one closed, densified ring. The list must hold at least one point, because _pts[0]
        /// is read at once. resolution must be positive, or the inner loop never advances past the
        /// start of an edge.
        /// </summary>
        private static void AddPolygonPartWithResolution(List<GeoPoint> _pts, TGIS_Shape shpPoly, double resolution)
        {
            List<GeoPoint> pts = new List<GeoPoint>(_pts.Count + 1);
            pts.AddRange(_pts);
            // If the last point differs from the first, the first point is appended so the final
            // edge back to the start is also densified.
            if (_pts[0].longitude != _pts[_pts.Count - 1].longitude || _pts[0].latitude != _pts[_pts.Count - 1].latitude)
            {
                pts.Add(_pts[0]);
            }
            shpPoly.AddPart();
            shpPoly.AddPoint(TGIS_Utils.GisPoint(pts[0].Longitude_DEG, pts[0].Latitude_DEG));
            for (int i = 1; i < pts.Count; i++)
            {
                double d = 0.0;
                double azMax = 0.0;
                // For each edge, GEOPPDA gives the geodesic distance d and the azimuth from the
                // previous vertex. These are used to step along that edge.
                Idwm.GEOPPDA(pts[i - 1].longitude, pts[i - 1].latitude, pts[i].longitude, pts[i].latitude,
                        out d, out azMax);
                if (d > resolution)
                {
                    // Points are added every resolution along the azimuth, measured from the
                    // edge's start, and stop before the end. Example: with d=25 and resolution=10,
                    // points go in at 10 and 20, then the real vertex at 25 is added below.
                    for (double di = resolution; di < d; di += resolution)
                    {
                        double lon = 0.0;
                        double lat = 0.0;
                        Idwm.GEOPDAP(pts[i - 1].longitude, pts[i - 1].latitude, di, azMax, 
                            out lon, out lat
                            );
                        GeoPoint appGp = GeoPoint.fromRadians(lon, lat);
                        shpPoly.AddPoint(TGIS_Utils.GisPoint(appGp.Longitude_DEG, appGp.Latitude_DEG));
                    }
                }
                shpPoly.AddPoint(TGIS_Utils.GisPoint(pts[i].Longitude_DEG, pts[i].Latitude_DEG));
            }
        }

        /// <summary>
        /// Adds one ring as given, without densification. If the last vertex repeats the first, it
        /// is left out, so the ring is stored with its closing vertex dropped. An empty list fails
        /// on the _pts[0] read.
        /// </summary>
        private static void AddPolygonPart(List<GeoPoint> _pts, TGIS_Shape shpPoly)
        {
            int numV = _pts.Count;
            if (_pts[0].longitude == _pts[numV - 1].longitude && _pts[0].latitude == _pts[numV - 1].latitude)
            {
                numV = numV - 1;
            }
            shpPoly.AddPart(); 
            
            for (int i = 0; i < numV; i++)
			{
                // Vertices are written in degrees through Longitude_DEG/Latitude_DEG, while the
                // equality check above compares the raw longitude and latitude fields.
                shpPoly.AddPoint(TGIS_Utils.GisPoint(_pts[i].Longitude_DEG, _pts[i].Latitude_DEG));
			} 
        }

        /// <summary>
        /// Creates a new polygon on the layer and fills it with one densified, closed ring. The
        /// caller gets the shape so it can set fields on it.
        /// </summary>
        public static TGIS_Shape CreatePolygonWithResolution(List<GeoPoint> _pts, TatukGIS.NDK.TGIS_LayerVector ll, double resolution)
        {

            TGIS_Shape shpPoly = ll.CreateShape(TGIS_ShapeType.Polygon);
            DrawPolygonWithResolution(_pts, shpPoly, resolution);

            return shpPoly;

        }

        /// <summary>
        /// Creates a new polygon on the layer from a flat radian array, as one undensified ring.
        /// </summary>
        public static TGIS_Shape CreatePolygonFromArrayRdn(float[] lonLatRdn, TatukGIS.NDK.TGIS_LayerVector ll)
        {

            TGIS_Shape shpPoly = ll.CreateShape(TGIS_ShapeType.Polygon);
            DrawPolygonFromArrayRdn(lonLatRdn, shpPoly);

            return shpPoly;

        }

        /// <summary>
        /// The unpacked polygon gets the terrakey and channel attributes.
        /// </summary>
        public static void DrawShapesAnalog(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, int tk, int ch)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            SetFieldsAnalog(shp, tk, ch);
        }

        public static void SetFieldsDigitalAssigned(TGIS_Shape shp, DigitalContourData sd)
        {
            shp.SetField("Terrakey", sd.terrakey);
            shp.SetField("NoticeType", sd.notice_type);
            shp.SetField("LinkedType", sd.linked_type);
            shp.SetField("ChIdxAs", sd.ch_idx_as);
        }

        /// <summary>
        /// Writes the digital-contour attributes. The IsMultiAc/IsMultiAv index fields take values
        /// from multi_acs/multi_avs, or 0 when an array is null.
        /// </summary>
        public static void SetFieldsDigital(TGIS_Shape shp, DigitalContourData sd, bool isUHF)
        {
            shp.SetField("Terrakey", sd.terrakey);
            shp.SetField("NoticeType", sd.notice_type);
            shp.SetField("LinkedType", sd.linked_type);
            shp.SetField("ChIdxAc", sd.ch_idx_ac);
            shp.SetField("ChIdxAv", sd.ch_idx_av);
            shp.SetField("ChIdxAs", sd.ch_idx_as);
            // When multi_ac is 0, multi_av is forced to 0 before it is written, so IsMultiAv can
            // never be set while IsMultiAc is clear.
            if (sd.multi_ac == 0)
            {
                sd.multi_av = 0;
            }
            shp.SetField("IsMultiAc", sd.multi_ac);
            shp.SetField("IsMultiAv", sd.multi_av);
            // Only UHF shapes get the "All" flags and index fields 0 and 1. Non-UHF shapes never
            // have these written.
            if (isUHF)
            {
                shp.SetField("IsMultiAcAll", sd.is_multi_all_ac);
                shp.SetField("IsMultiAvAll", sd.is_multi_all_av);
                if (sd.multi_acs != null)
                {
                    shp.SetField("IsMultiAc0", sd.multi_acs[0]);
                    shp.SetField("IsMultiAc1", sd.multi_acs[1]);
                }
                else
                {
                    shp.SetField("IsMultiAc0", 0);
                    shp.SetField("IsMultiAc1", 0);
                }
                if (sd.multi_avs != null)
                {
                    shp.SetField("IsMultiAv0", sd.multi_avs[0]);
                    shp.SetField("IsMultiAv1", sd.multi_avs[1]);
                }
                else
                {
                    shp.SetField("IsMultiAv0", 0);
                    shp.SetField("IsMultiAv1", 0);
                }
            }

            // Index fields 2 to 48 are written for both bands, and 49 to 70 only for non-UHF. A
            // non-null array therefore needs at least 71 entries for non-UHF and at least 49 for
            // UHF.
            if (sd.multi_acs != null)
            {
                for (int i = 2; i < 49; i++)
                {
                    shp.SetField("IsMultiAc" + i, sd.multi_acs[i]);
                }
                if (!isUHF)
                {
                    for (int i = 49; i <= 70; i++)
                    {
                        shp.SetField("IsMultiAc" + i, sd.multi_acs[i]);
                    }
                }
            }
            else
            {
                for (int i = 2; i < 49; i++)
                {
                    shp.SetField("IsMultiAc" + i, 0);
                }
                if (!isUHF)
                {
                    for (int i = 49; i <= 70; i++)
                    {
                        shp.SetField("IsMultiAc" + i, 0);
                    }
                }
            }

            // The multi_avs handling is the same as for multi_acs, with the same index ranges and
            // the same zero fallback when the array is null.
            if (sd.multi_avs != null)
            {
                for (int i = 2; i < 49; i++)
                {
                    shp.SetField("IsMultiAv" + i, sd.multi_avs[i]);
                }
                if (!isUHF)
                {
                    for (int i = 49; i <= 70; i++)
                    {
                        shp.SetField("IsMultiAv" + i, sd.multi_avs[i]);
                    }
                }
            }
            else
            {
                for (int i = 2; i < 49; i++)
                {
                    shp.SetField("IsMultiAv" + i, 0);
                }
                if (!isUHF)
                {
                    for (int i = 49; i <= 70; i++)
                    {
                        shp.SetField("IsMultiAv" + i, 0);
                    }
                }
            }
        }

		/// <summary>
		/// Short overload used for a single point built from a GeoPoint. Only the terrakey and
		/// notice type are written.
		/// </summary>
		public static void SetFieldsDigital(TGIS_Shape shp, int terrakey, string noticeType)
		{
			shp.SetField("Terrakey", terrakey);
			shp.SetField("NoticeType", noticeType);
		}
        
        public static void SetFieldsAnalog(TGIS_Shape shp, int tk, int ch)
        {
            shp.SetField("Terrakey", tk);
            shp.SetField("Channel", ch);
        }

        /// <summary>
        /// Copies the OS output record onto the shape: terrakey, frequency range, administration,
        /// assignment id, site name and assigned frequency.
        /// </summary>
        public static void SetFieldsOS(TGIS_Shape shp, OSOutputData sd)
        {
            shp.SetField("Terrakey", sd.terrakey_os);
            shp.SetField("freq_min", sd.freq_min);
            shp.SetField("freq_max", sd.freq_max);
            shp.SetField("AdmStr", sd.adm);
            shp.SetField("AssignId", sd.assgn_id);
            shp.SetField("SiteName", sd.site_name);
            shp.SetField("Freq", sd.freq_assgn);
        }

        /// <summary>
        /// True for an allotment that is not linked. It is also true for an SFN link, but only when
        /// the notice type is DS2 or DT2.
        /// </summary>
        public static bool HasTxArea(DigitalContourData sd)
        {
            return (sd.linked_type == ReqUtil.LINKED_NOT_LINKED_ALLOTMENT) 
                    || ((sd.linked_type == ReqUtil.LINKED_SFN) && ((sd.notice_type == ReqUtil.NOTICE_TYPE_DS2 || sd.notice_type == ReqUtil.NOTICE_TYPE_DT2)));
        }
        
        /// <summary>
        /// The unpacked polygon gets a link index and an Rsd value.
        /// </summary>
        public static void DrawShapesMIG(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, int linked_idx, double rsd)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            SetFieldsMIG(shp, linked_idx, rsd);
        }

        public static void SetFieldsMIG(TGIS_Shape shp, int linked_idx, double rsd)
        {
            shp.SetField("LinkedIdx", linked_idx);
            shp.SetField("Rsd", rsd);
        }
        
        /// <summary>
        /// Unpacks a coverage polygon and writes its twelve link and channel attributes in a single
        /// call.
        /// </summary>
        public static void DrawShapesCoverage(byte[] b, TatukGIS.NDK.TGIS_LayerVector ll, int linked_idx, int linked_type, string adm, string ctry, string admRefId, int reqs, string ch, int ch_idx_as, string chAs, int ch_idx_av, string chAv, int multi_av)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            SetFieldsCoverage(shp, linked_idx, linked_type, adm, ctry, admRefId, reqs, ch, ch_idx_as, chAs, ch_idx_av, chAv, multi_av);
        }

        public static void SetFieldsCoverage(TGIS_Shape shp, int linked_idx, int linked_type, string adm, string ctry, 
            string admRefId, int reqs, string ch, int ch_idx_as, string chAs, int ch_idx_av, string chAv, int multi_av)
        {
            shp.SetField("LinkedIdx", linked_idx);
            shp.SetField("LinkedType", linked_type);
            shp.SetField("Adm", adm);
            shp.SetField("Ctry", ctry);
            shp.SetField("RefId", admRefId);
            shp.SetField("Reqs", reqs);
            shp.SetField("AcceptableCh", ch);
            shp.SetField("ChIdxAs", ch_idx_as);
            shp.SetField("AssignedCh", chAs);
            shp.SetField("ChIdxAv", ch_idx_av);
            shp.SetField("AvailableCh", chAv);
            shp.SetField("IsMultiAv", multi_av);
        }
        
        /// <summary>
        /// Writes the country code, its geo index, and two administration indices. The two
        /// administrations are derived from the country's geographic area through the two
        /// ChannelUtil lookups and then resolved by agb.
        /// </summary>
        public static void DrawShapesCnBnds(byte[] b, TatukGIS.NDK.TGIS_LayerSqlAdo ll, string ctry, AdmGeoBase agb)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            shp.SetField("Ctry", ctry);
            shp.SetField("CtryIdx", agb.GetGeoIdx(ctry));
            shp.SetField("AdmIdx", agb.GetAdmIdx(ChannelUtil.GetAdministrationFromGeoArea(ctry)));
            shp.SetField("AdmIdx2", agb.GetAdmIdx(ChannelUtil.GetAdministrationFromGeoArea2(ctry)));
        }

        /// <summary>
        /// Writes the country code only, without the index fields that DrawShapesCnBnds adds.
        /// </summary>
        public static void DrawShapesCnBndsOther(byte[] b, TatukGIS.NDK.TGIS_LayerSqlAdo ll, string ctry)
        {
            TGIS_Shape shp = UnpackShpToMultipartShapePolygon(b, ll);
            shp.SetField("Ctry", ctry);
        }

        /// <summary>
        /// Unpacks into a new polygon on the SQL layer and writes no attribute fields.
        /// </summary>
        public static void DrawLake(byte[] b, TatukGIS.NDK.TGIS_LayerSqlAdo ll)
        {
            TGIS_Shape shpPoly = ll.CreateShape(TGIS_ShapeType.Polygon);
            UnpackShpToShapePolygon(b, shpPoly);
        }
    }
}
