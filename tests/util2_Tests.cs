using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using TatukGIS.NDK;
using GE06UtilLib;
using brivodex.br.sts;
using brivodex.br.ge06.prop;
using brivodex.br.ge06.utils;

namespace GE06Tests
{
	/// <summary>Jobs of the world-map calls (Idwm), the GIS helpers (UtilitiesGIS), geometry and coordinates, and propagation (brivodex.br.ge06.prop).</summary>
	public class util2_Tests : OwnPreferences
	{
		private static GeoPoint Deg(double lon, double lat) { return GeoPoint.fromDegrees(lon, lat); }

		private static List<GeoPoint> Square(double lon0, double lat0, double size)
		{
			// clockwise: north-west, north-east, south-east, south-west
			return new List<GeoPoint> { Deg(lon0, lat0 + size), Deg(lon0 + size, lat0 + size), Deg(lon0 + size, lat0), Deg(lon0, lat0) };
		}

		/// <summary>Distance/azimuth, destination point and point-in-polygon reach the native world-map stand-in.</summary>
		[Fact]
		public void Idwm_DistanceAzimuthDestinationPointInPolygon()
		{
			double dist, azm, lon, lat;
			Idwm.GEOPPDA(0, 0, Math.PI / 2, 0, out dist, out azm);
			Assert.Equal(6373 * Math.PI / 2, dist, 0);
			Assert.Equal(90.0, azm, 3);

			Idwm.GEOPDAP(UtilsGIS.GetRadians(10), UtilsGIS.GetRadians(45), 100.0, 30.0, out lon, out lat);
			Idwm.GEOPPDA(UtilsGIS.GetRadians(10), UtilsGIS.GetRadians(45), lon, lat, out dist, out azm);
			Assert.Equal(100.0, dist, 1);
			Assert.Equal(30.0, azm, 1);

			float[] contour = new BaseContour(Square(10, 40, 2)).CRD_FOR_IDWM;
			Assert.True(Idwm.GEOPIA2(UtilsGIS.GetRadians(11), UtilsGIS.GetRadians(41), contour));
			Assert.False(Idwm.GEOPIA2(UtilsGIS.GetRadians(13), UtilsGIS.GetRadians(41), contour));
			Assert.Equal(" ", Idwm.GEOPLC(UtilsGIS.GetRadians(11), UtilsGIS.GetRadians(41)));
		}

		/// <summary>Centre of gravity of an allotment, its area and orientation on the sphere.</summary>
		[Fact]
		public void UtilsGIS_CenterOfGravityAreaAndOrientation()
		{
			List<GeoPoint> square = Square(9, 44, 2);
			GeoPoint cog = UtilsGIS.GetCenterOfGravity(new List<List<GeoPoint>> { square });

			Assert.Equal(10.0, cog.Longitude_DEG, 1);
			Assert.Equal(45.0, cog.Latitude_DEG, 1);
			Assert.True(UtilsGIS.IsClockwise(square));
			// the area of the outline in the lon/lat plane, in square radians
			Assert.Equal(Math.Pow(UtilsGIS.GetRadians(2), 2), UtilsGIS.GetArea(square), 9);
		}

		/// <summary>Coordinates formatted by the formatter factory, as the row consumers call it.</summary>
		[Fact]
		public void UtilsGIS_FormatCoordinate_UsesCurrentFormat()
		{
			Assert.Equal("10°30'36\" S", UtilsGIS.FormatCoordinate(10, "S", 30, 36, false));
			Assert.Equal("005°03'00\" E", UtilsGIS.FormatCoordinate(5, "E", 3, 0, true));
			Assert.Equal("-10.510000", CoordinateFormatterFactory.GetFormatter(CoordinateFormatterBase.SIGNED_DECIMAL).FormatCoordinate(10, "S", 30, 36, false));
			Assert.Equal(-10.51, UtilsGIS.GetDegreesDecimal(10, "S", 30, 36), 6);
		}

		/// <summary>The extent of a geographical area from the table of country extents; an unknown one fails.</summary>
		[Fact]
		public void UtilitiesGIS_GetExtentForGeoArea()
		{
			TGIS_Extent ext = UtilitiesGIS.GetExtentForGeoArea(" ALB ");
			Assert.Equal(19.282499313, ext.XMin, 6);
			Assert.Equal(42.643054962, ext.YMax, 6);
			Assert.Throws<NullReferenceException>(() => UtilitiesGIS.GetExtentForGeoArea("XXX"));
		}

		/// <summary>Extents stretched by a share or by a distance, and the extent of a contour or of a point with a radius.</summary>
		[Fact]
		public void UtilitiesGIS_Extents()
		{
			TGIS_Extent e = UtilitiesGIS.StretchExtent(TGIS_Utils.GisExtent(0, 40, 100, 50));
			Assert.Equal(new[] { -1.0, 39.9, 101.0, 50.1 }, new[] { e.XMin, Math.Round(e.YMin, 6), e.XMax, Math.Round(e.YMax, 6) });

			// one degree of latitude is 6373 * pi / 180 km
			double oneDegree = UtilsGIS.radius * Math.PI / 180;
			TGIS_Extent w = UtilitiesGIS.StretchExtent(TGIS_Utils.GisExtent(10, 40, 12, 42), oneDegree);
			Assert.Equal(39.0, w.YMin, 3);
			Assert.Equal(43.0, w.YMax, 3);
			Assert.True(w.XMin < 10 && w.XMax > 12);

			LocationExtent circle = UtilitiesGIS.GetLocationExtent(UtilitiesGIS.GetPerfectCircleAsShp(10, 45, oneDegree));
			Assert.Equal(44.0, circle.latMin_deg, 3);
			Assert.Equal(46.0, circle.latMax_deg, 3);
			LocationExtent around = UtilitiesGIS.GetLocationExtent(10, 45, oneDegree);
			Assert.Equal(44.0, around.latMin_deg, 6);
			Assert.Equal(46.0, around.latMax_deg, 6);
			Assert.Equal(UtilsGIS.GetRadians(46.0), around.latMax_rdn, 9);
		}

		/// <summary>A layer made and styled for analog contours, a contour drawn into it with its fields, then found and flashed by its terrakey.</summary>
		[Fact]
		public void UtilitiesGIS_LayerDrawnAndFlashedByTerrakey()
		{
			TGIS_ViewerBmp viewer = new TGIS_ViewerBmp(200, 200);
			TGIS_LayerVector ll = new TGIS_LayerVector();
			ll.Name = "analog";
			UtilitiesGIS.FormatLayerAnalogRx(ll);
			viewer.Add(ll);
			UtilitiesGIS.DrawShapesAnalog(UtilitiesGIS.GetPerfectCircleAsShp(10, 45, 50), ll, 4711, 21);
			UtilitiesGIS.DrawShapesAnalog(UtilitiesGIS.GetPerfectCircleAsShp(20, 45, 50), ll, 4712, 22);

			TGIS_Shape found = ll.FindFirst(UtilitiesGIS.WHOLE_WORLD, "( Terrakey = 4712 )", null, "", true);
			Assert.Equal(22, Convert.ToInt32(found.GetField("Channel")));
			Assert.True(UtilitiesGIS.FlashShapeFromTerrakey(viewer, UtilitiesGIS.WHOLE_WORLD, ll, 4711));
			// the view is moved so that the flashed contour is inside it
			TGIS_Extent flashed = ll.FindFirst(UtilitiesGIS.WHOLE_WORLD, "( Terrakey = 4711 )", null, "", true).Extent, view = viewer.VisibleExtent;
			Assert.True(view.XMin <= flashed.XMin && view.XMax >= flashed.XMax && view.YMin <= flashed.YMin && view.YMax >= flashed.YMax);
			Assert.False(UtilitiesGIS.FlashShapeFromTerrakey(viewer, UtilitiesGIS.WHOLE_WORLD, ll, 4713));

			// hide all but one, show all
			TGIS_Extent only = UtilitiesGIS.HideAllShapesExceptAndGetVisibleExtent(ll, "Terrakey = 4712");
			Assert.True(only.XMin > 19 && only.XMax < 21);
			Assert.Equal(only.XMin, UtilitiesGIS.GetVisibleExtent(ll).XMin);
			UtilitiesGIS.ShowAllShapes(ll);
			Assert.True(UtilitiesGIS.GetVisibleExtent(ll).XMin < 10);

			// zoom in by two around a screen point, which stays on the same map point
			viewer.VisibleExtent = TGIS_Utils.GisExtent(0, 40, 30, 50);
			double zoom = viewer.Zoom;
			TGIS_Point before = viewer.ScreenToMap(new Point(50, 60));
			UtilitiesGIS.Zoom(viewer, false, 50, 60);
			TGIS_Point after = viewer.ScreenToMap(new Point(50, 60));
			Assert.Equal(2 * zoom, viewer.Zoom, 9);
			Assert.Equal(before.X, after.X, 9);
			Assert.Equal(before.Y, after.Y, 9);
		}

		/// <summary>Overlapping contours combined into one polygon (CombineShapesPoly).</summary>
		[Fact]
		public void UtilitiesGIS_CombineShps_UnitesOverlappingContours()
		{
			TGIS_LayerVector ll = new TGIS_LayerVector();
			byte[] a = UtilitiesGIS.GetPerfectCircleAsShp(10, 45, 100);
			byte[] b = UtilitiesGIS.GetPerfectCircleAsShp(11, 45, 100);
			byte[] far = UtilitiesGIS.GetPerfectCircleAsShp(20, 45, 100);
			double areaA = UtilitiesGIS.CalculateAreaSize(a, ll);

			byte[] combined = UtilitiesGIS.CombineShps(new ArrayList { a, b, far }, ll);

			Assert.Equal(2, UtilitiesGIS.SplitShps(combined).Count);
			double area = UtilitiesGIS.CalculateAreaSize(combined, ll);
			Assert.InRange(area, 2.2 * areaA, 2.95 * areaA);
		}

		/// <summary>Crossing coverage areas split into pieces counted by how many areas cover them (IntersectOverlappingShapesPoly).</summary>
		[Fact]
		public void UtilitiesGIS_GetIsoAreas_CountsOverlaps()
		{
			TGIS_LayerVector ll = new TGIS_LayerVector();
			ArrayList lfis = new ArrayList();
			foreach (double lon in new[] { 10.0, 11.0 })
			{
				LinkedForIso lfi = new LinkedForIso();
				lfi.shps = UtilitiesGIS.GetPerfectCircleAsShp(lon, 45, 100);
				lfis.Add(lfi);
			}

			ArrayList isos = UtilitiesGIS.GetIsoAreas("F", lfis, ll);

			List<int> counts = new List<int>();
			foreach (IsoArea ia in isos) counts.Add(ia.layersCount);
			counts.Sort();
			Assert.Equal(new[] { 1, 1, 2 }, counts.ToArray());
		}

		/// <summary>Nested coverage areas split into rings, each counted by the areas around it (IntersectAWithinBShapesPoly).</summary>
		[Fact]
		public void UtilitiesGIS_GetIsoAreas_CountsNestedAreas()
		{
			TGIS_LayerVector ll = new TGIS_LayerVector();
			ArrayList lfis = new ArrayList();
			foreach (double km in new[] { 100.0, 60.0, 30.0 })
			{
				LinkedForIso lfi = new LinkedForIso();
				lfi.shps = UtilitiesGIS.GetPerfectCircleAsShp(10, 45, km);
				lfis.Add(lfi);
			}

			SortedDictionary<int, double> areas = new SortedDictionary<int, double>();
			foreach (IsoArea ia in UtilitiesGIS.GetIsoAreas("F", lfis, ll)) areas.Add(ia.layersCount, UtilitiesGIS.CalculateAreaSize(ia.shps, ll));
			Assert.Equal(new[] { 1, 2, 3 }, new List<int>(areas.Keys).ToArray());
			// the outer ring: the 100 km disc less the 60 km one
			Assert.InRange(areas[1] / areas[3], 0.95 * (100 * 100 - 60 * 60) / 900.0, 1.05 * (100 * 100 - 60 * 60) / 900.0);
		}

		/// <summary>A contour limited to a country polygon read from the country layer (ctry\idwm.mdb).</summary>
		[Fact]
		public void UtilitiesGIS_LimitToCtry_ClipsToCountry()
		{
			string dir = TestUtil.NewTempDir();
			Directory.CreateDirectory(Path.Combine(dir, "ctry"));
			using (SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(dir, "ctry", "idwm.mdb")))
			{
				c.Open();
				SqliteCommand cmd = c.CreateCommand();
				cmd.CommandText = "CREATE TABLE rrc_cnbnds (GIS_UID INTEGER, GEOMETRY TEXT, CtryIdx INTEGER);" +
					"INSERT INTO rrc_cnbnds VALUES (7, 'POLYGON((0 40, 0 50, 10 50, 10 40, 0 40))', @idx)";
				cmd.Parameters.AddWithValue("@idx", new AdmGeo().GetGeoIdx("F"));
				cmd.ExecuteNonQuery();
			}
			string cwd = Environment.CurrentDirectory;
			List<BaseContour> limited;
			try
			{
				Environment.CurrentDirectory = dir;
				limited = UtilitiesGIS.LimitToCtry(new BaseContour(Square(5, 45, 10)), "F");
			}
			finally
			{
				Environment.CurrentDirectory = cwd;
			}

			Assert.Single(limited);
			double minLon = 999, maxLon = -999, minLat = 999, maxLat = -999;
			foreach (GeoPoint p in limited[0].getGeoPointList())
			{
				minLon = Math.Min(minLon, p.Longitude_DEG); maxLon = Math.Max(maxLon, p.Longitude_DEG);
				minLat = Math.Min(minLat, p.Latitude_DEG); maxLat = Math.Max(maxLat, p.Latitude_DEG);
			}
			Assert.Equal(new[] { 5.0, 10.0, 45.0, 50.0 }, new[] { Math.Round(minLon, 6), Math.Round(maxLon, 6), Math.Round(minLat, 6), Math.Round(maxLat, 6) });
		}

		/// <summary>The map's toolbar and menu on a viewer: zoom and pan modes, and measuring opens FormMeasure with the two points' distance and bearings.</summary>
		[Fact]
		public void ContextMenuGIS_ModesAndMeasure()
		{
			if (RunTimeSettings.LanguageSetting.resources == null)
				RunTimeSettings.LanguageSetting.localize("en");
			Form frm = new Form();
			TGIS_ViewerWnd gis = new TGIS_ViewerWnd();
			gis.Size = new Size(400, 400);
			RadioButton zoom = new RadioButton(), pan = new RadioButton(), measure = new RadioButton();
			frm.Controls.AddRange(new Control[] { gis, zoom, pan, measure });
			ContextMenu menu = new ContextMenu();
			TGIS_Extent ext = TGIS_Utils.GisExtent(0, 40, 20, 60);
			new ContextMenuGIS(frm, gis, null, null, zoom, pan, new Button(), menu, new CheckBox(), new ToolTip(), ext, true, null, measure, new Button());
			gis.VisibleExtent = ext;

			pan.Checked = true;
			Assert.Equal(TGIS_ViewerMode.Drag, gis.Mode);
			List<string> items = new List<string>();
			foreach (MenuItem m in menu.MenuItems) items.Add(m.Text);
			Assert.Contains("Zoom mode", items);
			Assert.DoesNotContain("Pan mode", items);
			zoom.Checked = true;
			Assert.Equal(TGIS_ViewerMode.Zoom, gis.Mode);
			measure.Checked = true;
			Assert.Equal(TGIS_ViewerMode.Select, gis.Mode);

			TGIS_Point a = gis.ScreenToMap(new Point(100, 200)), b = gis.ScreenToMap(new Point(300, 250));
			double dist = 0, bearingAB = 0, bearingBA = 0;
			UtilsGIS.GEOPPDA(UtilsGIS.GetRadians(a.X), UtilsGIS.GetRadians(a.Y), UtilsGIS.GetRadians(b.X), UtilsGIS.GetRadians(b.Y), ref dist, ref bearingAB);
			UtilsGIS.GEOPPDA(UtilsGIS.GetRadians(b.X), UtilsGIS.GetRadians(b.Y), UtilsGIS.GetRadians(a.X), UtilsGIS.GetRadians(a.Y), ref dist, ref bearingBA);
			List<string> shown = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is FormMeasure)
					{
						timer.Stop();
						foreach (Control c in f.Controls) shown.Add(c.Text);
						f.Close();
						break;
					}
			};
			timer.Start();
			MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
			onMouseDown.Invoke(gis, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, 200, 0) });
			onMouseDown.Invoke(gis, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 300, 250, 0) });

			Assert.Contains("Distance:  " + dist.ToString("f2") + " km", shown);
			Assert.Contains("Bearing A -> B:  " + bearingAB.ToString("f2") + "°", shown);
			Assert.Contains("Bearing B -> A:  " + bearingBA.ToString("f2") + "°", shown);
			Assert.Contains("Point A:  " + CoordinateFormatterFactory.GetFormatter().FormatCoordinate(a.X, true) + "  " + CoordinateFormatterFactory.GetFormatter().FormatCoordinate(a.Y, false), shown);
		}

		/// <summary>A host form's launcher that records which details form the map's menu asked for.</summary>
		private class LauncherSpy : brivodex.br.ge06.IGE06DisplayFormsLauncher
		{
			public List<string> calls = new List<string>();
			public void ShowFormDetailsDigital(brivodex.br.ge06.DataProviders dp, int terrakey, ArrayList terrakeyArray, int width, int height, bool isAssignment, int oldLeft, int oldTop)
			{
				brivodex.br.ge06.TerRaKeyAndNoticeType t = (brivodex.br.ge06.TerRaKeyAndNoticeType)terrakeyArray[0];
				calls.Add("digital " + terrakey + " " + t.terrakey + " " + t.noticeType + " " + isAssignment + " " + width + "x" + height);
			}
			public void ShowFormDetailsAnalog(brivodex.br.ge06.DataProviders dp, int terrakey, ArrayList terrakeyArray, int width, int height, int oldLeft, int oldTop) { calls.Add("analog " + terrakey); }
			public void ShowFormDetailsOS(brivodex.br.ge06.DataProviders dp, int terrakey, int width, int height) { calls.Add("os " + terrakey); }
			public void ShowExamination(brivodex.br.ge06.DataProviders dps, object assgnData, brivodex.br.ge06.sql.ConformityExamArt4ResultsData data, bool isOfficial, string titleText, int oldLeft, int oldTop) { calls.Add("exam"); }
			public void ShowExamination(brivodex.br.ge06.DataProviders dps, object entryData, brivodex.br.ge06.sql.CoordExamResultsData data, bool isOfficial, string titleText, int oldLeft, int oldTop) { calls.Add("exam"); }
			public void ShowSFN(brivodex.br.ge06.DataProviders dps, string adm, string sfn, string fragment, int oldLeft, int oldTop) { calls.Add("sfn"); }
		}

		private static MenuItem FindItem(ContextMenu menu, Predicate<string> text)
		{
			foreach (MenuItem m in menu.MenuItems)
				if (m.Text != null && text(m.Text))
					return m;
			return null;
		}

		private static int ShapeCount(TGIS_LayerVector ll)
		{
			int n = 0;
			while (ll.GetShape(n + 1) != null) n++;
			return n;
		}

		private static bool Covers(TGIS_Extent outer, TGIS_Extent inner)
		{
			const double e = 1e-9;
			return outer.XMin <= inner.XMin + e && outer.XMax >= inner.XMax - e && outer.YMin <= inner.YMin + e && outer.YMax >= inner.YMax - e;
		}

		/// <summary>The right-click menu's station entries: Identify flashes the station's shape into view, Show details opens the digital, analog or OS details form through the host's launcher.</summary>
		[Fact]
		public void ContextMenuGIS_IdentifyAndShowDetails()
		{
			if (RunTimeSettings.LanguageSetting.resources == null)
				RunTimeSettings.LanguageSetting.localize("en");
			Form frm = new Form();
			frm.Size = new Size(640, 480);
			TGIS_ViewerWnd gis = new TGIS_ViewerWnd();
			gis.Size = new Size(400, 400);
			frm.Controls.Add(gis);
			TGIS_LayerVector ll = new TGIS_LayerVector();
			ll.Name = "digital";
			UtilitiesGIS.FormatLayerDigitalRx(ll);
			TGIS_LayerVector os = new TGIS_LayerVector();
			os.Name = "os";
			UtilitiesGIS.FormatLayerOSRx(os);
			gis.Add(ll);
			gis.Add(os);
			TGIS_Shape shpD = UtilitiesGIS.UnpackShpToMultipartShapePolygon(UtilitiesGIS.GetPerfectCircleAsShp(20, 45, 50), ll);
			TGIS_Shape shpA = UtilitiesGIS.UnpackShpToMultipartShapePolygon(UtilitiesGIS.GetPerfectCircleAsShp(-5, 40, 50), ll);
			TGIS_Shape shpO = UtilitiesGIS.UnpackShpToMultipartShapePolygon(UtilitiesGIS.GetPerfectCircleAsShp(5, 50, 10), os);
			shpO.SetField("Terrakey", 303);
			shpO.SetField("AdmStr", "D");
			shpO.SetField("AssignId", "OS1");
			shpO.SetField("SiteName", "BONN");
			shpO.SetField("Freq", 1234.5);

			LauncherSpy spy = new LauncherSpy();
			ContextMenu menu = new ContextMenu();
			ContextMenuGIS cm = new ContextMenuGIS(frm, gis, spy, null, new RadioButton(), new RadioButton(), new Button(), menu, null, new ToolTip(), TGIS_Utils.GisExtent(-10, 30, 30, 60), true, null);
			cm.BuildContextMenu(true);
			brivodex.br.ge06.sql.DigitalPlanData dd = new brivodex.br.ge06.sql.DigitalPlanData();
			dd.terrakey = 101; dd.adm = "F"; dd.notice_typ = "GS1"; dd.adm_ref_id = "F-REF-1"; dd.site_or_allot_name = "PARIS"; dd.tv_chan = ""; dd.freq_block = "12A";
			cm.AddDigitalMenuEntry(ll, shpD, dd);
			brivodex.br.ge06.sql.DigitalPlanData da = new brivodex.br.ge06.sql.DigitalPlanData();
			da.terrakey = 202; da.adm = "E"; da.notice_typ = "T01"; da.assgn_id = "A-7"; da.adm_ref_id = ""; da.site_or_allot_name = "MADRID"; da.tv_chan = "21";
			cm.AddAnalogMenuEntry(ll, shpA, da);
			cm.AddOSMenuEntry(os, shpO, true);

			// the digital label shows the frequency block when there is no channel
			MenuItem digital = FindItem(menu, t => t.StartsWith("F   GS1 F-REF-1 ") && t.Contains("PARIS") && t.EndsWith(" 12A"));
			// the analog label has the digital one's columns: administration, notice type, reference (the assignment id without one), site, channel
			MenuItem analog = FindItem(menu, t => t.StartsWith("E   T01 A-7 ") && t.Contains(" MADRID ") && t.EndsWith(" 21"));
			MenuItem osEntry = FindItem(menu, t => t.StartsWith("D   OS1        BONN ") && t.EndsWith("1234.5000 Tx"));
			Assert.NotNull(digital);
			Assert.NotNull(analog);
			Assert.NotNull(osEntry);
			Assert.Equal(new[] { "Identify", "Show details" }, new[] { digital.MenuItems[0].Text, digital.MenuItems[1].Text });

			// Identify: the view, far from the station, is moved so that its contour is inside
			gis.VisibleExtent = TGIS_Utils.GisExtent(100, 0, 110, 10);
			digital.MenuItems[0].PerformClick();
			Assert.True(Covers(gis.VisibleExtent, shpD.Extent));
			Assert.Empty(spy.calls);

			// Show details: flashes too, and opens the details form of the entry's kind, sized like the host form
			gis.VisibleExtent = TGIS_Utils.GisExtent(100, 0, 110, 10);
			analog.MenuItems[1].PerformClick();
			Assert.True(Covers(gis.VisibleExtent, shpA.Extent));
			digital.MenuItems[1].PerformClick();
			osEntry.MenuItems[1].PerformClick();
			Assert.Equal(new[] { "analog 202", "digital 101 101 GS1 True 640x480", "os 303" }, spy.calls.ToArray());
			frm.Dispose();
		}

		/// <summary>The conformity calculation points as a monospace table in the map's menu.</summary>
		[Fact]
		public void ContextMenuGIS_ConformityPointTable()
		{
			if (RunTimeSettings.LanguageSetting.resources == null)
				RunTimeSettings.LanguageSetting.localize("en");
			ContextMenu menu = new ContextMenu();
			ContextMenuGIS cm = new ContextMenuGIS(new Form(), new TGIS_ViewerWnd(), null, null, new RadioButton(), new RadioButton(), new Button(), menu, null, new ToolTip(), UtilitiesGIS.WHOLE_WORLD, true, null);
			cm.BuildContextMenu(false);
			int before = menu.MenuItems.Count;
			brivodex.br.ge06.sql.ConformityCalcPtData d = new brivodex.br.ge06.sql.ConformityCalcPtData();
			d.dist = 12.34f; d.azm = 45;
			d.delta_fs_noNull = "1.5"; d.envelope_fs_noNull = "60.2"; d.impl_fs_noNull = "58.7";
			d.delta_fs_h_noNull = "0.5"; d.envelope_fs_h_noNull = "59.0"; d.impl_fs_h_noNull = "58.5";
			d.delta_fs_v_noNull = ""; d.envelope_fs_v_noNull = ""; d.impl_fs_v_noNull = "";

			cm.AddConformityCalcPointMenuHeader();
			cm.AddConformityCalcPointMenuEntry(null, d);
			cm.AddConformityCalcPointMenuFooter();

			List<string> rows = new List<string>();
			for (int i = before; i < menu.MenuItems.Count; i++) rows.Add(menu.MenuItems[i].Text);
			string rule = new string('-', 106);
			Assert.Equal(new[] { "-", rule,
				"| Dist.  | Azm | ∆ FS  | Envl. FS | Impl. FS | ∆ (H) | Envl.(H) | Impl.(H) | ∆ (V) | Envl.(V) | Impl.(V) |", rule,
				"|   12.3 |  45 |   1.5 |     60.2 |     58.7 |   0.5 |     59.0 |     58.5 |       |          |          |", rule }, rows.ToArray());
			// the row lines up under the header: same width, drawn by the menu in a monospace font
			Assert.Equal(rows[2].Length, rows[4].Length);
			Assert.True(menu.MenuItems[before + 3].OwnerDraw);
		}

		/// <summary>The coordinate tooltip follows the mouse; while measuring it adds the distance and bearing from point A and draws the line to the cursor every 2 km.</summary>
		[Fact]
		public void ContextMenuGIS_CoordinateTooltip()
		{
			if (RunTimeSettings.LanguageSetting.resources == null)
				RunTimeSettings.LanguageSetting.localize("en");
			Form frm = new Form();
			TGIS_ViewerWnd gis = new TGIS_ViewerWnd();
			gis.Size = new Size(400, 400);
			CheckBox chk = new CheckBox();
			RadioButton measure = new RadioButton();
			frm.Controls.AddRange(new Control[] { gis, chk, measure });
			ToolTip tip = new ToolTip();
			ContextMenuGIS cm = new ContextMenuGIS(frm, gis, null, null, new RadioButton(), new RadioButton(), new Button(), new ContextMenu(), chk, tip, UtilitiesGIS.WHOLE_WORLD, true, null, measure, new Button());
			TGIS_LayerVector ll = new TGIS_LayerVector();
			ll.Name = "any";
			gis.Add(ll);
			frm.Show();
			try
			{
				gis.VisibleExtent = TGIS_Utils.GisExtent(0, 40, 20, 60);
				MethodInfo onMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
				MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
				CoordinateFormatter f = CoordinateFormatterFactory.GetFormatter();

				onMouseMove.Invoke(gis, new object[] { new MouseEventArgs(MouseButtons.None, 0, 100, 120, 0) });
				Assert.Equal("", tip.GetToolTip(gis));
				chk.Checked = true;
				onMouseMove.Invoke(gis, new object[] { new MouseEventArgs(MouseButtons.None, 0, 100, 120, 0) });
				TGIS_Point p = gis.ScreenToMap(new Point(100, 120));
				Assert.Equal(f.FormatCoordinate(p.X, true) + "  " + f.FormatCoordinate(p.Y, false), tip.GetToolTip(gis));

				// measuring: point A clicked, the cursor moved on
				measure.Checked = true;
				onMouseDown.Invoke(gis, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, 200, 0) });
				onMouseMove.Invoke(gis, new object[] { new MouseEventArgs(MouseButtons.None, 0, 300, 250, 0) });
				TGIS_Point a = gis.ScreenToMap(new Point(100, 200)), b = gis.ScreenToMap(new Point(300, 250));
				double dist = 0, bearing = 0;
				UtilsGIS.GEOPPDA(UtilsGIS.GetRadians(a.X), UtilsGIS.GetRadians(a.Y), UtilsGIS.GetRadians(b.X), UtilsGIS.GetRadians(b.Y), ref dist, ref bearing);
				Assert.Equal(f.FormatCoordinate(b.X, true) + "  " + f.FormatCoordinate(b.Y, false) + "\n" + dist.ToString("f2") + " km\n" + bearing.ToString("f2") + "°", tip.GetToolTip(gis));
				// A, a point every 2 km short of the cursor, the cursor
				Assert.Equal((int)Math.Ceiling(dist / 2) + 1, cm.shpMeasure.GetNumPoints());
				TGIS_Point last = cm.shpMeasure.GetPoint(0, cm.shpMeasure.GetNumPoints() - 1);
				Assert.Equal(b.X, last.X, 9);
				Assert.Equal(a.Y, cm.shpMeasure.GetPoint(0, 0).Y, 9);
			}
			finally
			{
				frm.Dispose();
			}
		}

		/// <summary>The map saved as an image where the user picks it in the save dialog (closed by a timer, as a user would), sized from the view's aspect, and the folder remembered.</summary>
		[Fact]
		public void ContextMenuGIS_SaveImage()
		{
			Form frm = new Form();
			TGIS_ViewerWnd gis = new TGIS_ViewerWnd();
			gis.Size = new Size(400, 100);
			frm.Controls.Add(gis);
			Button save = new Button();
			new ContextMenuGIS(frm, gis, null, null, new RadioButton(), new RadioButton(), new Button(), new ContextMenu(), null, new ToolTip(), UtilitiesGIS.WHOLE_WORLD, true, null, null, save);
			gis.VisibleExtent = TGIS_Utils.GisExtent(0, 40, 40, 50);
			// the dialog opens in the folder last saved to (an empty one here: Mono's dialog can hang closing while it makes thumbnails)
			PreferencesUtil.WriteString("CONTEXT_MENU_GIS_SAVE_DIR.txt", TestUtil.NewTempDir());
			string dir = TestUtil.NewTempDir();
			string file = Path.Combine(dir, "map.bmp");
			string seen = null;
			int ticks = 0;
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f == frm || !f.Visible)
						continue;
					ComboBox name = null;
					Button ok = null;
					Queue<Control> q = new Queue<Control>();
					q.Enqueue(f);
					while (q.Count > 0)
					{
						Control c = q.Dequeue();
						if (c is ComboBox && c.Text == "map") name = (ComboBox)c;
						if (c is Button && (c.Text == "Save" || c.Text == "&Save")) ok = (Button)c;
						foreach (Control k in c.Controls) q.Enqueue(k);
					}
					seen = f.GetType().Name + " [" + f.Text + "]";
					if (name != null && ok != null)
					{
						name.Text = file;
						ok.PerformClick();
					}
					else if (++ticks > 50)
						f.Close(); // whatever else stays open (so that a failing test ends)
					break;
				}
			};
			timer.Start();
			save.PerformClick();
			timer.Stop();

			Assert.True(File.Exists(file), seen);
			using (Bitmap bmp = new Bitmap(file))
			{
				// the view is four times wider than high: 1024 * sqrt(4) by 1024 * 1024 / 2048
				Assert.Equal(new[] { 2048, 512 }, new[] { bmp.Width, bmp.Height });
			}
			Assert.Equal(dir, PreferencesUtil.ReadString("CONTEXT_MENU_GIS_SAVE_DIR.txt"));
		}

		/// <summary>Layers made and styled for the provider's records: a UHF results layer with a contour record's fields, and an OS record's point, receiver area and link line.</summary>
		[Fact]
		public void UtilitiesGIS_LayersFromProviderRecords()
		{
			TGIS_LayerVector ll = new TGIS_LayerVector();
			ll.Name = "uhf";
			UtilitiesGIS.FormatLayerDigitalResultsRx(ll, true);
			brivodex.br.ge06.sql.DigitalContourUHFData sd = new brivodex.br.ge06.sql.DigitalContourUHFData();
			sd.terrakey = 1234; sd.notice_type = 2; sd.linked_type = 3; sd.ch_idx_ac = 21; sd.ch_idx_as = 22; sd.ch_idx_av = 23;
			sd.multi_ac = 0; sd.multi_av = 1;
			byte[] acs = new byte[49];
			acs[0] = 1; acs[30] = 1;
			sd.multi_acs = acs;
			UtilitiesGIS.DrawShapesDigital(UtilitiesGIS.GetPerfectCircleAsShp(10, 45, 30), ll, sd, true);

			TGIS_Shape shp = ll.GetShape(1);
			Assert.Equal("1234", shp.GetField("Terrakey"));
			Assert.Equal("22", shp.GetField("ChIdxAs"));
			// without a multi-channel contour there is no multi-channel variant either
			Assert.Equal(0, sd.multi_av);
			Assert.Equal("0", shp.GetField("IsMultiAv"));
			Assert.Equal(new object[] { "1", "0", "1", "0" }, new[] { shp.GetField("IsMultiAc0"), shp.GetField("IsMultiAc1"), shp.GetField("IsMultiAc30"), shp.GetField("IsMultiAv30") });
			Assert.Null(shp.GetField("IsMultiAc49"));
			Assert.True(UtilitiesGIS.HasTxArea(sd));

			brivodex.br.ge06.sql.OSData osd = new brivodex.br.ge06.sql.OSData();
			osd.px = new brivodex.br.ge06.sql.OSPlanData();
			osd.px.terrakey = 77; osd.px.notice_typ = "G11";
			osd.px.longitude = UtilsGIS.GetRadians(10); osd.px.latitude = UtilsGIS.GetRadians(45);
			osd.px.freq_min_noNull = "100"; osd.px.freq_min = 100; osd.px.freq_max_noNull = ""; osd.px.freq_max = 200;
			osd.rxs = new List<brivodex.br.ge06.sql.OSRxTxAntGeoPtData>();
			foreach (string type in new[] { "POINT", "CIRCLE", "MULTIPOINT" })
			{
				brivodex.br.ge06.sql.OSRxTxAntGeoPtData rx = new brivodex.br.ge06.sql.OSRxTxAntGeoPtData();
				rx.geo_type = type; rx.longitude = UtilsGIS.GetRadians(12); rx.latitude = UtilsGIS.GetRadians(46); rx.radius = 50;
				osd.rxs.Add(rx);
			}
			TGIS_LayerVector tx = new TGIS_LayerVector(), rxl = new TGIS_LayerVector(), lines = new TGIS_LayerVector();
			UtilitiesGIS.FormatLayerOSRx(rxl);
			UtilitiesGIS.FormatLayerOSLines(lines);

			TGIS_Extent ext = UtilitiesGIS.DrawShapesOS(tx, rxl, lines, osd, TGIS_Utils.GisExtent(10, 45, 10, 45), 5, 9);

			Assert.Equal(new[] { 1, 2, 1 }, new[] { ShapeCount(tx), ShapeCount(rxl), ShapeCount(lines) });
			TGIS_Shape area = rxl.GetShape(2);
			Assert.Equal(TGIS_ShapeType.Polygon, area.ShapeType);
			Assert.Equal(new object[] { 77, 9, 100.0, 0.0 }, new[] { area.GetField("Terrakey"), area.GetField("FsContourKey"), area.GetField("freq_min"), area.GetField("freq_max") });
			Assert.Equal("G11", area.GetField("NoticeType"));
			// the returned extent holds the transmitter and the 50 km receiver area around (12, 46)
			LocationExtent around = UtilitiesGIS.GetLocationExtent(12, 46, 50);
			Assert.Equal(10.0, ext.XMin, 6);
			Assert.Equal(around.latMax_deg, ext.YMax, 2);
			Assert.Equal(around.longMax_deg, ext.XMax, 2);
		}

		/// <summary>A country's border contours read from the borders file, its sub-areas packed into one shape per country and drawn as one polygon of as many parts, with its fields.</summary>
		[Fact]
		public void UtilitiesGIS_BorderSubAreasDrawnAsOneShape()
		{
			string file = Path.Combine(TestUtil.NewTempDir(), "cntbnds.txt");
			Func<string, int, string> header = (geo, n) => (geo.PadRight(8) + "50".PadRight(10) + n.ToString().PadLeft(6)).PadRight(61) + "\r\n";
			File.WriteAllText(file, header("F", 3) + "  2.000000  48.000000\r\n  3.000000  48.000000\r\n  2.500000  49.000000\r\n"
				+ header("XXX", 1) + "  0.000000   0.000000\r\n"
				+ header("F", 4) + "  8.500000  41.500000\r\n  9.500000  41.500000\r\n  9.500000  43.000000\r\n  8.500000  43.000000\r\n");

			Dictionary<string, byte[]> borders = UtilitiesGIS.GetBordersAsContourShps(file);

			Assert.Equal(new[] { "F" }, new List<string>(borders.Keys).ToArray());
			TGIS_LayerVector ll = new TGIS_LayerVector();
			UtilitiesGIS.DrawShapesLinked(borders["F"], ll, 5, 2, "F", "F");
			TGIS_Shape shp = ll.GetShape(1);
			Assert.Equal(2, shp.GetNumParts());
			Assert.Equal(new[] { 3, 4 }, new[] { shp.GetPartSize(0), shp.GetPartSize(1) });
			Assert.Equal(new[] { 2.0, 41.5, 9.5, 49.0 }, new[] { shp.Extent.XMin, shp.Extent.YMin, shp.Extent.XMax, shp.Extent.YMax });
			Assert.Equal(new object[] { 5, "F" }, new[] { shp.GetField("LinkedIdx"), shp.GetField("Ctry") });
			Assert.Null(UtilitiesGIS.GetBordersAsContourShps(file + ".none"));
		}

		/// <summary>Contours packed as bytes (DoublesAndBytes), several in one blob, split and read back, and the extent of all of them grown by another (LocationExtent).</summary>
		[Fact]
		public void DoublesAndBytes_PackedContoursAndTheirExtent()
		{
			byte[] one = UtilitiesGIS.Pack(12.5, -33.25);
			Assert.Equal(BitConverter.GetBytes(12.5), new List<byte>(one).GetRange(0, 8).ToArray());
			Assert.Equal(-33.25, UtilitiesGIS.Unpack(one).lat);

			byte[] a = UtilitiesGIS.Pack(new double[,] { { 1, 2 }, { 3, 4 }, { 5, 6 } });
			byte[] b = UtilitiesGIS.Pack(new double[,] { { 7, 8 }, { -9, 10 } });
			byte[] both = UtilitiesGIS.PackShpsAsShp(new List<byte[]> { a, b });
			List<DoublesAndBytes[]> parts = UtilitiesGIS.UnpackToArrays(both);
			Assert.Equal(new[] { 3, 2 }, new[] { parts[0].Length, parts[1].Length });
			Assert.Equal(-9.0, parts[1][1].lon);
			Assert.Equal(b, (byte[])UtilitiesGIS.SplitShps(both)[1]);

			LocationExtent le = UtilitiesGIS.GetLocationExtent(both);
			Assert.Equal(new[] { -9.0, 2.0, 7.0, 10.0 }, new[] { le.longMin_deg, le.latMin_deg, le.longMax_deg, le.latMax_deg });
			le.Maximize(UtilitiesGIS.GetLocationExtent(UtilitiesGIS.Pack(20, 0)));
			TGIS_Extent x = le.XGISExtent;
			Assert.Equal(new[] { -9.0, 0.0, 20.0, 10.0 }, new[] { x.XMin, x.YMin, x.XMax, x.YMax });
			Assert.Equal(UtilsGIS.GetRadians(20), le.longMax_rdn, 12);
		}

		/// <summary>The formatter the factory hands out for the chosen code, used by every coordinate shown.</summary>
		[Fact]
		public void CoordinateFormatterFactory_CurrentCodeFormatsCoordinates()
		{
			int code = CoordinateFormatterFactory.CurrentCode;
			try
			{
				CoordinateFormatterFactory.CurrentCode = CoordinateFormatterBase.UNSIGNED_DEG_MIN_SEC;
				// seconds rounded up to a whole degree carry over
				Assert.Equal("010°00'00\" W", CoordinateFormatterFactory.GetFormatter().FormatCoordinate(-9.99999, true));
				CoordinateFormatterFactory.CurrentCode = CoordinateFormatterBase.SIGNED_DDMMSS;
				Assert.Equal("-453015", CoordinateFormatterFactory.GetFormatter().FormatCoordinate(-45.50417, false));
				CoordinateFormatterFactory.CurrentCode = CoordinateFormatterBase.UNSIGNED_DEG_MIN;
				Assert.Equal("45°30' N", CoordinateFormatterFactory.GetFormatter().FormatCoordinate(45.5, false));
				CoordinateFormatterFactory.CurrentCode = CoordinateFormatterBase.UNSIGNED_DECIMAL;
				Assert.Equal("0.500000 W", CoordinateFormatterFactory.GetFormatter().FormatCoordinate(-0.5, true));
				CoordinateFormatterFactory.CurrentCode = CoordinateFormatterBase.SIGNED_RADIAN;
				Assert.Equal("3.141593", CoordinateFormatterFactory.GetFormatter().FormatCoordinate(180.0, true));
				Assert.Equal("-0.183260", CoordinateFormatterFactory.GetFormatter().FormatCoordinate(10, "W", 30, 0, true));
				CoordinateFormatterFactory.CurrentCode = 99;
				Assert.Equal("045°30'00\" E", CoordinateFormatterFactory.GetFormatter().FormatCoordinate(45.5, true));
				Assert.Equal(99, CoordinateFormatterFactory.CurrentCode);
			}
			finally
			{
				CoordinateFormatterFactory.CurrentCode = code;
			}
		}

		/// <summary>Points on the sphere (GeoPoint: cartesian form, cross product, closeness) and a contour's coordinate arrays for the world-map library (BaseContour).</summary>
		[Fact]
		public void GeoPointAndBaseContour_Conversions()
		{
			GeoPoint p = Deg(90, 0);
			Assert.Equal(new[] { 0.0, 6373.0, 0.0 }, new[] { Math.Round(p.X, 9), Math.Round(p.Y, 9), Math.Round(p.Z, 9) });
			// the normal of the equator through (0, 0) and (90, 0) is the north pole
			GeoPoint n = GeoPoint.CrossProduct(Deg(90, 0), Deg(0, 0));
			Assert.Equal(90.0, Math.Abs(n.Latitude_DEG), 9);
			GeoPoint c = GeoPoint.fromCartesian(1, 1, Math.Sqrt(2));
			Assert.Equal(new[] { 45.0, 45.0 }, new[] { Math.Round(c.Longitude_DEG, 9), Math.Round(c.Latitude_DEG, 9) });
			Assert.True(Deg(10, 45).DoesNotDifferByMoreThanThreeDigit(Deg(10.005, 45)));
			Assert.False(Deg(10, 45).DoesNotDifferByMoreThanThreeDigit(Deg(10.01, 45)));

			BaseContour bc = new BaseContour(new float[] { 0.1f, 0.7f, 0.2f, 0.8f, 9f });
			Assert.Equal(2, bc.getNumberOfPoint());
			Assert.Equal(new[] { 0.1f, 0.7f, 0.2f, 0.8f }, bc.CRD_FOR_IDWM);
			float[,] rows = (float[,])bc.getArrayForIDWM();
			Assert.Equal(new[] { 0.2f, 0.8f }, new[] { rows[0, 1], rows[1, 1] });
			Assert.Equal(UtilsGIS.GetDegree(0.7f), bc.getListInDegree()[0].latitude, 9);
			float[,] toDeg = (float[,])new BaseContour(new List<GeoPoint> { Deg(180, 90) }).getArrayForIDWMInDeg();
			Assert.Equal(180f, toDeg[0, 0], 3);
		}

		/// <summary>A concave outline cut into spherical triangles (SphericalTriangle) whose areas add up to the outline's, each with its medians.</summary>
		[Fact]
		public void SphericalTriangle_TriangulatesConcaveOutline()
		{
			// an L shape, clockwise, in radians: 3 x 1 degrees plus 1 x 2 degrees
			List<GeoPoint> l = new List<GeoPoint> { Deg(0, 3), Deg(1, 3), Deg(1, 1), Deg(3, 1), Deg(3, 0), Deg(0, 0) };

			List<SphericalTriangle> triangles = SphericalTriangle.triangulate(l);

			Assert.Equal(l.Count - 2, triangles.Count);
			double sum = 0;
			foreach (SphericalTriangle t in triangles)
			{
				t.calculate();
				sum += t.area;
				// no triangle reaches over the notch of the L
				Assert.False(t.isInsideTriangle(Deg(2, 2)));
				Assert.True(t.max_dis > 0 && t.m1 != null);
			}
			// 5 square degrees near the equator
			double oneDegree = UtilsGIS.radius * Math.PI / 180;
			Assert.InRange(sum, 5 * oneDegree * oneDegree * 0.99, 5 * oneDegree * oneDegree * 1.001);
			// the same L with a thin spike that doubles back on its east edge: the retry drops the spike
			sum = 0;
			foreach (SphericalTriangle t in SphericalTriangle.triangulate(new List<GeoPoint> { Deg(0, 0), Deg(3, 0), Deg(3, 0.51), Deg(4.5, 2), Deg(3, 0.5), Deg(3, 1), Deg(1, 1), Deg(1, 3), Deg(0, 3) }))
			{
				t.calculate();
				sum += t.area;
			}
			Assert.InRange(sum, 5 * oneDegree * oneDegree * 0.99, 5 * oneDegree * oneDegree * 1.001);
			Assert.True(new SphericalTriangle(Deg(0, 0), Deg(1, 0), Deg(0, 1)).isInsideTriangle(Deg(0.2, 0.2)));
		}

		/// <summary>The field strength of a transmitter/receiver pair through PropDirect (the propagation DLL's stand-in).</summary>
		[Fact]
		public void PropDirect_FieldStrengthForTxRxPair()
		{
			GeoPoint tx = Deg(10, 45);
			double lon, lat;
			Idwm.GEOPDAP(tx.longitude, tx.latitude, 100.0, 90.0, out lon, out lat);
			double azi, dist, sigma, fs, percLocValue, tcaRx;
			int ierror;

			PropDirect.getFieldStrength(1, tx, new GeoPoint(lon, lat), out azi, out dist, 50, 0, 150, 1, 150, 0.0, 600, 1,
				out sigma, 95, 0, 300, out fs, out percLocValue, out tcaRx, 10, RxMode.FixedReception, out ierror);

			Assert.Equal(0, ierror);
			Assert.Equal(100.0, dist, 0);
			Assert.Equal(90.0, azi, 0);
			Assert.Equal(106.9 - 40.0, fs, 1);
			Assert.StartsWith("SI", PropDirect.GetVersion());
		}

		private static ExeResultsForCoord RunMethod2(float erp)
		{
			string cwd = Environment.CurrentDirectory;
			try
			{
				Environment.CurrentDirectory = TestUtil.NewTempDir();
				return PropExecutable.CalculateForMethod2(10f, 45f, 60f, new float[] { erp, -99.9f }, new float[36], 50,
					new float[72], 1, 150f, 300f, 0, 0f, 600f, 10f, 0, 1, 0f, 95f);
			}
			finally
			{
				Environment.CurrentDirectory = cwd;
			}
		}

		/// <summary>The same through PropExecutable: input file, the executable's stand-in, output parsed by PropExeParser, including its error code.</summary>
		[Fact]
		public void PropExecutable_Method2_ParsedWithEngineErrorCode()
		{
			ExeResultsForCoord r = RunMethod2(0f);
			Assert.Equal(0, r.ierror);
			// free space: 106.9 + 0 dBkW - 20 log d = 60 dBuV/m at about 221 km, on every radial
			Assert.Equal(221f, r.distances[0]);
			Assert.Equal(221f, r.distances[180]);
			Assert.InRange(r.fsvals[90], 60f, 60.1f);
			Assert.True(r.contourpts_deg[360] > 46.9f && r.contourpts_deg[360] < 47.1f);

			// a contour beyond the engine's 1000 km: error code 3, read by the parser with the values
			ExeResultsForCoord far = RunMethod2(30f);
			Assert.Equal(3, far.ierror);
			Assert.Equal(1000f, far.distances[0]);

			// a coordinate out of range: the engine exits with 1, which RunProcess reports
			string cwd = Environment.CurrentDirectory;
			try
			{
				Environment.CurrentDirectory = TestUtil.NewTempDir();
				Assert.Throws<ApplicationException>(() => PropExecutable.CalculateForMethod2(10f, 95f, 60f, new float[] { 0f, -99.9f },
					new float[36], 50, new float[72], 1, 150f, 300f, 0, 0f, 600f, 10f, 0, 1, 0f, 95f));
			}
			finally
			{
				Environment.CurrentDirectory = cwd;
			}

			// under a culture with a decimal comma the input file keeps the decimal point, and the output is read with it
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				Assert.Equal(221f, RunMethod2(0f).distances[0]);
				string inFile = Path.Combine(TestUtil.NewTempDir(), "de.in");
				PropExecutable.PrepareInputFile2(inFile, 10f, 45f, 60f, new float[] { 0f, -99.9f }, new float[36], 50,
					new float[72], 1, 150f, 300f, 0, 0f, 600f, 10f, 0, 1, 0f, 95f);
				Assert.Contains("erp(2) = -99.9", File.ReadAllLines(inFile));
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		/// <summary>Field strengths of an SFN given by its variables (VariablesSFN) at calculation points.</summary>
		[Fact]
		public void PropDirect_SFNVariables_FieldStrengthAtPoints()
		{
			GeoPoint pt = Deg(10, 45);
			double wLon, wLat, eLon, eLat;
			Idwm.GEOPDAP(pt.longitude, pt.latitude, 100.0, 270.0, out wLon, out wLat);
			Idwm.GEOPDAP(pt.longitude, pt.latitude, 100.0, 90.0, out eLon, out eLat);
			VariablesSFN v = new VariablesSFNImpl();
			v.num_tx = 2;
			v.tx_points_rad = new float[] { (float)wLon, (float)wLat, (float)eLon, (float)eLat };
			v.erps = new float[] { 0f, -99.9f, 0f, -99.9f };
			v.effhgts = new float[72];
			v.num_hrps = 1;
			v.hrps = new float[72];
			v.tx2hrp = new int[] { 1, 1 };
			v.ipol_tr_uv = new int[] { 1, 1 };
			v.ant_hgts = new float[] { 150f, 150f };
			v.sites = new float[] { 300f, 300f };
			v.freqs = new float[] { 600f, 600f };
			List<FieldStrength> fsvals;
			int ierror;

			PropDirect.CalculateForSFNAssignments(pt.longitude, pt.latitude, v.tx_points_rad, v.num_tx,
				new float[] { (float)pt.longitude, (float)pt.latitude }, 1, v.erps, v.effhgts, 50, v.hrps, v.num_hrps,
				v.tx2hrp, v.ipol_tr_uv, v.ant_hgts, v.sites, out fsvals, 0, 0, 0f, v.freqs, new float[2], 10f, 0, out ierror);

			Assert.Equal(0, ierror);
			Assert.Single(fsvals);
			// two equal transmitters 100 km away add by power: 66.9 + 3 dB; the nearest is 100 km; each has half
			Assert.Equal(106.9 - 40.0 + 3.01, fsvals[0].Vertical, 1);
			Assert.Equal(100.0, fsvals[0].Horizontal, 0);
			Assert.Equal(0.5, fsvals[0].Unpolarized, 2);
		}
	}
}
