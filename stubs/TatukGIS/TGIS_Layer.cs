// Stand-in for the TatukGIS Developer Kernel for .NET (namespace TatukGIS.NDK): layers.
// TGIS_LayerVector holds its shapes in memory, their attributes in a DataTable, so that the
// attribute queries the program passes ("( Terrakey = 5 ) AND ( Channel = 3 )") are evaluated
// by DataTable.Select. TGIS_LayerSqlAdo reads its shapes from a database table (format below).
// The styling parameters are kept for the callers to read back; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;

namespace TatukGIS.NDK
{
	/// <summary>Base of every layer.</summary>
	public abstract class TGIS_LayerAbstract
	{
		private string m_name = "";
		private bool m_active = true;
		private TGIS_Viewer m_viewer;
		private TGIS_ProjectionAbstract m_projection;
		private readonly TGIS_Units m_units = new TGIS_Units();
		private readonly TGIS_ParamsList m_paramsList = new TGIS_ParamsList();

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		/// <summary>Whether the layer is shown.</summary>
		public bool Active
		{
			get { return m_active; }
			set { m_active = value; }
		}

		/// <summary>The viewer the layer was added to (null before).</summary>
		public TGIS_Viewer Viewer
		{
			get { return m_viewer; }
		}

		internal void SetViewer(TGIS_Viewer viewer)
		{
			m_viewer = viewer;
		}

		public TGIS_ProjectionAbstract Projection
		{
			get { return m_projection; }
			set { m_projection = value; }
		}

		public TGIS_Units Units { get { return m_units; } }

		/// <summary>The style sections of the layer; the selected one is Params.</summary>
		public TGIS_ParamsList ParamsList { get { return m_paramsList; } }

		public TGIS_ParamsSection Params
		{
			get { return (TGIS_ParamsSection)m_paramsList.SelectedObj; }
		}

		public abstract TGIS_Extent Extent { get; }
	}

	/// <summary>A vector layer: shapes with attribute fields.</summary>
	public class TGIS_LayerVector : TGIS_LayerAbstract
	{
		/// <summary>The column of the attribute table that holds each shape's uid.</summary>
		internal const string UidField = "GIS_UID";

		private readonly DataTable m_table = new DataTable("shapes");
		private readonly SortedDictionary<int, TGIS_Shape> m_shapes = new SortedDictionary<int, TGIS_Shape>();
		private readonly Dictionary<string, TGIS_FieldType> m_fieldTypes = new Dictionary<string, TGIS_FieldType>(StringComparer.OrdinalIgnoreCase);
		private int m_lastUid;
		private string m_scope = "";
		private List<TGIS_Shape> m_cursor = new List<TGIS_Shape>();
		private int m_cursorPos;

		public TGIS_LayerVector()
		{
			m_table.CaseSensitive = false;
			m_table.Columns.Add(UidField, typeof(int));
			m_table.PrimaryKey = new DataColumn[] { m_table.Columns[UidField] };
		}

		public new TGIS_ParamsSectionVector Params
		{
			get { return (TGIS_ParamsSectionVector)base.Params; }
		}

		/// <summary>A query that limits the shapes every search of the layer sees ("" = all).</summary>
		public string Scope
		{
			get { return m_scope; }
			set { m_scope = value ?? ""; }
		}

		private Action m_loader;

		/// <summary>Sets what reads the layer's shapes from elsewhere before they are first needed.</summary>
		internal void SetLoader(Action loader)
		{
			m_loader = loader;
		}

		/// <summary>Reads the layer's shapes from elsewhere, once, for layers that have a loader.</summary>
		private void EnsureLoaded()
		{
			if (m_loader == null)
				return;
			Action load = m_loader;
			m_loader = null;
			load();
		}

		public override TGIS_Extent Extent
		{
			get
			{
				EnsureLoaded();
				bool any = false;
				TGIS_Extent e = new TGIS_Extent();
				foreach (TGIS_Shape s in m_shapes.Values)
				{
					if (s.GetNumPoints() == 0)
						continue;
					e = any ? TGIS_Utils.GisMaxExtent(e, s.Extent) : s.Extent;
					any = true;
				}
				return e;
			}
		}

		#region fields

		public void AddField(string name, TGIS_FieldType type, int width, int decimals)
		{
			if (m_table.Columns.Contains(name))
				throw new ArgumentException("field " + name + " already exists in layer " + Name);
			Type clr;
			switch (type)
			{
				case TGIS_FieldType.Number:
					clr = decimals > 0 ? typeof(double) : (width > 9 ? typeof(long) : typeof(int));
					break;
				case TGIS_FieldType.Float:
					clr = typeof(double);
					break;
				default:
					clr = typeof(string);
					break;
			}
			m_table.Columns.Add(name, clr);
			m_fieldTypes[name] = type;
		}

		internal void SetShapeField(TGIS_Shape shape, string name, object value)
		{
			if (!m_table.Columns.Contains(name))
			{
				Type t = value == null || value == DBNull.Value ? typeof(string) : value.GetType();
				if (t == typeof(short) || t == typeof(byte))
					t = typeof(int);
				else if (t == typeof(float) || t == typeof(decimal))
					t = typeof(double);
				m_table.Columns.Add(name, t);
			}
			DataColumn col = m_table.Columns[name];
			object v = value;
			if (v == null)
				v = DBNull.Value;
			else if (v != DBNull.Value && col.DataType == typeof(string))
				v = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
			else if (v != DBNull.Value && v.GetType() != col.DataType)
				v = Convert.ChangeType(v, col.DataType, System.Globalization.CultureInfo.InvariantCulture);
			shape.Row[col] = v;
		}

		internal object GetShapeField(TGIS_Shape shape, string name)
		{
			if (!m_table.Columns.Contains(name))
				return null;
			object v = shape.Row[name];
			return v == DBNull.Value ? null : v;
		}

		#endregion

		#region shapes

		/// <summary>A new empty shape of the layer, with the next uid.</summary>
		public TGIS_Shape CreateShape(TGIS_ShapeType type)
		{
			EnsureLoaded();
			return AddShape(++m_lastUid, type);
		}

		internal TGIS_Shape AddShape(int uid, TGIS_ShapeType type)
		{
			DataRow row = m_table.NewRow();
			row[UidField] = uid;
			m_table.Rows.Add(row);
			TGIS_Shape s = new TGIS_Shape(this, uid, type, row);
			m_shapes.Add(uid, s);
			if (uid > m_lastUid)
				m_lastUid = uid;
			return s;
		}

		/// <summary>The shape with the uid, or null.</summary>
		public TGIS_Shape GetShape(int uid)
		{
			EnsureLoaded();
			TGIS_Shape s;
			return m_shapes.TryGetValue(uid, out s) ? s : null;
		}

		/// <summary>Removes the shape with the uid (nothing when there is none).</summary>
		public void Delete(int uid)
		{
			TGIS_Shape s;
			if (!m_shapes.TryGetValue(uid, out s))
				return;
			m_shapes.Remove(uid);
			m_table.Rows.Remove(s.Row);
			s.MarkDeleted();
		}

		/// <summary>The shapes in the extent that match the query and the layer's scope, in uid order.</summary>
		private List<TGIS_Shape> Select(TGIS_Extent extent, string query, TGIS_Shape shape, string de9im)
		{
			EnsureLoaded();
			HashSet<int> match = null;
			foreach (string q in new string[] { query, m_scope })
			{
				if (string.IsNullOrEmpty(q) || q.Trim().Length == 0)
					continue;
				HashSet<int> uids = new HashSet<int>();
				foreach (DataRow r in m_table.Select(q))
					uids.Add((int)r[UidField]);
				if (match == null)
					match = uids;
				else
					match.IntersectWith(uids);
			}
			List<TGIS_Shape> list = new List<TGIS_Shape>();
			foreach (TGIS_Shape s in m_shapes.Values)
			{
				if (match != null && !match.Contains(s.Uid))
					continue;
				if (s.GetNumPoints() > 0 && !s.Extent.Intersects(extent))
					continue;
				if (shape != null && !string.IsNullOrEmpty(de9im) && !s.Relate(shape, de9im))
					continue;
				list.Add(s);
			}
			return list;
		}

		/// <summary>Starts a walk over the shapes in the extent that match the query (and relate to the shape by de9im when given).</summary>
		public void MoveFirst(TGIS_Extent extent, string query, TGIS_Shape shape, string de9im, bool skipDeleted)
		{
			m_cursor = Select(extent, query, shape, de9im);
			m_cursorPos = 0;
		}

		public bool Eof()
		{
			return m_cursorPos >= m_cursor.Count;
		}

		public void MoveNext()
		{
			if (m_cursorPos < m_cursor.Count)
				m_cursorPos++;
		}

		/// <summary>The shape at the walk's position (null past the end).</summary>
		public TGIS_Shape Shape()
		{
			return Eof() ? null : m_cursor[m_cursorPos];
		}

		public TGIS_Shape FindFirst(TGIS_Extent extent, string query, TGIS_Shape shape, string de9im, bool skipDeleted)
		{
			MoveFirst(extent, query, shape, de9im, skipDeleted);
			return Shape();
		}

		public TGIS_Shape FindFirst(TGIS_Extent extent, string query)
		{
			return FindFirst(extent, query, null, "", true);
		}

		/// <summary>The next shape of the search FindFirst began, or null.</summary>
		public TGIS_Shape FindNext()
		{
			MoveNext();
			return Shape();
		}

		/// <summary>Copies into this layer the shapes of the other in the extent, of the type (Unknown: any), that match the scope.</summary>
		public void ImportLayer(TGIS_LayerVector layer, TGIS_Extent extent, TGIS_ShapeType type, string scope, bool truncated)
		{
			foreach (DataColumn c in layer.m_table.Columns)
			{
				if (!m_table.Columns.Contains(c.ColumnName))
					m_table.Columns.Add(c.ColumnName, c.DataType);
			}
			foreach (TGIS_Shape s in layer.Select(extent, scope, null, ""))
			{
				if (type != TGIS_ShapeType.Unknown && s.ShapeType != type)
					continue;
				TGIS_Shape copy = AddShape(++m_lastUid, s.ShapeType);
				copy.CopyPartsFrom(s);
				copy.IsHidden = s.IsHidden;
				foreach (DataColumn c in layer.m_table.Columns)
				{
					if (c.ColumnName != UidField)
						copy.Row[c.ColumnName] = s.Row[c];
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// A vector layer read from a database through an OLE DB connection string (parameter "ADO"),
	/// from the table named by parameter "LAYER": column GIS_UID (integer), column GEOMETRY (the
	/// shape as WKT text: POINT, LINESTRING, POLYGON or their MULTI forms) and any attribute columns,
	/// which become the shape's fields. Parameter "DIALECT" is kept as given.
	/// </summary>
	public class TGIS_LayerSqlAdo : TGIS_LayerVector
	{
		private readonly Dictionary<string, string> m_sqlParameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public void set_SQLParameter(string name, string value)
		{
			m_sqlParameters[name] = value;
			SetLoader(Load);
		}

		private string get_SQLParameter(string name)
		{
			string v;
			return m_sqlParameters.TryGetValue(name, out v) ? v : "";
		}

		/// <summary>Reads the shapes of the table named by "LAYER" over the connection string "ADO".</summary>
		private void Load()
		{
			string table = get_SQLParameter("LAYER");
			if (Name.Length == 0)
				Name = table;
			using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(get_SQLParameter("ADO")))
			{
				conn.Open();
				DataTable dt = new DataTable();
				using (System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("select * from " + table, conn))
					da.Fill(dt);
				NetTopologySuite.IO.WKTReader reader = new NetTopologySuite.IO.WKTReader();
				foreach (DataRow r in dt.Rows)
				{
					NetTopologySuite.Geometries.Geometry g = reader.Read(Convert.ToString(r["GEOMETRY"]));
					TGIS_ShapeType type = g is NetTopologySuite.Geometries.IPolygonal ? TGIS_ShapeType.Polygon
						: g is NetTopologySuite.Geometries.ILineal ? TGIS_ShapeType.Arc : TGIS_ShapeType.Point;
					TGIS_Shape s = AddShape(Convert.ToInt32(r[UidField]), type);
					s.SetGeometry(g);
					foreach (DataColumn c in dt.Columns)
					{
						if (!string.Equals(c.ColumnName, UidField, StringComparison.OrdinalIgnoreCase)
							&& !string.Equals(c.ColumnName, "GEOMETRY", StringComparison.OrdinalIgnoreCase))
							s.SetField(c.ColumnName, r[c]);
					}
				}
			}
		}
	}

	/// <summary>The map units of a layer.</summary>
	public class TGIS_Units
	{
		private TGIS_UnitsType m_units = TGIS_UnitsType.Degrees;

		public TGIS_UnitsType Units
		{
			get { return m_units; }
			set { m_units = value; }
		}
	}

	/// <summary>The style sections of a layer; one is selected.</summary>
	public class TGIS_ParamsList
	{
		private readonly List<TGIS_ParamsSection> m_sections = new List<TGIS_ParamsSection>();
		private int m_selected;

		public TGIS_ParamsList()
		{
			m_sections.Add(new TGIS_ParamsSectionVector());
		}

		public int Count { get { return m_sections.Count; } }

		public int Selected
		{
			get { return m_selected; }
			set
			{
				if (value < 0 || value >= m_sections.Count)
					throw new ArgumentOutOfRangeException("value");
				m_selected = value;
			}
		}

		public object SelectedObj { get { return m_sections[m_selected]; } }
	}

	public class TGIS_ParamsSection
	{
		private string m_query = "";

		/// <summary>The query that picks the shapes this section styles.</summary>
		public string Query
		{
			get { return m_query; }
			set { m_query = value ?? ""; }
		}
	}

	public class TGIS_ParamsSectionVector : TGIS_ParamsSection
	{
		private readonly TGIS_ParamsArea m_area = new TGIS_ParamsArea();
		private readonly TGIS_ParamsLine m_line = new TGIS_ParamsLine();
		private readonly TGIS_ParamsMarker m_marker = new TGIS_ParamsMarker();
		private readonly TGIS_ParamsLabel m_labels = new TGIS_ParamsLabel();
		private readonly TGIS_ParamsRender m_render = new TGIS_ParamsRender();

		public TGIS_ParamsArea Area { get { return m_area; } }
		public TGIS_ParamsLine Line { get { return m_line; } }
		public TGIS_ParamsMarker Marker { get { return m_marker; } }
		public TGIS_ParamsLabel Labels { get { return m_labels; } }
		public TGIS_ParamsRender Render { get { return m_render; } }
	}

	public class TGIS_ParamsArea
	{
		public Color Color = Color.White;
		public TGIS_BrushStyle Pattern = TGIS_BrushStyle.Solid;
		public Color OutlineColor = Color.Black;
		public TGIS_PenStyle OutlineStyle = TGIS_PenStyle.Solid;
		public int OutlineWidth = 1;
		public TGIS_BrushStyle OutlinePattern = TGIS_BrushStyle.Solid;
	}

	public class TGIS_ParamsLine
	{
		public Color Color = Color.Black;
		public TGIS_PenStyle Style = TGIS_PenStyle.Solid;
		public int Width = 1;
		public TGIS_BrushStyle Pattern = TGIS_BrushStyle.Solid;
		public TGIS_PenStyle OutlineStyle = TGIS_PenStyle.Solid;
		public int OutlineWidth = 0;
		public TGIS_BrushStyle OutlinePattern = TGIS_BrushStyle.Solid;
	}

	public class TGIS_ParamsMarker
	{
		public Color Color = Color.Black;
		public int Size = 5;
		public TGIS_SymbolAbstract Symbol;
		public TGIS_MarkerStyle Style = TGIS_MarkerStyle.DiagCross;
		public TGIS_BrushStyle Pattern = TGIS_BrushStyle.Solid;
		public TGIS_PenStyle OutlineStyle = TGIS_PenStyle.Solid;
		public int OutlineWidth = 1;
		public TGIS_BrushStyle OutlinePattern = TGIS_BrushStyle.Solid;
	}

	public class TGIS_ParamsLabel
	{
		/// <summary>The field whose value labels each shape ("" = none).</summary>
		public string Field = "";
	}

	public class TGIS_ParamsRender
	{
		/// <summary>The expression whose value picks the style of each shape.</summary>
		public string Expression = "";
	}
}
