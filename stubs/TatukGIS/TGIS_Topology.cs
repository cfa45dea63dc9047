// Stand-in for the TatukGIS Developer Kernel for .NET (namespace TatukGIS.NDK): TGIS_Topology (shape
// geometry operations, computed by NetTopologySuite) and the orthographic projection the program sets up.
using System;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Buffer;

namespace TatukGIS.NDK
{
	/// <summary>Geometry operations on shapes; each result is a new shape in the first shape's layer.</summary>
	public class TGIS_Topology
	{
		private static TGIS_Shape NewShape(TGIS_Shape like, Geometry g)
		{
			// an operation on polygons keeps only the polygonal part of its result
			if (like.ShapeType == TGIS_ShapeType.Polygon && !(g is IPolygonal))
				g = g.Factory.BuildGeometry(NetTopologySuite.Geometries.Utilities.PolygonExtracter.GetPolygons(g));
			TGIS_ShapeType type = g is IPolygonal ? TGIS_ShapeType.Polygon
				: g is ILineal ? TGIS_ShapeType.Arc
				: g.IsEmpty ? like.ShapeType : TGIS_ShapeType.Point;
			TGIS_Shape s = like.Layer.CreateShape(type);
			s.SetGeometry(g);
			return s;
		}

		/// <summary>The shape with its geometry made valid (self-crossing rings split, spikes removed); the same object.</summary>
		public TGIS_Shape FixShape(TGIS_Shape shape, bool flag)
		{
			Geometry g = shape.ToGeometry();
			if (!g.IsValid)
				shape.SetGeometry(TGIS_Shape.Fix(g));
			return shape;
		}

		/// <summary>The area within distance of the shape (map units), with the given number of segments per quarter circle.</summary>
		public TGIS_Shape MakeBuffer(TGIS_Shape shape, double distance, int segments, bool flag)
		{
			Geometry g = shape.ToGeometry();
			if (!g.IsValid)
				g = TGIS_Shape.Fix(g);
			return NewShape(shape, g.Buffer(distance, Math.Max(1, segments)));
		}

		public TGIS_Shape Intersection(TGIS_Shape shape1, TGIS_Shape shape2)
		{
			return NewShape(shape1, shape1.Topology(delegate(Geometry a, Geometry b) { return a.Intersection(b); }, shape2));
		}

		public TGIS_Shape Difference(TGIS_Shape shape1, TGIS_Shape shape2)
		{
			return NewShape(shape1, shape1.Topology(delegate(Geometry a, Geometry b) { return a.Difference(b); }, shape2));
		}
	}

	/// <summary>A map projection: geographic coordinates (radians) to map units and back.</summary>
	public abstract class TGIS_ProjectionAbstract
	{
		/// <summary>Sphere radius in metres.</summary>
		protected const double Radius = 6371000.0;

		protected double m_centralMeridian;
		protected double m_latitudeOfOrigin;
		protected double m_falseEasting;
		protected double m_falseNorthing;
		protected double m_standardParallel1;
		protected double m_standardParallel2;

		/// <summary>
		/// Centre longitude and latitude (radians), false easting and northing (metres), two standard
		/// parallels (radians); the other values are kept as given.
		/// </summary>
		public void SetUp(double centralMeridian, double latitudeOfOrigin, double falseEasting, double falseNorthing,
			double standardParallel1, double standardParallel2, double p7, double p8, double p9, double p10,
			double p11, double p12, double p13, double p14, double p15)
		{
			m_centralMeridian = centralMeridian;
			m_latitudeOfOrigin = latitudeOfOrigin;
			m_falseEasting = falseEasting;
			m_falseNorthing = falseNorthing;
			m_standardParallel1 = standardParallel1;
			m_standardParallel2 = standardParallel2;
		}

		public abstract TGIS_Coordinate Projected(TGIS_Coordinate coord);
		public abstract TGIS_Coordinate Unprojected(TGIS_Coordinate coord);
	}

	/// <summary>Orthographic projection of the sphere seen from above the centre.</summary>
	public class TGIS_ProjectionOrthographic : TGIS_ProjectionAbstract
	{
		public override TGIS_Coordinate Projected(TGIS_Coordinate coord)
		{
			double lon = coord.Longitude, lat = coord.Latitude;
			double dl = lon - m_centralMeridian;
			TGIS_Coordinate r = new TGIS_Coordinate();
			r.Longitude = m_falseEasting + Radius * Math.Cos(lat) * Math.Sin(dl);
			r.Latitude = m_falseNorthing + Radius * (Math.Cos(m_latitudeOfOrigin) * Math.Sin(lat)
				- Math.Sin(m_latitudeOfOrigin) * Math.Cos(lat) * Math.Cos(dl));
			return r;
		}

		public override TGIS_Coordinate Unprojected(TGIS_Coordinate coord)
		{
			double x = coord.Longitude - m_falseEasting, y = coord.Latitude - m_falseNorthing;
			double rho = Math.Sqrt(x * x + y * y);
			TGIS_Coordinate r = new TGIS_Coordinate();
			if (rho < 1e-9)
			{
				r.Longitude = m_centralMeridian;
				r.Latitude = m_latitudeOfOrigin;
				return r;
			}
			double c = Math.Asin(Math.Min(1.0, rho / Radius));
			double sinC = Math.Sin(c), cosC = Math.Cos(c);
			double phi0 = m_latitudeOfOrigin;
			r.Latitude = Math.Asin(cosC * Math.Sin(phi0) + y * sinC * Math.Cos(phi0) / rho);
			r.Longitude = m_centralMeridian + Math.Atan2(x * sinC, rho * cosC * Math.Cos(phi0) - y * sinC * Math.Sin(phi0));
			return r;
		}
	}
}
