// Stand-in for the TatukGIS Developer Kernel for .NET (namespace TatukGIS.NDK), a commercial GIS SDK
// that cannot be had here: the value types, enumerations and helper functions that the program calls.
// Coordinates are plain map units (degrees for the program's layers). Written from the callers only.
using System;
using System.Drawing;

namespace TatukGIS.NDK
{
	/// <summary>A point in map units.</summary>
	public struct TGIS_Point
	{
		public double X;
		public double Y;

		public TGIS_Point(double x, double y)
		{
			X = x;
			Y = y;
		}

		public override string ToString()
		{
			return "(" + X + ", " + Y + ")";
		}
	}

	/// <summary>A rectangle in map units.</summary>
	public struct TGIS_Extent
	{
		public double XMin;
		public double YMin;
		public double XMax;
		public double YMax;

		public TGIS_Extent(double xmin, double ymin, double xmax, double ymax)
		{
			XMin = xmin;
			YMin = ymin;
			XMax = xmax;
			YMax = ymax;
		}

		internal bool Intersects(TGIS_Extent other)
		{
			return XMin <= other.XMax && other.XMin <= XMax && YMin <= other.YMax && other.YMin <= YMax;
		}

		public override string ToString()
		{
			return "[" + XMin + ", " + YMin + " - " + XMax + ", " + YMax + "]";
		}
	}

	/// <summary>A coordinate given to and returned by a projection (radians on the geographic side).</summary>
	public class TGIS_Coordinate
	{
		public double Longitude;
		public double Latitude;
	}

	public enum TGIS_BrushStyle { Solid, Clear }
	public enum TGIS_PenStyle { Solid, Dash, Dot, Clear }
	public enum TGIS_MarkerStyle { DiagCross }
	public enum TGIS_FieldType { String, Number, Float }
	public enum TGIS_ShapeType { Unknown, Point, Arc, Polygon }
	public enum TGIS_InsideType { Skeleton }
	public enum TGIS_Lock { Extent }
	/// <summary>Degrees is a layer's unit until a caller sets another.</summary>
	public enum TGIS_UnitsType { Degrees, Meters }
	public enum TGIS_ViewerMode { Select, Drag, Zoom }
	public enum TGIS_Device { GDI }

	/// <summary>Helper functions of the kernel that the program calls.</summary>
	public static class TGIS_Utils
	{
		/// <summary>The extent that every shape lies in (used as "no spatial limit").</summary>
		private const double WholeWorldLimit = 1.0e38;

		public static TGIS_Extent GisExtent(double xmin, double ymin, double xmax, double ymax)
		{
			return new TGIS_Extent(xmin, ymin, xmax, ymax);
		}

		public static TGIS_Point GisPoint(double x, double y)
		{
			return new TGIS_Point(x, y);
		}

		public static Point Point(int x, int y)
		{
			return new Point(x, y);
		}

		public static TGIS_Extent GisWholeWorld()
		{
			return new TGIS_Extent(-WholeWorldLimit, -WholeWorldLimit, WholeWorldLimit, WholeWorldLimit);
		}

		/// <summary>The empty extent (minimum above maximum): it holds no shape, and GisMaxExtent with it keeps the other extent.</summary>
		public static TGIS_Extent GisNoWorld()
		{
			return new TGIS_Extent(WholeWorldLimit, WholeWorldLimit, -WholeWorldLimit, -WholeWorldLimit);
		}

		/// <summary>The smallest extent holding both.</summary>
		public static TGIS_Extent GisMaxExtent(TGIS_Extent e1, TGIS_Extent e2)
		{
			return new TGIS_Extent(Math.Min(e1.XMin, e2.XMin), Math.Min(e1.YMin, e2.YMin),
				Math.Max(e1.XMax, e2.XMax), Math.Max(e1.YMax, e2.YMax));
		}

		/// <summary>Width times height of the extent.</summary>
		public static double GisExtentArea(TGIS_Extent e)
		{
			return (e.XMax - e.XMin) * (e.YMax - e.YMin);
		}

		/// <summary>The colour value that tells a style to take its colour from the renderer.</summary>
		public static Color GIS_RENDER_COLOR()
		{
			return Color.FromArgb(unchecked((int)0xFF00000D));
		}
	}

	/// <summary>A marker symbol made from a picture file (kept by its file name; nothing is drawn).</summary>
	public class TGIS_SymbolAbstract
	{
		internal readonly string Path;

		internal TGIS_SymbolAbstract(string path)
		{
			Path = path;
		}
	}

	/// <summary>Makes marker symbols from picture files (nothing is drawn by this stand-in).</summary>
	public class TGIS_SymbolList
	{
		private readonly System.Collections.Generic.Dictionary<string, TGIS_SymbolAbstract> m_symbols =
			new System.Collections.Generic.Dictionary<string, TGIS_SymbolAbstract>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The symbol of the file (one object per file name).</summary>
		public TGIS_SymbolAbstract Prepare(string path)
		{
			TGIS_SymbolAbstract s;
			if (!m_symbols.TryGetValue(path, out s))
			{
				s = new TGIS_SymbolAbstract(path);
				m_symbols.Add(path, s);
			}
			return s;
		}
	}
}
