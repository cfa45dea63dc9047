/*
 * Reads contour blocks from a text file and packs them as point byte buffers keyed by a
 * three-character code. It turns a set of packed polygons into iso areas by repeatedly splitting
 * or merging pairs of shapes and counting how many inputs cover each piece. It also builds
 * orthographic projections and buffers contours by a distance in meters: shapes are projected,
 * buffered and unprojected, then joined with Union. GetUnion1000KmContourForSFN and MakeBuffer
 * first delete every layer of the shared viewer m_GIS. Results go back out either as packed byte
 * buffers or as lists of GeoPoint, one list per polygon part.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using TatukGIS.NDK;

using brivodex.br.ge06;
using brivodex.br.sts;
using brivodex.br.ge06.sql;
using MSAccessLib;

namespace brivodex.br.ge06.utils {
	/// <summary>
	/// Classe para encapsulamento dos aspectos dedicados ao SIG Tatuk
	/// Adapta os dados da interface, usa metodos do Tatuk e envia o resultado
	/// para a interface
	/// </summary>
	public partial class UtilitiesGIS {

		/// <summary>
		/// Returns null when the file does not exist. Otherwise it returns one byte buffer per
		/// accepted code, holding 16 bytes per point, with several blocks for the same code packed
		/// into one buffer.
		/// </summary>
		public static Dictionary<string, byte[]> GetBordersAsContourShps(String file) {
			if (!File.Exists(file)) {
				return null;
			}

			// Collects every block read for a code so that repeated codes can be packed together
			// once the file has been read.
			Dictionary<string, List<byte[]>> dicsys2contour = new Dictionary<string, List<byte[]>>();

			FileStream fsLines = new FileStream(file, FileMode.Open, FileAccess.Read);
			StreamReader srLines = new StreamReader(fsLines, System.Text.Encoding.Default);

			try {
				// A line longer than 59 characters starts a block; any shorter line met outside a
				// block is skipped.
				while (srLines.Peek() > -1) {
					string line = srLines.ReadLine();
					//
					if (line.Length > 59) {
						// The code in the first three columns selects the block; only codes for
						// which GetSysFromGeo returns 1 or more are kept.
						string geo = line.Substring(0, 3).Trim();
						if (ChannelUtilVHF_DP.GetSysFromGeo(geo) >= 1) {
							// Fixed columns are read: 8 to 11 are parsed into fs and 18 to 23 give
							// the point count n, and a non-numeric value there makes int.Parse
							// throw.
							string fsStr = line.Substring(8, 4).Trim();
							int fs = int.Parse(fsStr);
							string nStr = line.Substring(18, 6).Trim();
							int n = int.Parse(nStr);
							// The array is sized to n up front. If the file ends before n point
							// lines have been read, the remaining entries keep their default
							// bytes.
							DoublesAndBytes[] ptss = new DoublesAndBytes[n];
							int rows = 0;
							// Reads at most n following lines as points, so the block ends after
							// its n-th point line even if later lines look like headers.
							while (srLines.Peek() > -1 && rows < n) {
								line = srLines.ReadLine();
								// Only tokens longer than 5 characters are kept. Short pieces,
								// such as the empty strings left by runs of spaces, are dropped
								// before the first two tokens are taken as longitude and latitude.
								string[] coordsStr = line.Split(' ');
								string[] coords = new string[coordsStr.Length];
								int i = 0;
								foreach (string c in coordsStr) {
									if (c != null && c.Length > 5) {
										coords[i++] = c;
									}
								}
								string lons = coords[0];
								double lon = 0;
								try {
									lon = double.Parse(lons);
								} catch (Exception e) {
									throw e;
								}
								string lats = coords[1];
								double lat = 0;
								try {
									lat = double.Parse(lats);
								} catch (Exception e) {
									throw e;
								}
								ptss[rows].lon = lon;
								ptss[rows].lat = lat;
								rows++;
							}
							//create shp
							byte[] shp = new byte[n * 16];
							// Copies the 16 bytes of each point in order, so point i takes bytes
							// 16*i to 16*i+15; for example n = 3 gives a 48-byte buffer.
							for (int i = 0; i < rows; i++) {
								shp[16 * i + 0] = ptss[i].b0;
								shp[16 * i + 1] = ptss[i].b1;
								shp[16 * i + 2] = ptss[i].b2;
								shp[16 * i + 3] = ptss[i].b3;
								shp[16 * i + 4] = ptss[i].b4;
								shp[16 * i + 5] = ptss[i].b5;
								shp[16 * i + 6] = ptss[i].b6;
								shp[16 * i + 7] = ptss[i].b7;
								shp[16 * i + 8] = ptss[i].b8;
								shp[16 * i + 9] = ptss[i].b9;
								shp[16 * i + 10] = ptss[i].b10;
								shp[16 * i + 11] = ptss[i].b11;
								shp[16 * i + 12] = ptss[i].b12;
								shp[16 * i + 13] = ptss[i].b13;
								shp[16 * i + 14] = ptss[i].b14;
								shp[16 * i + 15] = ptss[i].b15;
							}
							//add sys contour to dic
							List<byte[]> subsl = null;
							// Blocks that share a code are appended in file order to the same
							// list.
							if (dicsys2contour.ContainsKey(geo)) {
								subsl = dicsys2contour[geo];
							} else {
								subsl = new List<byte[]>();
								dicsys2contour.Add(geo, subsl);
							}
							subsl.Add(shp);
						}

					}
				}
			} catch (Exception e) {
				throw e;

			} finally {

				// The reader and stream are closed in finally, so they are released whether
				// parsing succeeds or throws.
				srLines.Close();
				fsLines.Close();

			}
			// A code with one block keeps that block's buffer as it is; two or more blocks are
			// combined with PackShpsAsShp.
			Dictionary<string, byte[]> dicsys2contourAsPack = new Dictionary<string, byte[]>();
			foreach (String geo in dicsys2contour.Keys) {
				// Every list here has at least one entry, because a list is only created when a
				// block is added to it.
				if (dicsys2contour[geo].Count > 1) {
					dicsys2contourAsPack[geo] = PackShpsAsShp(dicsys2contour[geo]);
				} else {
					dicsys2contourAsPack[geo] = dicsys2contour[geo][0];
				}
			}
			return dicsys2contourAsPack;
		}

		/// <summary>
		/// Takes the packed shapes in lfis and returns IsoArea entries whose layersCount tells how
		/// many of the inputs cover that area. lfis must hold at least one entry, since the first
		/// entry is read in both paths.
		/// </summary>
		public static ArrayList GetIsoAreas(string geo, ArrayList/*<LinkedForIso>*/ lfis, TGIS_LayerVector ll) {
			ArrayList/*<IsoArea>*/ liis = null;

			// With a single input there is nothing to combine: its packed shapes pass through
			// unchanged with a count of 1.
			if (lfis.Count == 1) {

				LinkedForIso lfi1 = (LinkedForIso)lfis[0];

				IsoArea ia = new IsoArea();
				ia.geo = geo;
				ia.layersCount = 1;
				ia.isDAB = lfi1.isDAB;
				ia.shps = lfi1.shps;
				liis = new ArrayList(1);
				liis.Add(ia);

				return liis;
			}

			// The isDAB flag of the first entry is given to every resulting area.
			bool isDAB = false;
			LinkedForIso lfi = (LinkedForIso)lfis[0];
			isDAB = lfi.isDAB;

			// Each packed input is unpacked into a polygon of layer ll before any relation tests
			// are run.
			ArrayList/*<TGIS_Shape>*/ alShps = new ArrayList();
			foreach (LinkedForIso lfi2 in lfis) {
				alShps.Add(UnpackShpToMultipartShapePolygon(lfi2.shps, ll));
			}
			// The Count field is used throughout as the number of inputs covering a shape, so
			// every piece starts at 1.
			foreach (TGIS_Shape shp in alShps) {// inicia a contagem individual de cada shape
				shp.SetField("Count", 1);
			}
			bool isdone = false;
			// alShpsAcum and alShpsTemp are two copies of the same list, so the two loop indexes
			// point into the same order. After each change both are rebuilt from the new list.
			ArrayList/*<TGIS_Shape>*/ alShpsAcum = new ArrayList(alShps);

			ArrayList/*<TGIS_Shape>*/ alShpsTemp = new ArrayList(alShps);


			// Each pass handles at most one pair and then starts over on the rebuilt list. The
			// loop stops after a pass in which no pair produced a change.
			while (!isdone) {

				bool didChange = false;
				int indextoremove1 = -1;
				int indextoremove2 = -1;

				// The foreach loops cannot remove items while they run. Instead the indexes of the
				// handled pair are tracked and used after the break to copy every other shape
				// across.
				foreach (TGIS_Shape shp1 in alShpsAcum) {
					indextoremove1++;
					indextoremove2 = -1;
					foreach (TGIS_Shape shp2 in alShpsTemp) {
						indextoremove2++;

						// A shape is never compared with itself; pairs are matched by position,
						// not by reference.
						if (indextoremove1 != indextoremove2) {

							// The DE-9IM pattern strings are passed to Relate. Only the results
							// for pattern FF*FF**** and the four patterns tested below decide what
							// happens to the pair.
							bool crosses_dim0 = shp1.Relate(shp2, "T*T***T**");

							bool bordertouch_dim1 = shp1.Relate(shp2, "T*F***F**");
							bool overlap_dim2 = shp1.Relate(shp2, "T********");
							bool equals = shp1.Relate(shp2, "FF*FF****");
							bool touchatedge = shp1.Relate(shp2, "F***T****");
							bool aWithinB = shp1.Relate(shp2, "T*F**F***");
							bool bWithinA = shp1.Relate(shp2, "T*****FF*");

							shp1.Cross(shp2);
							shp2.Cross(shp1);

							// A pair matching FF*FF**** is left as it is; any other pair is
							// replaced by the pieces built from it.
							if (!equals) {
								alShps = new ArrayList();

								int count1 = (int)shp1.GetField("Count");
								int count2 = (int)shp2.GetField("Count");

								// Tests run in this order and the first match wins. In the first
								// case only shp1 is kept, and its count becomes the sum of both
								// counts.
								if (bordertouch_dim1) {
									alShps.Add(shp1);
									shp1.SetField("Count", count1 + count2);
								} else if (crosses_dim0) {
									alShps.AddRange(IntersectOverlappingShapesPoly(shp1, shp2, count1, count2));
								} else if (aWithinB) {
									alShps.AddRange(IntersectAWithinBShapesPoly(ll, shp1, shp2, true));
								} else if (bWithinA) {
									alShps.AddRange(IntersectAWithinBShapesPoly(ll, shp2, shp1, true));
								} else if (touchatedge) {
									// Moves on to the next shp2 without marking a change, so this
									// pair stays in the list.
									continue;
								} else {
									MessageBox.Show("mystery relation");
								}


								// After a change the inner loop stops, and the outer check below
								// stops the outer loop too, so the indexes still name the pair
								// that was handled.
								didChange = true;
								break;

							}
						}
					}

					if (didChange)
						break;
				}

				// The new list holds the pieces of the handled pair followed by every other shape
				// in its old order.
				if (didChange) {
					for (int i = 0; i < alShpsAcum.Count; i++) {
						if (i != indextoremove1 && i != indextoremove2)
							alShps.Add(alShpsAcum[i]);
					}
					alShpsAcum = new ArrayList(alShps);
					alShpsTemp = new ArrayList(alShps);
				} else {
					isdone = true;
				}
			}
			

			// Each final shape is packed alone through the one-element list suba, whose single
			// slot is overwritten for every shape.
			liis = new ArrayList(alShps.Count);
			ArrayList/*<TGIS_Shape>*/ suba = new ArrayList(1);
			suba.Add(null);
			foreach (TGIS_Shape isp in alShpsAcum) {
				suba[0] = isp;
				IsoArea ia = new IsoArea();
				ia.geo = geo;
				ia.layersCount = (int)isp.GetField("Count");
				ia.isDAB = isDAB;
				ia.shps = PackMultipartShapePolygonsAsShp(suba);
				liis.Add(ia);
			}
			return liis;
		}

		/// <summary>
		/// Splits two crossing polygons into the part of the first outside the second, their
		/// common part and the part of the second outside the first. The common part counts the
		/// areas of both (count1 + count2); each other part keeps the count of its own shape.
		/// </summary>
		private static TGIS_Shape[] IntersectOverlappingShapesPoly(TGIS_Shape shp1, TGIS_Shape shp2, int count1, int count2) {

			TGIS_Shape[] resList = new TGIS_Shape[3];

			resList[0] = t.Difference(shp1, shp2);
			resList[0].SetField("Count", count1);

			resList[1] = t.Intersection(shp1, shp2);
			resList[1].SetField("Count", count1 + count2);

			resList[2] = t.Difference(shp2, shp1);
			resList[2].SetField("Count", count2);

			return resList;
		}

		/// <summary>
		/// Returns the outer ring left over around the inner shape first, then the inner shape
		/// itself. When hasCount is true the ring keeps the outer shape's count and the inner
		/// shape's count becomes the sum of both counts.
		/// </summary>
		private static TGIS_Shape[] IntersectAWithinBShapesPoly(TGIS_LayerVector ll, TGIS_Shape shp1, TGIS_Shape shp2, bool hasCount) {

			// With hasCount false, the counts stay 0 and neither shape's Count field is written.
			TGIS_Shape[] resList = new TGIS_Shape[2];
			int count1 = 0;
			int count2 = 0;
			if (hasCount) {
				count1 = (int)shp1.GetField("Count");
				count2 = (int)shp2.GetField("Count");
			}

			// shp1 is the inner shape and shp2 the outer one; the bWithinA caller swaps the
			// arguments to keep this order.
			TGIS_Shape difference = DifferenceForAWithinB(ll, shp1, shp2);
			shp1.Relate(difference, "T*T***T**");
			shp1.Relate(difference, "T*F***F**");
			shp1.Relate(difference, "T********");
			shp1.Relate(difference, "FF*FF****");
			shp1.Relate(difference, "F***T****");
			shp1.Relate(difference, "T*F**F***");
			shp1.Relate(difference, "T*****FF*");

			shp1.Cross(difference);
			difference.Cross(shp1);

			// The outer remainder comes first and keeps the outer shape's count. The inner shape
			// itself follows, counting both.
			resList[0] = difference;
			if (hasCount) {
				difference.SetField("Count", count2);
				shp1.SetField("Count", count1 + count2);
			}
			resList[1] = shp1;

			return resList;

			
		}

		/// <summary>
		/// Builds a new polygon in ll from all parts of shp2 followed by all parts of shp1. Neither
		/// input is changed.
		/// </summary>
		private static TGIS_Shape DifferenceForAWithinB(TGIS_LayerVector ll, TGIS_Shape shp1, TGIS_Shape shp2) {

			TGIS_Shape resShp = ll.CreateShape(TGIS_ShapeType.Polygon);
			resShp.Lock(TGIS_Lock.Extent);
			int numParts = shp2.GetNumParts();
			for (int p = 0; p < numParts; p++) {
				resShp.AddPart();
				int numPoints = shp2.GetPartSize(p);
				for (int pt = 0; pt < numPoints; pt++) {
					resShp.AddPoint(shp2.GetPoint(p, pt));
				}
			}

			// The inner shape's parts are added after the outer ones, as extra parts of the same
			// polygon.
			numParts = shp1.GetNumParts();
			for (int p = 0; p < numParts; p++) {
				resShp.AddPart();
				int numPoints = shp1.GetPartSize(p);
				for (int pt = 0; pt < numPoints; pt++) {
					resShp.AddPoint(shp1.GetPoint(p, pt));
				}
			}
			resShp.Unlock();			
			return resShp;
		}

		/// <summary>
		/// Bounds are inclusive, so -180, 180, -90 and 90 are all valid.
		/// </summary>
		public static bool IsValidLocation(double longDec, double latDec) {
			return longDec >= -180 && longDec <= 180 && latDec >= -90 && latDec <= 90;
		}

		/// <summary>
		/// Works from longitude 0 and the given latitude in radians. It passes 0.0007071 * m as the
		/// third GEOPDAP argument and an azimuth of 0 for the upper parallel or 180 for the lower,
		/// then converts the result back to degrees.
		/// </summary>
		public static double GetStandardParallel(double lat, int m, bool isUpper) {

			double rlat = UtilsGIS.GetRadians(lat);

			double rlon = 0;
			double rlat1 = 0;
			double rlon1 = 0;

			// For example, m = 100000 passes 70.71 as the third argument.
			Idwm.GEOPDAP(rlon, rlat, 0.0007071 * m, isUpper ? 0 : 180, out rlon1, out rlat1);

			// The result is clamped to 89.5 for the upper parallel and to -89.5 for the lower one.
			if (isUpper) {
				return Math.Min(89.5, UtilsGIS.GetDegree(rlat1));
			} else {
				return Math.Max(-89.5, UtilsGIS.GetDegree(rlat1));
			}
		}

		/// <summary>
		/// The argument order does not matter. For 10 and 20 the center is 15 and the half span is
		/// 5, giving 15 + 5 * 0.7071 = 18.5355 for the upper parallel and 11.4645 for the lower
		/// one.
		/// </summary>
		public static double GetStandardParallelInDeg(double latDeg1, double latDeg2, bool isUpper) {

			double larger = Math.Max(latDeg1, latDeg2);
			double smaller = Math.Min(latDeg1, latDeg2);
			double center = (larger + smaller) / 2;
			if (isUpper) {
				return center + (larger - center) * 0.7071;
			} else {
				return center - (larger - center) * 0.7071;
			}
		}

		/// <summary>
		/// Centers the orthographic projection at xDeg, yDeg and takes its two parallels from
		/// GetStandardParallel with the same m.
		/// </summary>
		public static TGIS_ProjectionAbstract GetOrthographicProjection(double xDeg, double yDeg, int m) {

			TGIS_ProjectionAbstract proj = new TGIS_ProjectionOrthographic();

			proj.SetUp(UtilsGIS.GetRadians(xDeg), UtilsGIS.GetRadians(yDeg), 0.0, 0.0,
				UtilsGIS.GetRadians(GetStandardParallel(yDeg, m, false)),
				UtilsGIS.GetRadians(GetStandardParallel(yDeg, m, true)),
				0, 0, 0, 0, 0, 0, 0, 0, 0);

			return proj;
		}
		/// <summary>
		/// Centers on the middle of the box and places the parallels 0.7071 of the half latitude
		/// span on either side. For example, latitudes -30 to -10 give a center of -20 and
		/// parallels of -27.071 and -12.929.
		/// </summary>
		public static TGIS_ProjectionAbstract GetOrthographicProjection(double minLong, double maxLong, double minLat, double maxLat) {
			double xDeg = (maxLong + minLong) / 2;
			double yDeg = (maxLat + minLat) / 2;

			double parallel1 = yDeg - 0.7071 * ((maxLat - minLat) / 2);
			double parallel2 = yDeg + 0.7071 * ((maxLat - minLat) / 2);

			TGIS_ProjectionAbstract proj = new TGIS_ProjectionOrthographic();
			proj.SetUp(UtilsGIS.GetRadians(xDeg), UtilsGIS.GetRadians(yDeg), 0.0, 0.0,
				UtilsGIS.GetRadians(parallel1),
				UtilsGIS.GetRadians(parallel2), 
				0, 0, 0, 0, 0, 0, 0, 0, 0);
			return proj;
		}

		/// <summary>
		/// Same as the box overload except that 1.0e+7 is passed as the third and fourth SetUp
		/// arguments instead of 0.
		/// </summary>
		public static TGIS_ProjectionAbstract GetOrthographicProjection_PositiveValues(double minLong, double maxLong, double minLat, double maxLat) {
			double xDeg = (maxLong + minLong) / 2;
			double yDeg = (maxLat + minLat) / 2;

			double parallel1 = yDeg - 0.7071 * ((maxLat - minLat) / 2);
			double parallel2 = yDeg + 0.7071 * ((maxLat - minLat) / 2);
			TGIS_ProjectionAbstract proj = new TGIS_ProjectionOrthographic();
			proj.SetUp(UtilsGIS.GetRadians(xDeg), UtilsGIS.GetRadians(yDeg), 1.0e+7, 1.0e+7, 
				UtilsGIS.GetRadians(parallel1),
				UtilsGIS.GetRadians(parallel2),
				0, 0, 0, 0, 0, 0, 0, 0, 0);
			return proj;
		}


		/// <summary>
		/// The input is in degrees and is converted to radians before projecting. The projected
		/// values go straight into X and Y without any conversion.
		/// </summary>
		public static TGIS_Point Project(TGIS_Point pt, TGIS_ProjectionAbstract p) {

			TGIS_Coordinate crd = new TGIS_Coordinate();
			crd.Longitude = UtilsGIS.GetRadians(pt.X);
			crd.Latitude = UtilsGIS.GetRadians(pt.Y);

			TGIS_Coordinate crdproj = p.Projected(crd);

			return TGIS_Utils.GisPoint(crdproj.Longitude, crdproj.Latitude);
		}

		/// <summary>
		/// Appends the projected parts to shpPolyProjected, which the caller creates; any parts it
		/// already has are kept in front of them.
		/// </summary>
		public static void Project(TGIS_Shape shpPoly, TGIS_ProjectionAbstract p, TGIS_Shape shpPolyProjected) {

			shpPolyProjected.Lock(TGIS_Lock.Extent);
			for (int p_i = 0; p_i < shpPoly.GetNumParts(); p_i++) {
				shpPolyProjected.AddPart();
				for (int p_j = 0; p_j < shpPoly.GetPartSize(p_i); p_j++) {
					TGIS_Point pt = shpPoly.GetPoint(p_i, p_j);
					TGIS_Point ptp = Project(pt, p);
					shpPolyProjected.AddPoint(ptp);
				}
			}
			shpPolyProjected.Unlock();
		}
		/// <summary>
		/// The reverse of Project: the input is taken as projected values, and the result is
		/// converted from radians back to degrees.
		/// </summary>
		public static TGIS_Point Unproject(TGIS_Point ptp, TGIS_ProjectionAbstract p) {

			TGIS_Coordinate crdp = new TGIS_Coordinate();
			crdp.Longitude = ptp.X;
			crdp.Latitude = ptp.Y;

			TGIS_Coordinate crd = p.Unprojected(crdp);

			return TGIS_Utils.GisPoint(UtilsGIS.GetDegree(crd.Longitude), UtilsGIS.GetDegree(crd.Latitude));
		}

		/// <summary>
		/// Appends the unprojected parts to shpPoly in the same part and point order as the input.
		/// </summary>
		public static void Unproject(TGIS_Shape shpPolyProjected, TGIS_ProjectionAbstract p, TGIS_Shape shpPoly) {

			shpPoly.Lock(TGIS_Lock.Extent);
			for (int p_i = 0; p_i < shpPolyProjected.GetNumParts(); p_i++) {
				shpPoly.AddPart();
				for (int p_j = 0; p_j < shpPolyProjected.GetPartSize(p_i); p_j++) {
					TGIS_Point ptp = shpPolyProjected.GetPoint(p_i, p_j);
					TGIS_Point pt = Unproject(ptp, p);
					shpPoly.AddPoint(pt);
				}
			}
			shpPoly.Unlock();
		}

		/// <summary>
		/// Clears every layer of the shared viewer m_GIS before adding its own working layer. At
		/// least one contour is needed, since the union shape is read back at the end.
		/// </summary>
		public static List<List<GeoPoint>> GetUnion1000KmContourForSFN(List<List<GeoPoint>> contours) {

			DeleteAllGISLayers(m_GIS);

			TGIS_LayerVector llShps = new TGIS_LayerVector();
			m_GIS.Add(llShps);



			TGIS_Shape shpUnion = null;

			foreach (List<GeoPoint> contour in contours) {
				TGIS_Shape shpStation = llShps.CreateShape(TGIS_ShapeType.Polygon);
				shpStation.Lock(TGIS_Lock.Extent);
				shpStation.AddPart();
				foreach (GeoPoint pt in contour) {
					shpStation.AddPoint(TGIS_Utils.GisPoint(pt.longitude, pt.latitude));
				}
				shpStation.Unlock();

				if (shpUnion == null) {
					shpUnion = shpStation;
				} else {
					// Each contour is merged into the running union, and the shape returned by
					// FixShape replaces it for the next step.
					shpUnion.Union(shpStation, false);
					shpUnion = t.FixShape(shpUnion, true);
				}
			}

			return GetGeoPointList(shpUnion);
		}

		/// <summary>
		/// Works in shpPoly's own layer, whose viewer also hosts the temporary projected layer.
		/// </summary>
		public static TGIS_Shape MakeBufferInShape(TGIS_Shape shpPoly, GeoPoint centerOfGravity, int m) {
			return MakeBufferInShape(shpPoly, centerOfGravity, m, shpPoly.Layer);
		}
		/// <summary>
		/// Retorna o shape polygono buffer com relação ao shape polygono informado
		/// </summary>
		/// <param name="shpPoly">Shape de polígono es que está sendo aplicado o buffer, Layer guarda os shapes a serem processados neste metodo</param>
		/// <param name="centerOfGravity">Localização geográfica do centro do shape para fazer a sua projeção. Se o shape de entrada for um círculo, passar a sua posição no lugar do centro de gravidade</param>
		/// <param name="m">Valor em metros do buffer</param>
		/// <returns>O shape da área buffer </returns>
		public static TGIS_Shape MakeBufferInShape(TGIS_Shape shpPoly, GeoPoint centerOfGravity, int m, TGIS_LayerVector llBuffer) {
			// Returns null when shpPoly has no parts; otherwise it returns the union of one buffer
			// per part.
			TGIS_Shape shpResult = null;

			// The temporary layer is added to the viewer by name and deleted by the same name at
			// the end.
			TGIS_LayerVector llOrtho = new TGIS_LayerVector();
			llOrtho.Name = "llRxDigitalBufferTmp";
			llBuffer.Viewer.Add(llOrtho);


			TGIS_Point centroidPt = TGIS_Utils.GisPoint(centerOfGravity.longitude, centerOfGravity.latitude);


			// The projection is centered on centerOfGravity, and its parallels are taken from
			// GetStandardParallel with the same m.
			TGIS_ProjectionAbstract proj = new TGIS_ProjectionOrthographic();
			proj.SetUp(UtilsGIS.GetRadians(centroidPt.X), UtilsGIS.GetRadians(centroidPt.Y), 0.0, 0.0,
				UtilsGIS.GetRadians(GetStandardParallel(centroidPt.Y, m, false)),
				UtilsGIS.GetRadians(GetStandardParallel(centroidPt.Y, m, true)),
				0, 0, 0, 0, 0, 0, 0, 0, 0);

			llOrtho.Projection = proj;
			llOrtho.Units.Units = TGIS_UnitsType.Meters;


			// Each part is copied into its own one-part polygon, so every part is buffered
			// separately.
			for (int p_i = 0; p_i < shpPoly.GetNumParts(); p_i++) {
				TGIS_Shape shpCloned = shpPoly.Layer.CreateShape(TGIS_ShapeType.Polygon);
				shpCloned.Lock(TGIS_Lock.Extent);
				shpCloned.AddPart();
				for (int p_j = 0; p_j < shpPoly.GetPartSize(p_i); p_j++) {
					shpCloned.AddPoint(shpPoly.GetPoint(p_i, p_j));
				}
				shpCloned.Unlock();



				// The part is projected into the meter-based layer before buffering, with the same
				// m used as the buffer width.
				TGIS_Shape shpPolyInOrtho = llOrtho.CreateShape(TGIS_ShapeType.Polygon);
				Project(shpCloned, proj, shpPolyInOrtho);

				TGIS_Shape shpHA = t.MakeBuffer(shpPolyInOrtho, (double)m, 18, true);

				TGIS_Shape shpPolyBuffer = shpPoly.Layer.CreateShape(TGIS_ShapeType.Polygon);
				Unproject(shpHA, proj, shpPolyBuffer);


				// The first part's buffer becomes the result; each later buffer is merged into it
				// and then deleted from the layer.
				if (p_i == 0) {
					shpResult = shpPolyBuffer;
				} else {
					shpResult.Union(shpPolyBuffer, false);
					shpPoly.Layer.Delete(shpPolyBuffer.Uid);

					t.FixShape(shpResult, false);
				}


				// The copy of the part is deleted from shpPoly's layer once its buffer is built.
				shpPoly.Layer.Delete(shpCloned.Uid);
			}
			// Removes the temporary layer from the viewer before the result is returned.
			llBuffer.Viewer.Delete(llOrtho.Name);



			return shpResult;



		}

		/// <summary>
		/// Seeds the extent from the first point of the first contour, so contours and contours[0]
		/// must not be empty; it then widens the extent over every point.
		/// </summary>
		public static TGIS_Extent GetExtent(List<List<GeoPoint>> contours) {
			TGIS_Extent ext = new TGIS_Extent();
			ext.XMin = contours[0][0].longitude;
			ext.XMax = contours[0][0].longitude;
			ext.YMin = contours[0][0].latitude;
			ext.YMax = contours[0][0].latitude;

			for (int i = 0; i < contours.Count; i++) {
				List<GeoPoint> l = contours[i];
				for (int j = 0; j < l.Count; j++) {
					double x = l[j].longitude;
					double y = l[j].latitude;

					if (x > ext.XMax) {
						ext.XMax = x;
					}
					if (x < ext.XMin) {
						ext.XMin = x;
					}
					if (y > ext.YMax) {
						ext.YMax = y;
					}
					if (y < ext.YMin) {
						ext.YMin = y;
					}
				}
			}
			return ext;
		}

		/// <summary>
		/// Like MakeBufferInShape, but starts from plain contours, clears every layer of the shared
		/// viewer m_GIS and uses its own two layers.
		/// </summary>
		public static List<List<GeoPoint>> MakeBuffer(List<List<GeoPoint>> contours, GeoPoint centerOfGravity, int m) {

			// Both working layers are created and added after the clear, so no earlier layer is
			// left to interfere.
			DeleteAllGISLayers(m_GIS);

			TGIS_LayerVector llShps = new TGIS_LayerVector();
			TGIS_LayerVector llOrtho = new TGIS_LayerVector();


			TGIS_ProjectionAbstract proj = new TGIS_ProjectionOrthographic();
			proj.SetUp(UtilsGIS.GetRadians(centerOfGravity.longitude), UtilsGIS.GetRadians(centerOfGravity.latitude), 0.0, 0.0,
				UtilsGIS.GetRadians(GetStandardParallel(centerOfGravity.latitude, m, false)),
				UtilsGIS.GetRadians(GetStandardParallel(centerOfGravity.latitude, m, true)),
				0, 0, 0, 0, 0, 0, 0, 0, 0);

			llOrtho.Projection = proj;
			llOrtho.Units.Units = TGIS_UnitsType.Meters;


			m_GIS.Add(llShps);
			m_GIS.Add(llOrtho);



			TGIS_Shape shpAllHA = null;

			// Each contour becomes a one-part polygon whose buffer is merged into the running
			// result.
			foreach (List<GeoPoint> contour in contours) {
				TGIS_Shape shpPoly = llShps.CreateShape(TGIS_ShapeType.Polygon);
				shpPoly.Lock(TGIS_Lock.Extent);
				shpPoly.AddPart();
				foreach (GeoPoint geopoint in contour) {
					shpPoly.AddPoint(TGIS_Utils.GisPoint(geopoint.longitude, geopoint.latitude));
				}
				shpPoly.Unlock();


				TGIS_Shape shpPolyInOrtho = llOrtho.CreateShape(TGIS_ShapeType.Polygon);
				Project(shpPoly, proj, shpPolyInOrtho);

				TGIS_Shape shpHA = t.MakeBuffer(shpPolyInOrtho, (double)m, 18, true);

				TGIS_Shape shpHAunproj = llShps.CreateShape(TGIS_ShapeType.Polygon);
				Unproject(shpHA, proj, shpHAunproj);



				// An empty contours list leaves shpAllHA null before GetGeoPointList is called.
				if (shpAllHA == null) {
					shpAllHA = shpHAunproj;
				} else {
					shpAllHA.Union(shpHAunproj, false);
					llShps.Delete(shpHAunproj.Uid);
					t.FixShape(shpAllHA, false);
				}
				// The source polygon is deleted once its buffer has been merged, leaving the union
				// shape in llShps.
				llShps.Delete(shpPoly.Uid);

				
			}
			return GetGeoPointList(shpAllHA);

		}

		/// <summary>
		/// Returns one list per part, keeping X as longitude and Y as latitude.
		/// </summary>
		public static List<List<GeoPoint>> GetGeoPointList(TGIS_Shape shp) {
			List<List<GeoPoint>> byparts = new List<List<GeoPoint>>();

			for (int p_i = 0; p_i < shp.GetNumParts(); p_i++) {
				List<GeoPoint> subgcaratual = new List<GeoPoint>();
				for (int p_j = 0; p_j < shp.GetPartSize(p_i); p_j++) {
					TGIS_Point pt = shp.GetPoint(p_i, p_j);
					GeoPoint gcpt = new GeoPoint(pt.X, pt.Y);
					subgcaratual.Add(gcpt);
				}
				byparts.Add(subgcaratual);
			}
			return byparts;

		}

		/// <summary>
		/// Same part layout as GetGeoPointList, but each point is built with GeoPoint.fromDegrees
		/// from the shape's X and Y.
		/// </summary>
		public static List<List<GeoPoint>> GetGeoPointListInRadians(TGIS_Shape shp) {
			List<List<GeoPoint>> byparts = new List<List<GeoPoint>>();

			for (int p_i = 0; p_i < shp.GetNumParts(); p_i++) {
				List<GeoPoint> subgcaratual = new List<GeoPoint>();
				for (int p_j = 0; p_j < shp.GetPartSize(p_i); p_j++) {
					TGIS_Point pt = shp.GetPoint(p_i, p_j);
					subgcaratual.Add(GeoPoint.fromDegrees(pt.X, pt.Y));
				}
				byparts.Add(subgcaratual);
			}
			return byparts;

		}

		/// <summary>
		/// Appends one part per inner list to shpPoly without removing its existing parts.
		/// </summary>
		public static void FillShape(List<List<GeoPoint>> ptss, TGIS_Shape shpPoly) {
			shpPoly.Lock(TGIS_Lock.Extent);
			foreach (List<GeoPoint> part in ptss) {
				shpPoly.AddPart();
				foreach (GeoPoint ptg in part) {
					shpPoly.AddPoint(TGIS_Utils.GisPoint(ptg.longitude, ptg.latitude));
				}
			}
			shpPoly.Unlock();
		}

		/// <summary>
		/// Calls the full overload with 0 as its last argument.
		/// </summary>
		public static TGIS_Extent DrawShapesOS(TGIS_LayerVector llTx, TGIS_LayerVector llRx, TGIS_LayerVector llLines, OSData osFull, TGIS_Extent ext, double resolution) {
			return DrawShapesOS(llTx, llRx, llLines, osFull, ext, resolution, 0);
		}
	}
}
