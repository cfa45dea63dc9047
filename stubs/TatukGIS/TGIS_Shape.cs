// Stand-in for the TatukGIS Developer Kernel for .NET (namespace TatukGIS.NDK): TGIS_Shape, a point,
// line (arc) or polygon shape of a vector layer, with its attribute fields. Geometry that the program
// reads (area, relate, union, intersection, difference) is computed by NetTopologySuite.
// A polygon's parts are rings; a ring inside an odd number of other rings is a hole.
using System;
using System.Collections.Generic;
using System.Data;
using NetTopologySuite.Geometries;

namespace TatukGIS.NDK
{
	public class TGIS_Shape
	{
		private static readonly GeometryFactory s_factory = new GeometryFactory();

		private TGIS_LayerVector m_layer;
		private readonly int m_uid;
		private readonly TGIS_ShapeType m_type;
		private List<List<TGIS_Point>> m_parts = new List<List<TGIS_Point>>();
		private bool m_hidden;
		private int m_lockLevel;
		private bool m_deleted;
		internal DataRow Row;

		internal TGIS_Shape(TGIS_LayerVector layer, int uid, TGIS_ShapeType type, DataRow row)
		{
			m_layer = layer;
			m_uid = uid;
			m_type = type;
			Row = row;
		}

		public int Uid { get { return m_uid; } }
		public TGIS_ShapeType ShapeType { get { return m_type; } }
		public TGIS_LayerVector Layer { get { return m_layer; } }
		internal bool IsDeleted { get { return m_deleted; } }

		public bool IsHidden
		{
			get { return m_hidden; }
			set { m_hidden = value; }
		}

		/// <summary>This stand-in's shapes are all in memory, so the shape itself is editable.</summary>
		public TGIS_Shape MakeEditable()
		{
			return this;
		}

		public TGIS_Extent Extent
		{
			get
			{
				bool any = false;
				double xmin = 0, ymin = 0, xmax = 0, ymax = 0;
				foreach (List<TGIS_Point> part in m_parts)
				{
					foreach (TGIS_Point p in part)
					{
						if (!any)
						{
							xmin = xmax = p.X;
							ymin = ymax = p.Y;
							any = true;
						}
						else
						{
							xmin = Math.Min(xmin, p.X);
							xmax = Math.Max(xmax, p.X);
							ymin = Math.Min(ymin, p.Y);
							ymax = Math.Max(ymax, p.Y);
						}
					}
				}
				return new TGIS_Extent(xmin, ymin, xmax, ymax);
			}
		}

		#region editing

		/// <summary>Starts a batch of edits; Unlock ends it.</summary>
		public void Lock(TGIS_Lock level)
		{
			m_lockLevel++;
		}

		public void Unlock()
		{
			if (m_lockLevel > 0)
				m_lockLevel--;
		}

		public void AddPart()
		{
			m_parts.Add(new List<TGIS_Point>());
		}

		public void AddPoint(TGIS_Point pt)
		{
			if (m_parts.Count == 0)
				AddPart();
			m_parts[m_parts.Count - 1].Add(pt);
		}

		/// <summary>Removes all parts and points.</summary>
		public void Reset()
		{
			m_parts = new List<List<TGIS_Point>>();
		}

		/// <summary>Removes the shape from its layer.</summary>
		public void Delete()
		{
			if (m_layer != null)
				m_layer.Delete(m_uid);
		}

		internal void MarkDeleted()
		{
			m_deleted = true;
		}

		#endregion

		#region parts and points

		public int GetNumParts()
		{
			return m_parts.Count;
		}

		public int GetPartSize(int part)
		{
			return m_parts[part].Count;
		}

		public int GetNumPoints()
		{
			int n = 0;
			foreach (List<TGIS_Point> part in m_parts)
				n += part.Count;
			return n;
		}

		public TGIS_Point GetPoint(int part, int index)
		{
			return m_parts[part][index];
		}

		#endregion

		#region fields

		/// <summary>Sets an attribute; a field the layer lacks is added with the value's type.</summary>
		public void SetField(string name, object value)
		{
			m_layer.SetShapeField(this, name, value);
		}

		/// <summary>The attribute's value, typed by its field (Number: int or long, Float: double, String: string); null when unset.</summary>
		public object GetField(string name)
		{
			return m_layer.GetShapeField(this, name);
		}

		#endregion

		#region geometry

		/// <summary>Area in square map units (0 for points and arcs).</summary>
		public double Area()
		{
			if (m_type != TGIS_ShapeType.Polygon)
				return 0;
			return ToGeometry().Area;
		}

		/// <summary>Shows the shape n times for ms milliseconds: the stand-in's viewer draws nothing, so it only asks for repaints.</summary>
		public void Flash(int times, int ms)
		{
			if (m_layer != null && m_layer.Viewer != null)
			{
				for (int i = 0; i < times; i++)
					m_layer.Viewer.Invalidate();
			}
		}

		/// <summary>Whether the shape lies in the extent (Skeleton: its outline lies in it).</summary>
		public bool IsInsideExtent(TGIS_Extent extent, TGIS_InsideType type)
		{
			return ExtentGeometry(extent).Covers(ToGeometry());
		}

		/// <summary>Whether the DE-9IM matrix of this shape and the other matches the pattern.</summary>
		public bool Relate(TGIS_Shape shape, string de9im)
		{
			return Checked(delegate(Geometry a, Geometry b) { return a.Relate(b, de9im); }, shape);
		}

		public bool Cross(TGIS_Shape shape)
		{
			return Checked(delegate(Geometry a, Geometry b) { return a.Crosses(b); }, shape);
		}

		public bool Overlap(TGIS_Shape shape)
		{
			return Checked(delegate(Geometry a, Geometry b) { return a.Overlaps(b); }, shape);
		}

		public bool Within(TGIS_Shape shape)
		{
			return Checked(delegate(Geometry a, Geometry b) { return a.Within(b); }, shape);
		}

		public bool Contains(TGIS_Shape shape)
		{
			return Checked(delegate(Geometry a, Geometry b) { return a.Contains(b); }, shape);
		}

		public bool Disjoint(TGIS_Shape shape)
		{
			return Checked(delegate(Geometry a, Geometry b) { return a.Disjoint(b); }, shape);
		}

		/// <summary>
		/// This shape becomes the union of itself and the other (its callers read it back after the
		/// call); it is also returned. The flag is kept as the callers give it.
		/// </summary>
		public TGIS_Shape Union(TGIS_Shape shape, bool flag)
		{
			Geometry g = Topology(delegate(Geometry a, Geometry b) { return a.Union(b); }, shape);
			SetGeometry(g);
			return this;
		}

		private delegate bool Predicate2(Geometry a, Geometry b);
		internal delegate Geometry Operation2(Geometry a, Geometry b);

		/// <summary>A predicate on the two geometries; an invalid ring is repaired first when the test fails on it.</summary>
		private bool Checked(Predicate2 test, TGIS_Shape other)
		{
			Geometry a = ToGeometry(), b = other.ToGeometry();
			try
			{
				return test(a, b);
			}
			catch (TopologyException)
			{
				return test(Fix(a), Fix(b));
			}
		}

		internal Geometry Topology(Operation2 op, TGIS_Shape other)
		{
			Geometry a = ToGeometry(), b = other.ToGeometry();
			try
			{
				return op(a, b);
			}
			catch (TopologyException)
			{
				return op(Fix(a), Fix(b));
			}
		}

		internal static Geometry Fix(Geometry g)
		{
			return NetTopologySuite.Geometries.Utilities.GeometryFixer.Fix(g);
		}

		internal static Geometry ExtentGeometry(TGIS_Extent e)
		{
			return s_factory.ToGeometry(new Envelope(e.XMin, e.XMax, e.YMin, e.YMax));
		}

		private static Coordinate[] Coordinates(List<TGIS_Point> part, bool close)
		{
			List<Coordinate> list = new List<Coordinate>(part.Count + 1);
			foreach (TGIS_Point p in part)
				list.Add(new Coordinate(p.X, p.Y));
			if (close && list.Count > 0 && !list[0].Equals2D(list[list.Count - 1]))
				list.Add(new Coordinate(list[0]));
			return list.ToArray();
		}

		/// <summary>The shape as a NetTopologySuite geometry.</summary>
		internal Geometry ToGeometry()
		{
			switch (m_type)
			{
				case TGIS_ShapeType.Point:
					List<Point> points = new List<Point>();
					foreach (List<TGIS_Point> part in m_parts)
						foreach (TGIS_Point p in part)
							points.Add(s_factory.CreatePoint(new Coordinate(p.X, p.Y)));
					if (points.Count == 1)
						return points[0];
					return s_factory.CreateMultiPoint(points.ToArray());
				case TGIS_ShapeType.Arc:
					List<LineString> lines = new List<LineString>();
					foreach (List<TGIS_Point> part in m_parts)
						if (part.Count >= 2)
							lines.Add(s_factory.CreateLineString(Coordinates(part, false)));
					if (lines.Count == 1)
						return lines[0];
					return s_factory.CreateMultiLineString(lines.ToArray());
				default:
					return PolygonGeometry();
			}
		}

		/// <summary>Rings nested by containment: even depth is a shell, odd depth a hole of the ring around it.</summary>
		private Geometry PolygonGeometry()
		{
			List<LinearRing> rings = new List<LinearRing>();
			List<Polygon> ringPolys = new List<Polygon>();
			foreach (List<TGIS_Point> part in m_parts)
			{
				Coordinate[] c = Coordinates(part, true);
				if (c.Length < 4)
					continue;
				LinearRing r = s_factory.CreateLinearRing(c);
				rings.Add(r);
				ringPolys.Add(s_factory.CreatePolygon(r));
			}
			int n = rings.Count;
			int[] depth = new int[n];
			int[] parent = new int[n];
			for (int i = 0; i < n; i++)
			{
				parent[i] = -1;
				double parentArea = double.MaxValue;
				for (int j = 0; j < n; j++)
				{
					if (i == j)
						continue;
					if (ringPolys[j].Area > ringPolys[i].Area && RingInside(rings[i], ringPolys[j]))
					{
						depth[i]++;
						if (ringPolys[j].Area < parentArea)
						{
							parentArea = ringPolys[j].Area;
							parent[i] = j;
						}
					}
				}
			}
			List<Polygon> polys = new List<Polygon>();
			for (int i = 0; i < n; i++)
			{
				if (depth[i] % 2 != 0)
					continue;
				List<LinearRing> holes = new List<LinearRing>();
				for (int j = 0; j < n; j++)
				{
					if (parent[j] == i && depth[j] % 2 != 0)
						holes.Add(rings[j]);
				}
				polys.Add(s_factory.CreatePolygon(rings[i], holes.ToArray()));
			}
			if (polys.Count == 1)
				return polys[0];
			return s_factory.CreateMultiPolygon(polys.ToArray());
		}

		private static bool RingInside(LinearRing ring, Polygon outer)
		{
			try
			{
				return PointsInside(ring, outer);
			}
			catch (TopologyException)
			{
				// a self-crossing outer ring: its bounding box decides
				return outer.EnvelopeInternal.Covers(ring.EnvelopeInternal);
			}
		}

		private static bool PointsInside(LinearRing ring, Polygon outer)
		{
			foreach (Coordinate c in ring.Coordinates)
			{
				Point p = s_factory.CreatePoint(c);
				if (outer.Contains(p))
					return true;
				if (!outer.Covers(p))
					return false;
			}
			return outer.Covers(ring);
		}

		/// <summary>Replaces the parts by those of the geometry (polygons: shell then holes; lines; points).</summary>
		internal void SetGeometry(Geometry g)
		{
			List<List<TGIS_Point>> parts = new List<List<TGIS_Point>>();
			AddParts(g, parts);
			m_parts = parts;
		}

		private static void AddParts(Geometry g, List<List<TGIS_Point>> parts)
		{
			if (g == null || g.IsEmpty)
				return;
			if (g is Polygon)
			{
				Polygon p = (Polygon)g;
				parts.Add(ToPart(p.ExteriorRing.Coordinates));
				foreach (LineString hole in p.InteriorRings)
					parts.Add(ToPart(hole.Coordinates));
			}
			else if (g is LineString)
			{
				parts.Add(ToPart(g.Coordinates));
			}
			else if (g is Point)
			{
				parts.Add(ToPart(g.Coordinates));
			}
			else
			{
				for (int i = 0; i < g.NumGeometries; i++)
					AddParts(g.GetGeometryN(i), parts);
			}
		}

		private static List<TGIS_Point> ToPart(Coordinate[] coords)
		{
			List<TGIS_Point> part = new List<TGIS_Point>(coords.Length);
			foreach (Coordinate c in coords)
				part.Add(new TGIS_Point(c.X, c.Y));
			return part;
		}

		/// <summary>Copies the parts of another shape.</summary>
		internal void CopyPartsFrom(TGIS_Shape other)
		{
			m_parts = new List<List<TGIS_Point>>();
			foreach (List<TGIS_Point> part in other.m_parts)
				m_parts.Add(new List<TGIS_Point>(part));
		}

		#endregion
	}
}
