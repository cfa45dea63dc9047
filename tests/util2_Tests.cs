using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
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
