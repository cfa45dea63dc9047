/*
 * Static helpers for TatukGIS maps: preference-backed colours and outline width, fixed world and
 * region extents, lazily built off-screen viewers, tools that show or hide shapes and layers and
 * return the extent they cover, extent stretching, layer deletion, outline styling and zooming
 * around the mouse pointer. The hide-and-measure helpers all work the same way: they walk a vector
 * layer with MoveFirst, Eof and MoveNext and change IsHidden on the shapes they visit. State lives
 * in static fields. The viewers and the country extent cache are filled on first access, so later
 * callers share the same instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using brivodex.br.ge06;
using brivodex.br.ge06.utils;
using brivodex.br.sts;
using TatukGIS.NDK;

namespace brivodex.br.ge06.utils
{
    public partial class UtilitiesGIS
    {
        private const double UNUSED = 0.0;

        /// <summary>
        /// Names passed to PreferencesUtil by the properties below; those getters call
        /// PreferencesUtil on every access instead of caching, so each read asks for the current
        /// stored value.
        /// </summary>
        public const String OUTLINE_WIDTH_FILE = "OUTLINE_WIDTH_FILE.txt";
        public const String COLOR_SEA_FILE = "COLOR_SEA.txt";
        public const String COLOR_LAND_FILE = "COLOR_LAND.txt";
        public const String COLOR_LAKES_FILE = "COLOR_LAKES.txt";
        
        public const short CURSOR_HAND_WITH_CROSSHAIR = 19;

        /// <summary>
        /// FLASH_DURATION_MS is also passed as both size arguments to every TGIS_ViewerBmp built
        /// below.
        /// </summary>
        public const int FLASH_COUNT = 4;
        public const int FLASH_DURATION_MS = 100;

        /// <summary>
        /// Passes 1 as the default width; FormatLayer, FormatLayer1000 and FormatLayerCutoff all
        /// read this property.
        /// </summary>
        public static int OUTLINE_WIDTH
        {
            get
            {
                return PreferencesUtil.ReadInt(OUTLINE_WIDTH_FILE, 1);
            }
        }
        /// <summary>
        /// Each default colour is fully opaque (alpha 255).
        /// </summary>
        public static Color COLOR_SEA
        {
            get
            {
                return PreferencesUtil.ReadColor(COLOR_SEA_FILE, Color.FromArgb(255, 55, 155, 255));
            }
        }
        public static Color COLOR_LAND
        {
            get
            {
                return PreferencesUtil.ReadColor(COLOR_LAND_FILE, Color.FromArgb(255, 245, 245, 220));
            }
        }
        public static Color COLOR_LAKES
        {
            get
            {
                return PreferencesUtil.ReadColor(COLOR_LAKES_FILE, Color.FromArgb(255, 127, 255, 212));
            }
        }

        // Global config, unique
        public static String CONNECTION_STRING_FOR_LIMIT_TO_CTRY =
            "Data Source=dbserver.example;Initial Catalog=BR_GE06;Persist Security Info=True; User ID=<USER_ID>;Password=<PASSWORD>";

        private static TatukGIS.NDK.TGIS_Topology t = new TatukGIS.NDK.TGIS_Topology();

        /// <summary>
        /// Both extents are assigned in the static constructor, which runs before any static member
        /// of the class is first used.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent RRC_EXTENT;
        public static TatukGIS.NDK.TGIS_Extent WHOLE_WORLD;

        public static uint GIS_RENDER_COLOR = 4278190093;

        /// <summary>
        /// GisExtent takes (xMin, yMin, xMax, yMax), so RRC_EXTENT spans longitude -50 to 170 and
        /// latitude -40 to 90, and WHOLE_WORLD spans -180 to 180 and -90 to 90.
        /// </summary>
        static UtilitiesGIS()
        {
            RRC_EXTENT = TatukGIS.NDK.TGIS_Utils.GisExtent(-50, -40, 170, 90);
            WHOLE_WORLD = TatukGIS.NDK.TGIS_Utils.GisExtent(-180, -90, 180, 90);
        }

        /// <summary>
        /// Cache keyed by trimmed country string; GetExtentForGeoArea fills it through
        /// InitCtryExtents on first use.
        /// </summary>
        private static Hashtable ctryExtents = null;
        private static Hashtable admExtents = null;

        ///////////////////
        // GIS Lazy Init //
        ///////////////////

        #region GIS Lazy Init

        // Private
        private static TatukGIS.NDK.TGIS_Viewer _GIS_do_not_use_me_directly = null;
        /// <summary>
        /// Creates an empty bitmap viewer the first time it is read and returns that same viewer on
        /// every later read, so code must go through this property and not the backing field.
        /// </summary>
        private static TatukGIS.NDK.TGIS_Viewer m_GIS
        {
            get
            {
                if (_GIS_do_not_use_me_directly == null)
                {
                    _GIS_do_not_use_me_directly = new TatukGIS.NDK.TGIS_ViewerBmp(FLASH_DURATION_MS, FLASH_DURATION_MS);
                }
                return _GIS_do_not_use_me_directly;
            }
        }

        private static TatukGIS.NDK.TGIS_Viewer _GIS_Ctry_do_not_use_me_directly = null;
        /// <summary>
        /// On first read, builds a bitmap viewer, adds the layer that LoadLayer returns for
        /// "rrc_cnbnds" and calls FullExtent once; later reads return the same viewer with whatever
        /// extent callers have left on it.
        /// </summary>
        private static TatukGIS.NDK.TGIS_Viewer m_GIS_Ctry
        {
            get
            {
                if (_GIS_Ctry_do_not_use_me_directly == null)
                {
                    _GIS_Ctry_do_not_use_me_directly = new TatukGIS.NDK.TGIS_ViewerBmp(FLASH_DURATION_MS, FLASH_DURATION_MS);
                    _GIS_Ctry_do_not_use_me_directly.Add(LoadLayer("rrc_cnbnds"));
                    _GIS_Ctry_do_not_use_me_directly.FullExtent();
                }
                return _GIS_Ctry_do_not_use_me_directly;
            }
        }

        private static TatukGIS.NDK.TGIS_Viewer _GIS_Rrc_do_not_use_me_directly = null;
        /// <summary>
        /// Same lazy pattern as m_GIS_Ctry, but loads the "rrc_region" layer.
        /// </summary>
        private static TatukGIS.NDK.TGIS_Viewer m_GIS_Rrc
        {
            get
            {
                if (_GIS_Rrc_do_not_use_me_directly == null)
                {
                    _GIS_Rrc_do_not_use_me_directly = new TatukGIS.NDK.TGIS_ViewerBmp(FLASH_DURATION_MS, FLASH_DURATION_MS);
                    _GIS_Rrc_do_not_use_me_directly.Add(LoadLayer("rrc_region"));
                    _GIS_Rrc_do_not_use_me_directly.FullExtent();
                }
                return _GIS_Rrc_do_not_use_me_directly;
            }
        }

        #endregion GIS Lazy Init

        /// <summary>
        /// Gives zoom, drag and select modes the same cursor; ResetAllCursors restores Cross, Hand
        /// and Cross.
        /// </summary>
        public static void SetAllCursors(TatukGIS.NDK.TGIS_ViewerWnd gis, Cursor cc)
        {
            gis.CursorForZoom = cc;
            gis.CursorForDrag = cc;
            gis.CursorForSelect = cc;
        } // end SetAllCursors

        public static void ResetAllCursors(TatukGIS.NDK.TGIS_ViewerWnd gis)
        {
            gis.CursorForZoom = Cursors.Cross;
            gis.CursorForDrag = Cursors.Hand;
            gis.CursorForSelect = Cursors.Cross;
        } // end ResetAllCursors

        /// <summary>
        /// Clamps each side of the visible extent on its own to longitude -35..170 and latitude
        /// -40..90. Example: visible (-60, -50, 100, 80) becomes (-35, -40, 100, 80) and the method
        /// returns true. If no side is outside, the extent is left alone and false is returned.
        /// </summary>
        public static bool ForceZoomIn(TatukGIS.NDK.TGIS_Viewer gis)
        {
            bool adjusted = false;
            double newXMin, newXMax, newYMin, newYMax;

            newXMin = gis.VisibleExtent.XMin;
            newXMax = gis.VisibleExtent.XMax;
            newYMin = gis.VisibleExtent.YMin;
            newYMax = gis.VisibleExtent.YMax;

            if (gis.VisibleExtent.XMin < -35.0) { newXMin = -35.0; adjusted = true; }
            if (gis.VisibleExtent.XMax > 170.0) { newXMax = 170.0; adjusted = true; }
            if (gis.VisibleExtent.YMin < -40.0) { newYMin = -40.0; adjusted = true; }
            if (gis.VisibleExtent.YMax > 90.0) { newYMax = 90.0; adjusted = true; }

            if (adjusted)
                gis.VisibleExtent = TatukGIS.NDK.TGIS_Utils.GisExtent(newXMin, newYMin, newXMax, newYMax);

            return adjusted;
        } // end of ForceZoomIn

        /// <summary>
        /// Hides every shape first, then unhides only the shapes that the query condition selects,
        /// so the layer ends with exactly the matching shapes visible.
        /// </summary>
        public static void HideAllShapesExcept(TatukGIS.NDK.TGIS_LayerVector ll, String condition)
        {
            HideAllShapes(ll);

            ll.MoveFirst(TatukGIS.NDK.TGIS_Utils.GisWholeWorld(), condition,
                         null, "", true);
            while (!ll.Eof())
            {
                // IsHidden is set on the shape that MakeEditable returns, not on the one from
                // Shape().
                TatukGIS.NDK.TGIS_Shape ss = ll.Shape().MakeEditable();
                ss.IsHidden = false;
                ll.MoveNext();
            }
        }

        /// <summary>
        /// Same as HideAllShapesExcept, and also returns the union of the extents of the shapes it
        /// unhides. If no shape matches, the whole-world extent comes back unchanged.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent HideAllShapesExceptAndGetVisibleExtent(TatukGIS.NDK.TGIS_LayerVector ll, String condition)
        {
            HideAllShapes(ll);
            TatukGIS.NDK.TGIS_Extent extent = TatukGIS.NDK.TGIS_Utils.GisWholeWorld();
            bool isFirst = true;

            ll.MoveFirst(TatukGIS.NDK.TGIS_Utils.GisWholeWorld(), condition,
                         null, "", true);
            while (!ll.Eof())
            {
                TatukGIS.NDK.TGIS_Shape ss = ll.Shape().MakeEditable();
                ss.IsHidden = false;
                // The first match replaces the whole-world start value; merging into it instead
                // would always give the whole world. Example: (0,0,10,10) then (5,-5,20,8) gives
                // (0,-5,20,10) through GisMaxExtent.
                if (isFirst)
                {
                    extent = ss.Extent;
                    isFirst = false;
                }
                else
                    extent = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extent, ss.Extent);
                ll.MoveNext();
            }

            return extent;
        }

        /// <summary>
        /// Visits every shape, since the query is empty, and merges the extents of the shapes that
        /// are not hidden. Returns the whole-world extent when none is visible.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent GetVisibleExtent(TatukGIS.NDK.TGIS_LayerVector ll)
        {
            TatukGIS.NDK.TGIS_Extent extent = TatukGIS.NDK.TGIS_Utils.GisWholeWorld();
            bool isFirst = true;

            ll.MoveFirst(TatukGIS.NDK.TGIS_Utils.GisWholeWorld(), "",
                         null, "", true);
            while (!ll.Eof())
            {
                if (!ll.Shape().IsHidden)
                {
                    if (isFirst)
                    {
                        extent = ll.Shape().Extent;
                        isFirst = false;
                    }
                    else
                        extent = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extent, ll.Shape().Extent);
                }
                ll.MoveNext();
            }

            return extent;
        }

        /// <summary>
        /// Like the overload above, but only shapes selected by the query are visited before the
        /// hidden check.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent GetVisibleExtent(TatukGIS.NDK.TGIS_LayerVector ll, String query)
        {
            TatukGIS.NDK.TGIS_Extent extent = TatukGIS.NDK.TGIS_Utils.GisWholeWorld();
            bool isFirst = true;

            ll.MoveFirst(TatukGIS.NDK.TGIS_Utils.GisWholeWorld(), query,
                         null, "", true);
            while (!ll.Eof())
            {
                if (!ll.Shape().IsHidden)
                {
                    if (isFirst)
                    {
                        extent = ll.Shape().Extent;
                        isFirst = false;
                    }
                    else
                        extent = TatukGIS.NDK.TGIS_Utils.GisMaxExtent(extent, ll.Shape().Extent);
                }
                ll.MoveNext();
            }

            return extent;
        }

        public static void HideAllShapes(TatukGIS.NDK.TGIS_LayerVector ll)
        {
            _SetHiddenForAllShapes(ll, true);
        } // end of HideAllShapes

        public static void ShowAllShapes(TatukGIS.NDK.TGIS_LayerVector ll)
        {
            _SetHiddenForAllShapes(ll, false);
        } // end of ShowAllShapes

        /// <summary>
        /// Grows the extent by 1% of its width and height on each side, then clamps it to the world
        /// bounds. Example: (10,20,30,60) has width 20 and height 40, so it becomes
        /// (9.8,19.6,30.2,60.4). An XMax of 179.9 is clamped to 180.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent StretchExtent(TatukGIS.NDK.TGIS_Extent ext)
        {
          double d = 0.01;
          double xDist = ext.XMax - ext.XMin;
          double yDist = ext.YMax - ext.YMin;
          double xFactor = xDist * d;
          double yFactor = yDist * d;

          return TGIS_Utils.GisExtent(Math.Max(-180, ext.XMin - xFactor),
                            Math.Max(-90, ext.YMin  - yFactor),
                            Math.Min(180, ext.XMax  + xFactor),
                            Math.Min(90, ext.YMax + yFactor));
        }

        /// <summary>
        /// Converts the corners to radians and takes the midpoint of each edge. Idwm.GEOPDAP then
        /// projects radius from each midpoint at bearings 0, 180, 90 and 270, starting from the
        /// top, bottom, longMax and longMin edge midpoints. Only the latitude is kept from the 0°
        /// and 180° results, and only the longitude from the 90° and 270° results.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent StretchExtent(TGIS_Extent ext, double radius)
        {
            double longMin = UtilsGIS.GetRadians(ext.XMin);
            double latMin = UtilsGIS.GetRadians(ext.YMin);
            double longMax = UtilsGIS.GetRadians(ext.XMax);
            double latMax = UtilsGIS.GetRadians(ext.YMax);
            double northMost_lat = latMax;
            double northMost_lon = (longMax + longMin) / 2.0; ;

            double westMost_lat = (latMax + latMin) / 2.0; ;

            double westMost_lon = longMax; 

            double southMost_lat = latMin;
            double southMost_lon = (longMax + longMin) / 2.0; ;

            double eastMost_lat = (latMax + latMin) / 2.0;
            double eastMost_lon = longMin;

            // The radian fields are set below, but the result is built from the degree fields of
            // loc.
            LocationExtent loc = new LocationExtent();
            double tgtRadLong = 0.0, tgtRadLat = 0.0;
            #region calculate target distance (radians) in north direction
            Idwm.GEOPDAP(northMost_lon, northMost_lat, radius, 0.0, out tgtRadLong, out tgtRadLat);
            loc.latMax_rdn = tgtRadLat;
            #endregion
            #region calculate target distance (radians) in south direction
            Idwm.GEOPDAP(southMost_lon, southMost_lat, radius, 180.0, out tgtRadLong, out tgtRadLat);
            loc.latMin_rdn = tgtRadLat;
            #endregion
            #region calculate target distance (radians) in east direction
            Idwm.GEOPDAP(westMost_lon, westMost_lat, radius, 90.0, out tgtRadLong, out tgtRadLat);
            loc.longMax_rdn = tgtRadLong;
            #endregion
            #region calculate target distance (radians) in west direction
            Idwm.GEOPDAP(eastMost_lon, eastMost_lat, radius, 270.0, out tgtRadLong, out tgtRadLat);
            loc.longMin_rdn = tgtRadLong;
            #endregion

            // Clamped to the world bounds, in GisExtent's (xMin, yMin, xMax, yMax) order.
            return TGIS_Utils.GisExtent(Math.Max(-180, loc.longMin_deg), Math.Max(-90, loc.latMin_deg), Math.Min(180, loc.longMax_deg), Math.Min(90, loc.latMax_deg));
        }

        /// <summary>
        /// SplitShps splits the buffer into per-shape buffers and UnpackToArray turns each into
        /// points. Every point widens loc's running min and max, which start from whatever a new
        /// LocationExtent holds.
        /// </summary>
        public static LocationExtent GetLocationExtent(byte[] _b)
        {
            LocationExtent loc = new LocationExtent();

            ArrayList listShps = SplitShps(_b);

            foreach (byte[] _b2 in listShps)
            {
                DoublesAndBytes[] doublesAndBytes = UnpackToArray(_b2);

                foreach (DoublesAndBytes _d in doublesAndBytes)
                {
                    loc.longMin_deg = Math.Min(loc.longMin_deg, _d.lon);
                    loc.longMax_deg = Math.Max(loc.longMax_deg, _d.lon);
                    loc.latMin_deg = Math.Min(loc.latMin_deg, _d.lat);
                    loc.latMax_deg = Math.Max(loc.latMax_deg, _d.lat);
                }
            }

            return loc;
        }

        /// <summary>
        /// Projects radius from a single point at bearings 0, 180, 90 and 270 and keeps the
        /// latitude of the first two and the longitude of the last two. Results stay in the radian
        /// fields and, unlike StretchExtent, are not clamped.
        /// </summary>
        public static LocationExtent GetLocationExtent(double longDeg, double latDeg,
                                                       double radius)
        {
            LocationExtent loc = new LocationExtent() ;
            double longRad = UtilsGIS.GetRadians(longDeg);
            double latRad = UtilsGIS.GetRadians(latDeg);

            geoPoint src;
            src.latitude = latRad;
            src.longitude = longRad;
            geoPoint tgt;

            #region calculate target distance (radians) in north direction
            tgt = util.GEOPDAP(src, radius, 0.0);
            loc.latMax_rdn=tgt.latitude;
            #endregion
            #region calculate target distance (radians) in south direction
            tgt = util.GEOPDAP(src, radius, 180.0);
            loc.latMin_rdn=tgt.latitude;
            #endregion
            #region calculate target distance (radians) in east direction
            tgt = util.GEOPDAP(src, radius, 90.0);
            loc.longMax_rdn=tgt.longitude;
            #endregion
            #region calculate target distance (radians) in west direction
            tgt = util.GEOPDAP(src, radius, 270.0);
            loc.longMin_rdn=tgt.longitude;
            #endregion

            return loc;
        }

        /// <summary>
        /// Walks from the top index down, so deleting a layer never shifts an index still to be
        /// visited. Each item is cast to TGIS_LayerVector, so a layer of another type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public static void DeleteAllGISLayers(TatukGIS.NDK.TGIS_Viewer gis)
        {
            if (gis != null && gis.Items != null)
            {
                int ctLayers = gis.Items.Count;
                for (int i = ctLayers - 1; i >= 0; i--)
                {
                    TatukGIS.NDK.TGIS_LayerVector ll =  (TatukGIS.NDK.TGIS_LayerVector) gis.Items.get_Items(i);
                    if (ll != null)
                        gis.Delete(ll.Name);
                }
            }
        }

        /// <summary>
        /// Keeps layers 0 to lastGoodLayer. Example: with 5 layers and lastGoodLayer 2, layers 4
        /// and 3 are deleted in that order. contextMenuUtil must not be null, because shpMeasure is
        /// cleared even when gis is null.
        /// </summary>
        public static void DeleteAllGISLayersAbove(TatukGIS.NDK.TGIS_Viewer gis, int lastGoodLayer,
                                                   ContextMenuGIS contextMenuUtil)
        {
            if (gis != null && gis.Items != null)
            {
                int ctLayers = gis.Items.Count;
                for (int i = ctLayers - 1; i > lastGoodLayer; i--)
                {
                    TatukGIS.NDK.TGIS_LayerVector ll =  (TatukGIS.NDK.TGIS_LayerVector) gis.Items.get_Items(i);
                    if (ll != null)
                        gis.Delete(ll.Name);
                }
            }

            contextMenuUtil.shpMeasure = null;
        }

        /// <summary>
        /// Returns quietly on a null layer. The empty query visits every shape.
        /// </summary>
        private static void _SetHiddenForAllShapes(TatukGIS.NDK.TGIS_LayerVector ll, bool hidden)
        {
            if (ll == null)
                return;

            ll.MoveFirst(TatukGIS.NDK.TGIS_Utils.GisWholeWorld(), "",
                         null, "", true);
            while (!ll.Eof())
            {
                TatukGIS.NDK.TGIS_Shape ss = ll.Shape().MakeEditable();
                ss.IsHidden = hidden;
                ll.MoveNext();
            }
        } // end _SetHiddenForAllShapes

        /// <summary>
        /// Only layers whose name equals name (ordinal, case-sensitive) stay active. Returns the
        /// extent of the last active match, or the whole-world extent if none matches.
        /// </summary>
        public static TatukGIS.NDK.TGIS_Extent HideAllLayersExceptAndGetExtent(TatukGIS.NDK.TGIS_Viewer GIS, String name)
        {
            int ctLayers = GIS.Items.Count;
            TatukGIS.NDK.TGIS_Extent extent = TatukGIS.NDK.TGIS_Utils.GisWholeWorld();
            for (int i = 0; i < ctLayers; i++)
            {
                TatukGIS.NDK.TGIS_LayerVector ll = (TatukGIS.NDK.TGIS_LayerVector)GIS.Items.get_Items(i);

                if (ll != null)
                {
                    ll.Active = ll.Name.Equals(name);
                    if (ll.Active)
                        extent = ll.Extent;
                }
            }
            return extent;
        }

        /// <summary>
        /// Passes -1 so every layer from index 0 is included.
        /// </summary>
        public static void HideAllLayersExcept(TatukGIS.NDK.TGIS_Viewer GIS, int idx)
        {
            HideAllLayersAboveExcept(GIS, -1, idx);
        } // end of HideAllLayersExcept
        /// <summary>
        /// Layers at or below idxLastVisible keep their Active flag. Above it, only idx is
        /// activated. Example: 5 layers, idxLastVisible 1, idx 3 gives 2 off, 3 on, 4 off, with 0
        /// and 1 unchanged. An idx at or below idxLastVisible turns off everything above.
        /// </summary>
        public static void HideAllLayersAboveExcept(TatukGIS.NDK.TGIS_Viewer GIS, int idxLastVisible, int idx)
        {
         int ctLayers = GIS.Items.Count;
         int i = idxLastVisible+1;
	     for (; i < ctLayers; i++) 
         {
	   	    TatukGIS.NDK.TGIS_LayerVector  ll = (TatukGIS.NDK.TGIS_LayerVector) GIS.Items.get_Items(i);
           
           if (ll != null) 
           { 
              ll.Active = ((i == idx));
           }
        }      
      } // end of HideAllLayersAboveExcept

      /// <summary>
      /// Builds a text dump of layer count, params sections, names and visibility, and for each
      /// active layer its total and visible shape counts. It moves each active layer's shape cursor
      /// and leaves the last params section selected.
      /// </summary>
      public static String DebugGIS(TatukGIS.NDK.TGIS_Viewer gis) 
      {
		if (gis != null) 
        {    
	   	 StringBuilder buf = new StringBuilder();

         if (gis.Items != null) 
         {
              int ctLayers = gis.Items.Count;

              buf.Append("Layers: " + ctLayers);
              buf.Append("\n");

              for (int l = 0; l < ctLayers; l++) 
              {
                buf.Append("Layer: " + l);
                buf.Append("\n");

		   		TatukGIS.NDK.TGIS_LayerVector  ll = (TatukGIS.NDK.TGIS_LayerVector) gis.Items.get_Items(l);

                if (ll == null) 
                {
                    buf.Append("null");
                    buf.Append("\n");
                } 
                else 
                {

                    buf.Append("Sections Count: ");
                    buf.Append(ll.ParamsList.Count);
                    buf.Append("\n");


                for(int i=0; i < ll.ParamsList.Count; i++)
                {
                  // A section is read only by selecting it, so this changes which section is
                  // selected on the layer.
                  ll.ParamsList.Selected = i;
                  TGIS_ParamsSectionVector section = (TGIS_ParamsSectionVector) ll.ParamsList.SelectedObj;
    		
                  buf.Append("Section: ");
                  buf.Append(i);
                  buf.Append("\n");               
                  buf.Append("  Render.Expression: ");
                  buf.Append(section.Render.Expression);
                  buf.Append("\n");               
                  buf.Append("  Query: ");
                  buf.Append(section.Query);
                  buf.Append("\n");               
                  buf.Append("  Area.OutlineColor: ");
                  buf.Append(section.Area.OutlineColor);
                  buf.Append("\n");

                }

	    		buf.Append("Layer Name: " + ll.Name);
	    		buf.Append("\n");
	    		buf.Append("Layer Visible: " + ll.Active);
	    		buf.Append("\n");
	    		if (ll.Active)
                {
		    		buf.Append("Layer Scope: " + ll.Scope);
		    		buf.Append("\n");
		    		ll.MoveFirst(TatukGIS.NDK.TGIS_Utils.GisWholeWorld(), "",
					     null, "", true);
		    		int cnt = 0;
		    		int cntTotal = 0;
		    		while (!ll.Eof()) 
                    {
			    		TatukGIS.NDK.TGIS_Shape ss = ll.Shape();
			    		cntTotal ++;
			    		if (!ss.IsHidden) 
                        {		
				    		cnt ++;	
			    		}
			    		ll.MoveNext();        
		    		}
		    		buf.Append("Total Shapes: " + cntTotal);
		    		buf.Append("\n");
		    		buf.Append("Visible Shapes: " + cnt);
		    		buf.Append("\n");
		    		// UIDs are listed only when between 1 and 99 shapes are visible, which keeps
		    		// the dump short.
		    		if (cnt > 0 && cnt < 100) 
                    {
                      ll.MoveFirst(TatukGIS.NDK.TGIS_Utils.GisWholeWorld(), "",
                                   null, "", true);
                      while (!ll.Eof()) 
                      {
                         TatukGIS.NDK.TGIS_Shape ss= ll.Shape();
                         if (!ss.IsHidden) 
                         {
                            buf.Append("UID: " + ss.Uid);
                            buf.Append("\n");
                         }
                         ll.MoveNext();        
                      }
                    } 
                }
              }
            }
            return buf.ToString();
        } else 
        {
             return "GIS items is null";
        }
     } else 
     {
        return "GIS is null";
     }
   } // end DebugGIS

        /// <summary>
        /// idx is passed to get_Items without a bounds check; a null item is skipped.
        /// </summary>
        public static void ToggleLayer(TatukGIS.NDK.TGIS_Viewer gis, int idx, bool isVisible) 
        {
          TatukGIS.NDK.TGIS_LayerVector ll = (TatukGIS.NDK.TGIS_LayerVector) gis.Items.get_Items(idx);
          if (ll == null)
              return;

          ll.Active = isVisible;
        }

        /// <summary>
        /// Changes the label field on the params section that ll.Params currently returns, and
        /// returns quietly if the layer or that section is null.
        /// </summary>
        public static void ToggleLayerLabels(TatukGIS.NDK.TGIS_Viewer gis, int idx, 
                                                   String labelField) 
        {

          TatukGIS.NDK.TGIS_LayerVector ll = 
            (TatukGIS.NDK.TGIS_LayerVector) gis.Items.get_Items(idx);
            
          if (ll == null) return;
          TatukGIS.NDK.TGIS_ParamsSectionVector p = ll.Params;
          if (p == null) return; 
                                                                     
          p.Labels.Field = labelField;
        }
        

        public static void FormatLayerConformityResult(TatukGIS.NDK.TGIS_LayerVector ll)
        {
        }


      /// <summary>
      /// Draws a solid outline with a clear fill. The colour comes from
      /// TGIS_Utils.GIS_RENDER_COLOR(), not from this class's GIS_RENDER_COLOR field. Params must
      /// be a vector section or the cast throws.
      /// </summary>
      public static void FormatLayer(TatukGIS.NDK.TGIS_LayerAbstract newLayer) 
      {
        TatukGIS.NDK.TGIS_ParamsSectionVector section = (TatukGIS.NDK.TGIS_ParamsSectionVector) newLayer.Params;
        section.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
        section.Area.OutlineWidth = UtilitiesGIS.OUTLINE_WIDTH;
        section.Area.OutlineColor = TatukGIS.NDK.TGIS_Utils.GIS_RENDER_COLOR();
        section.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
        section.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Clear;
      } // end FormatLayer

      /// <summary>
      /// Same styling as FormatLayer, with a green outline.
      /// </summary>
      public static void FormatLayer1000(TatukGIS.NDK.TGIS_LayerAbstract newLayer) 
      {
        TatukGIS.NDK.TGIS_ParamsSectionVector section = (TatukGIS.NDK.TGIS_ParamsSectionVector) newLayer.Params;
        section.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
        section.Area.OutlineWidth = UtilitiesGIS.OUTLINE_WIDTH;
        section.Area.OutlineColor = System.Drawing.Color.Green;
        section.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
        section.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Clear;

      } // end FormatLayer1000

      /// <summary>
      /// Red outline 1.5 times the preference width, computed in integer arithmetic left to right.
      /// Example: width 1 gives 15/10 = 1, 2 gives 3, and 3 gives 4.
      /// </summary>
      public static void FormatLayerCutoff(TatukGIS.NDK.TGIS_LayerAbstract newLayer) 
      {
        TatukGIS.NDK.TGIS_ParamsSectionVector section = (TatukGIS.NDK.TGIS_ParamsSectionVector) newLayer.Params;
        section.Area.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
        section.Area.OutlineWidth = OUTLINE_WIDTH * 15/10;
        section.Area.OutlineColor = System.Drawing.Color.Red;
        section.Area.OutlinePattern = TatukGIS.NDK.TGIS_BrushStyle.Solid;
        section.Area.Pattern = TatukGIS.NDK.TGIS_BrushStyle.Clear;

      } // end FormatLayerCutoff



       /*
       * When we use the mouse wheel, we need to consider that the Y value starts at the top of the panel
       * but if the user is in debugMode, the panel is not the GIS itself, like when we don't have debugMode on.
       * then, we need to use a PointerToClient method and then set it to the 0,0 origin.       
       * */
      public static Point CorrectMouseWheelLocation(MouseEventArgs e, Form frm, int GISoffsetX, int GISoffsetY)
      {
          int x = e.X, y = e.Y;
          // PointToClient treats e.X and e.Y as screen coordinates and returns them relative to
          // frm's client area.
          Point p = frm.PointToClient(new Point(x, y));
          int xP = p.X, yP = p.Y;

          x = xP;
          y = yP;

          return new Point(x,y);
      }

      /*
       * Always zoom for the mouse location
       * http://www.tatukgis.com/forum/index.php?topic=74.msg369#msg369
       * */
      public static void Zoom(TatukGIS.NDK.TGIS_Viewer gis, bool isZoomOut, int _x, int _y)
      {
          // Records the map point under the pixel, doubles or halves Zoom, and reads the map point
          // again at the same pixel. The center then moves by the difference, so the spot under
          // the pointer stays put. Example: p1 (10,20) and p2 (12,19) shift the center by (-2,+1).
          // Lock and Unlock bracket the steps so they apply as one change.
          TatukGIS.NDK.TGIS_Point p1, p2, p;
          p = new TatukGIS.NDK.TGIS_Point();

          gis.Lock();
          p1 = gis.ScreenToMap(TatukGIS.NDK.TGIS_Utils.Point(_x, _y));
          
          if (isZoomOut)
              gis.Zoom = gis.Zoom / 2;
          else 
              gis.Zoom = gis.Zoom * 2;
          
          p2 = gis.ScreenToMap(TatukGIS.NDK.TGIS_Utils.Point(_x, _y));
          p.X = p1.X - p2.X;
          p.Y = p1.Y - p2.Y;
          gis.Center = TatukGIS.NDK.TGIS_Utils.GisPoint(gis.Center.X + p.X, gis.Center.Y + p.Y);
          gis.Unlock();
      }

      /// <summary>
      /// Returns at once for an empty viewer. Otherwise uses the same keep-point-under-pointer
      /// method as Zoom, with the pixel taken from CorrectMouseWheelLocation. Here p1 is read
      /// before Lock.
      /// </summary>
      public static void ZoomFromMouseWheel(Form frm, TatukGIS.NDK.TGIS_Viewer gis, MouseEventArgs e, bool isZoomOut,
                                            int xOffset, int yOffset)
      { 
          if (gis.IsEmpty)
              return;

          TatukGIS.NDK.TGIS_Point p1,p2,p;
          p = new TatukGIS.NDK.TGIS_Point();

          // http://www.tatukgis.com/forum/index.php?topic=74.msg369#msg369

          Point tmp = UtilitiesGIS.CorrectMouseWheelLocation(e, frm, xOffset, yOffset);
          p1 = gis.ScreenToMap(tmp);
          gis.Lock();
          if (isZoomOut) 
          {
              gis.Zoom = gis.Zoom / 2;
          } else {
              gis.Zoom = gis.Zoom *2;
          }
          p2 = gis.ScreenToMap(tmp);
          p.X = p1.X - p2.X;
          p.Y = p1.Y - p2.Y;
          gis.Center = TatukGIS.NDK.TGIS_Utils.GisPoint(gis.Center.X + p.X, gis.Center.Y + p.Y);          
          gis.Unlock();
      }

      /// <summary>
      /// Fills the cache on first call. The key is trimmed, so " X " and "X" find the same entry,
      /// and a null ctry throws on Trim.
      /// </summary>
      public static TatukGIS.NDK.TGIS_Extent GetExtentForGeoArea(String ctry) 
      {
          if (ctryExtents == null)
              InitCtryExtents();

          return (TatukGIS.NDK.TGIS_Extent) (ctryExtents[ctry.Trim()]);
      }
      
      private static Dictionary<String, int> m_ctryShpUID = new Dictionary<String, int>();
    }

} // end of namespace
