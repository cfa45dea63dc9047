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
	/// <summary>Jobs of 009 (world-map calls), 015 (GIS helpers), 016 (geometry, coordinates) and 013 (propagation).</summary>
	public class util2_Tests
	{
		private static GeoPoint Deg(double lon, double lat) { return GeoPoint.fromDegrees(lon, lat); }

		private static List<GeoPoint> Square(double lon0, double lat0, double size)
		{
			// clockwise: north-west, north-east, south-east, south-west
			return new List<GeoPoint> { Deg(lon0, lat0 + size), Deg(lon0 + size, lat0 + size), Deg(lon0 + size, lat0), Deg(lon0, lat0) };
		}

		/// <summary>Issue 14 (009): distance/azimuth, destination point and point-in-polygon reach the native world-map stand-in.</summary>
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

		/// <summary>Issue 14 (016): centre of gravity of an allotment, its area and orientation on the sphere.</summary>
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

		/// <summary>Issue 14 (016) and issue 8: coordinates formatted by the formatter factory, as the 001 consumers call it.</summary>
		[Fact]
		public void UtilsGIS_FormatCoordinate_UsesCurrentFormat()
		{
			Assert.Equal("10°30'36\" S", UtilsGIS.FormatCoordinate(10, "S", 30, 36, false));
			Assert.Equal("005°03'00\" E", UtilsGIS.FormatCoordinate(5, "E", 3, 0, true));
			Assert.Equal("-10.510000", CoordinateFormatterFactory.GetFormatter(CoordinateFormatterBase.SIGNED_DECIMAL).FormatCoordinate(10, "S", 30, 36, false));
			Assert.Equal(-10.51, UtilsGIS.GetDegreesDecimal(10, "S", 30, 36), 6);
		}

		/// <summary>Issue 14/7 (015): the extent of a geographical area from the table of country extents; an unknown one fails.</summary>
		[Fact]
		public void UtilitiesGIS_GetExtentForGeoArea()
		{
			TGIS_Extent ext = UtilitiesGIS.GetExtentForGeoArea(" ALB ");
			Assert.Equal(19.282499313, ext.XMin, 6);
			Assert.Equal(42.643054962, ext.YMax, 6);
			Assert.Throws<NullReferenceException>(() => UtilitiesGIS.GetExtentForGeoArea("XXX"));
		}

		/// <summary>Issue 14 (015): extents stretched by a share or by a distance, and the extent of a contour or of a point with a radius.</summary>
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

		/// <summary>Issue 14 (015): a layer made and styled for analog contours, a contour drawn into it with its fields, then found and flashed by its terrakey.</summary>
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

		/// <summary>Issue 14 (015): overlapping contours combined into one polygon (CombineShapesPoly).</summary>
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

		/// <summary>Issue 14 (015): crossing coverage areas split into pieces counted by how many areas cover them (IntersectOverlappingShapesPoly).</summary>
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

		/// <summary>Issue 14 (015): a contour limited to a country polygon read from the country layer (ctry\idwm.mdb).</summary>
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

		/// <summary>Issue 14 (015): the map's toolbar and menu on a viewer: zoom and pan modes, and measuring opens FormMeasure with the two points' distance and bearings.</summary>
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

		/// <summary>Issue 15 (013): the field strength of a transmitter/receiver pair through PropDirect (the propagation DLL's stand-in).</summary>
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

		/// <summary>Issue 15 (013): the same through PropExecutable: input file, the executable's stand-in, output parsed by PropExeParser, including its error code.</summary>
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
		}

		/// <summary>Issue 15 (013): field strengths of an SFN given by its variables (VariablesSFN) at calculation points.</summary>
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
